using System;
using System.Text;
using System.Data;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_INTL_FOREX
{
	// Class for handling collection of INTL_FOREX Spot Scrip objects
	public class CINTL_FOREXSpotScripInfo
	{	
		private Hashtable m_objIntlFOREXSpotScripInfoHashtable = new Hashtable();
		
		private Hashtable m_objIntlFOREXSpotSymbolAndFTCodeHashTable = new Hashtable();

		private Hashtable m_objIntlFOREXLeftSpotDescriptionInfoHashtable = new Hashtable();
		
		private Hashtable m_objIntlFOREXRightSpotDescriptionInfoHashtable = new Hashtable();

		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
		private int m_nRecordNo;
		private int m_nMinTime;
		private int m_nMaxLastUpdatetime;

		#region "Constructor Function"	
		public CINTL_FOREXSpotScripInfo()	
		{
		}
		#endregion

		#region "GetMinAndMaxMarketTime Function "
		// This function get the Maximum Last update time of scrips in Hasttable.
		// No Parameters. 
		public int GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime;
		}

		// This function get the Minimum Last update time of scrips in Hasttable.
		// No Parameters. 
		public int GetMinLastUpdateTime()
		{
			return m_nMinTime;
		}

		#endregion

		#region "CreateKey Function"
		
		// This function creates Key to store the object in Hashtable.
		// The key will be created as follows ;
		// Segment ID + '|' + InstrumentType + '|' + FTCode
        // Accepts SegmentId. 
        // Accepts Instrument Type. 
        // Accepts FTCode. 
		// Returns the Key (strKey)
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXSpotScripKey)
		{
			// The key has the form segment id, '|', instrument type, '|', FTCode, for example
			// "5|2|1001"; it always succeeds and returns 0.
			f_strIntlFOREXSpotScripKey= f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			// Function return success. 
			return (0);
		}
		#endregion		

		#region "IsKeyExist Function"
		// This function checks whether the given key already exists in the Hashtable or not.
        // Accepts Key (string type)
		// Returns 1 if key exists, 0 if key does not exist.
		private short IsKeyExist(string f_strIntlFOREXSpotScripKey)
		{
			if(m_objIntlFOREXSpotScripInfoHashtable.ContainsKey(f_strIntlFOREXSpotScripKey))
				return (1);
			else
				return (0);
		}
		
		// This function checks whether the given Symbol already exists in the Hashtable or not.
		// Accepts Key (string type)
		// Returns 1 if Symbol exists, 0 if Symbol does not exist.
		public short IsSymbolExist(string f_strSymbolKey)
		{
			if(m_objIntlFOREXSpotSymbolAndFTCodeHashTable.ContainsKey(f_strSymbolKey))
				return (1);
			else
				return (0);
		}
		#endregion

		#region "AddOrUpdateIntlFOREXSpotScrip Function"
		/* This function adds new INTL FOREX Spot latest information to the hashtable. 
		 * If an object of the INTL FOREX Spot Details with the same key already exists in the hashtable then information of the new INTL FOREX Spot Details is updated in the object, else a new object is created for the new Spot Details (Key is SegmentId + '|' + InstrumentType + '|' + FTCode) and added to the hashtable. 
		*/

		// Adds INTL FOREX Spot latest information to the hashtable
		// Accepts Contract Detail (InfoFeedIntlFOREXScrip) 
		// Returns 0 on success.
		// Returns -1 on failure. 
		public short AddOrUpdateIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
		{
			string strKey = "";
			
			// The time range is widened on every add or update, including updates to records
			// already in the catalogue.
			if(f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
				m_nMaxLastUpdatetime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;

			// m_nMinTime starts at 0, so unless a load has reset it from the first record, a
			// positive update time never lowers it.
			if(f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime < m_nMinTime)
				m_nMinTime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
			
			//Create the key. 
			if(CreateKey((int)TickerPlant_Common.SEGMENT_ID.INTL_FOREX, (int)TickerPlant_Common.INSTRUMENT_TYPE.SPOT,
				f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
				ref strKey) == (-1)) 
			{
				CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " AddOrUpdateIntlFOREXSpotScrip()" ,
					"CreateKey() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
				return (-1);
			}

			// Both branches hand m_nRecordNo by reference, so the detail object can read and
			// change the running record counter.
			CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail = null;
			//Check whether the key already exists in the hashtable.
			if(IsKeyExist(strKey) == 1)
			{ //Yes. The key already exists in the hashtable.
				
				//Retrieve the object.
				objIntlFOREXSpotScripDetail = 
					(CINTL_FOREXSpotScripDetail) m_objIntlFOREXSpotScripInfoHashtable[strKey];
				if(null != objIntlFOREXSpotScripDetail)
				{ 
					//Update the new FOREX Spot latest information in the object
					objIntlFOREXSpotScripDetail.UpdateIntlFOREXSpotScripDetail(f_objTickerPlantintlFOREXScripInfo,ref m_nRecordNo);
				}
			}
			else
			{ //No.The key does not exist in the hashtable.
				//Create a new object. 
				objIntlFOREXSpotScripDetail = new CINTL_FOREXSpotScripDetail();
				if(null != objIntlFOREXSpotScripDetail)
				{	
					//Store the new FOREX Spot latest information in the created object
					objIntlFOREXSpotScripDetail.UpdateIntlFOREXSpotScripDetail(
						f_objTickerPlantintlFOREXScripInfo,ref m_nRecordNo);
			
					//Add the object with the new FOREX Spot latest information to the hashtable.
					m_objIntlFOREXSpotScripInfoHashtable.Add(strKey, objIntlFOREXSpotScripDetail);
				}
			}
			// Function returns success. 
			return (0);
		}
		
		// Adds INTL FOREX Spot Symbol And FTCode available in feed
		// Accepts Contract Detail (InfoFeedIntlFOREXScrip) 
		// Returns 0 on success.
		// Returns -1 on failure. 
		public short AddOrUpdateIntlFOREXSpotSymbolAndFTCode(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
		{
			string strKey = "";
			//Create the key. 
			if(CreateKey((int)TickerPlant_Common.SEGMENT_ID.INTL_FOREX, (int)TickerPlant_Common.INSTRUMENT_TYPE.SPOT,
				f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
				ref strKey) == (-1)) 
			{
				CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " AddOrUpdateIntlFOREXSpotScrip()" ,
					"CreateKey() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
				return (-1);
			}
			string strSymbolKey = "";
			// The key is built from the record before this null check, so a null record fails
			// while building the key rather than here.
			if(null != f_objTickerPlantintlFOREXScripInfo)
			{
				//Create the key. 
				strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
				// The first FTCode key seen for a symbol is kept; a later record with the same
				// symbol does not replace it.
				if(IsSymbolExist(strSymbolKey) != 1)
				{
					m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Add(strSymbolKey, strKey);
				}
			}
			
			return (0);
		}
		
		// Function to call the two functions AddOrUpdateIntlFOREXSpotScrip and AddOrUpdateIntlFOREXSpotSymbolAndFTCode;
		// Accepts Contract Detail (InfoFeedIntlFOREXScrip) 
		// Returns 0 on success.
		// Returns -1 on failure. 
		public short UpdateIntlFOREXSpotScripInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
		{
			//Now update the fields.
			if(AddOrUpdateIntlFOREXSpotScrip(f_objTickerPlantintlFOREXScripInfo) == (-1))
			{
				CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " UpdateIntlFOREXSpotScripInfo()" ,
					"AddOrUpdateIntlFOREXSPotScrip() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
				return (-1);
			}
			// The symbol table is updated only after the catalogue entry is added or updated, so a
			// symbol is never mapped to a key whose add failed.
			if(AddOrUpdateIntlFOREXSpotSymbolAndFTCode(f_objTickerPlantintlFOREXScripInfo) == (-1))
			{
				CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " UpdateIntlFOREXSpotScripInfo()" ,
					"AddOrUpdateIntlFOREXSpotSymbolAndFTCode() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
				return (-1);
			}
			return (0);
		}
		
		#endregion

		#region "GetIntlFOREXSpotDetail"
		/* This function calls GetIntlFOREXAllInfoLinkList function to get the INTL FOREX Spot 
		 * records whose symbol starts with the portfolio symbol.
		 */

		//This function retrieves the required FOREX Detail. 
		//Accepts Port Folio Info.
		//Accepts Link List to be filled.
		//Returns 0 on success.
		//Returns -1 on failure.
		public short GetIntlFOREXSpotScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
			ref CLINKLIST f_objLINKLIST)
		{
			//Get the records matching the portfolio symbol.
			if(GetIntlFOREXAllInfoLinkList(f_objTickerPlantPortFolioInfo,f_objLINKLIST)==(-1))
			{
				return (-1);
			}
			return 0;
		}
		#endregion

		#region "GetIntlForexDetailRecords"
		/* This function calls GetIntlForexDetailRecords function of each INTL FOREX Spot object 
		 * and adds the records whose symbol starts with the portfolio symbol to the link list.
		 */
		
		public short GetIntlFOREXAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
			CLINKLIST f_objLinkListInfo)
		{	
			//Get the Iteration no.Of the Hashtable
			System.Collections.IDictionaryEnumerator enumFOREXArbitrageInfoHashtableInfo = 
				(System.Collections.IDictionaryEnumerator) m_objIntlFOREXSpotScripInfoHashtable.GetEnumerator();
			// Every stored record whose trailing-null-trimmed symbol begins with the portfolio
			// symbol is added, so an empty portfolio symbol matches every record.
			string strSymbol = 
				CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			CLINKLIST objLinkListInfo = new CLINKLIST();
			CLINKLIST objLinkListCodeTemp = new CLINKLIST();
			while(enumFOREXArbitrageInfoHashtableInfo.MoveNext())
			{
				CINTL_FOREXSpotScripDetail objForexArbitrage = 
					(CINTL_FOREXSpotScripDetail) enumFOREXArbitrageInfoHashtableInfo.Value;
				if(null != objForexArbitrage)
				{
					objLinkListInfo = new CLINKLIST();
					// Each detail object may hold several records, and each is tested against the
					// prefix separately.
					objForexArbitrage.GetIntlForexDetailRecords(objLinkListInfo);
					CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
					//Formatting.
					for(int inttempCount=0;inttempCount<objLinkListInfo.GetNoOfNodes();inttempCount++)
					{
						objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
						objTickerPlantIntlFOREXScripInfo = 
							(CTickerPlantIntlFOREXScripInfo) objLinkListInfo.GetNode(inttempCount);
						if(null!=objTickerPlantIntlFOREXScripInfo)
						{
							objLinkListCodeTemp.AddNode(objTickerPlantIntlFOREXScripInfo);
						}
						string strSymbol1 =CCommonFunctions.RemoveTrailingNullChar(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol); 
						if(strSymbol1.StartsWith(strSymbol))
						{
							f_objLinkListInfo.AddNode(objTickerPlantIntlFOREXScripInfo);
						}
					}
				}
			}
			return (0);
		}
		#endregion

		#region "GetIntlFOREXSpotDetail Function"
		/* This function calls GetIntlFOREXSpotDetail function to get information of a required 
		 * INTL FOREX Spot scrip from collection of INTL FOREX Spot objects.
		 */

		//This function retrieves the required FOREX Detail. 
		//Accepts FTCode.
		//Accepts Exchange Symbol.
		//Accepts Scrip Info to be filled.
		//Returns 0 on success.
		//Returns -1 on failure.
		public short GetIntlFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, 
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail =null;
			string strKey = "";
			//Create the key. 
			//Create the key. 
			if(CreateKey((int)TickerPlant_Common.SEGMENT_ID.INTL_FOREX, (int)TickerPlant_Common.INSTRUMENT_TYPE.SPOT, f_nFTCode,ref strKey) == (-1)) 
			{
				return (-1);
			}
			objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail) 
				m_objIntlFOREXSpotScripInfoHashtable[strKey];
			if(null != objIntlFOREXSpotScripDetail)
			{	//Yes. The key already exists in the hashtable.
				if(objIntlFOREXSpotScripDetail.GetIntlFOREXSpotDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
				{
					return (-1);
				}
			}
			else
			{
				//No.The key does not exist in the hashtable.
				return (-1);
			}
			// Function returns success. 
			return (0);
		}
		// This function gets the all the symbols.
		// Accepts ArrayList
		// Returns 0
		// Gets the all the symbols.
		public short GetIntlFOREXSpotSymbol(ref ArrayList f_strArrayListSymbol)
		{
			// Only symbols are returned, in hash table order, and they are appended to whatever
			// the list already holds.
			f_strArrayListSymbol.AddRange(m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Keys);
            return (0);
		}
		// This function gets the record based on the Symbol 
		// Accepts symbol string
		// Returns 0 on success, -1 on failure
		public short GetIntlFOREXSpotScripforQuickWatch(string f_strSymbol,byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			// Looks up the catalogue through the symbol table; the symbol must match exactly, with
			// trailing nulls already removed.
			if(m_objIntlFOREXSpotSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
			{
				string strKey = (string) m_objIntlFOREXSpotSymbolAndFTCodeHashTable[f_strSymbol];
				if(m_objIntlFOREXSpotScripInfoHashtable.ContainsKey(strKey))
				{
					CINTL_FOREXSpotScripDetail objFOREXDetial = (CINTL_FOREXSpotScripDetail) m_objIntlFOREXSpotScripInfoHashtable[strKey];
					// The key has the form segment|instrument type|FTCode, so the third field is
					// the FTCode; for example "5|2|1001" gives 1001.
					string[] strarrayKey = strKey.Split('|');
					int nInstrumentType =Convert.ToInt32(strarrayKey[2]);
					if(objFOREXDetial.GetIntlFOREXSpotDetail(nInstrumentType, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
					{
						return (-1);
					}
				}
				else
					return (-1);
			}
			else
				return (-1);
			// Function returns success. 
			return (0);
		}
		#endregion
		#region "Load INTL FOREX Master in Hashtable"
		/* This Function calls UpdateIntlFOREXSpotScripInfo to Add or update The record in HashTable.
		 */

		//Loads INTL FOREX Spot Scrip Master Information in Hashtable.
		//Accepts Link List of Scrip Info
		//Accepts TransferType
		//Returns 0 On Success.
		//Returns -1 on Failure. 
		public short LoadIntlFOREXScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, 
			TransferType f_enumTransferType)
		{
			bool bMinTimeSet = false;
			CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = null;
			int nNoOfNodes = f_objIntlFOREXSpotScripMasterList.GetNoOfNodes();
			for(int nCounter=0; nCounter<nNoOfNodes; nCounter++)
			{
				if(nCounter==0)
				{
					objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo) f_objIntlFOREXSpotScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo) f_objIntlFOREXSpotScripMasterList.GetNextNode();
				}
				
				// The description tables are filled for every non-null record, whether or not
				// the record is processed in real time.
				if(null != objTickerPlantIntlFOREXScripInfo)
				{
					AddorUpdateInSymbolDescriptionTable(objTickerPlantIntlFOREXScripInfo);
					// Records whose real-time process flag is zero are left out of the catalogue,
					// the symbol table and the time range.
					if(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag != 0)
					{
						//Find the minimum lastupdate time in the coming file
						if(!bMinTimeSet)
						{
							m_nMinTime =objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
							bMinTimeSet = true;
						}
					
						// A complete transfer numbers records by their position in the list,
						// starting at 1, so the third node gets record number 3 even when earlier
						// nodes were skipped.
						if(f_enumTransferType==TickerPlant_Common.TransferType.COMPLETE)
						{
							objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo=nCounter+1;
							m_nRecordNo++;
						}
						else if(f_enumTransferType==TickerPlant_Common.TransferType.INCR)
						{
							objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
							m_nRecordNo = -1;
						}
						if(UpdateIntlFOREXSpotScripInfo(objTickerPlantIntlFOREXScripInfo) == (-1))
						{
							CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", 
								"LoadIntlFOREXScripMasterFileInfo()", "UpdateIntlFOREXSpotScripInfo() Failed.",
								(short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
							return (-1);
						}
					}
				}
			}

			return 0;
		}
		/// <summary>
		/// Applies the same record numbering as LoadIntlFOREXScripMasterFileInfo and tracks the
		/// time range, but adds nothing to the catalogue and does not check the real-time process
		/// flag.
		/// </summary>
		public short ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, 
			TransferType f_enumTransferType)
		{
			CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = null;
			int nNoOfNodes = f_objIntlFOREXSpotScripMasterList.GetNoOfNodes();
			for(int nCounter=0; nCounter<nNoOfNodes; nCounter++)
			{
				if(nCounter==0)
				{
					objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo) f_objIntlFOREXSpotScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo) f_objIntlFOREXSpotScripMasterList.GetNextNode();
				}
				
				if(null != objTickerPlantIntlFOREXScripInfo)
				{
					AddorUpdateInSymbolDescriptionTable(objTickerPlantIntlFOREXScripInfo);
					//Find the minimum lastupdate time in the coming file
					if(nCounter==0)
					{
						// The first node's time resets the lower bound, and the comparisons below
						// then widen the range over the whole list; the upper bound is never
						// reset, so it carries over from earlier loads.
						m_nMinTime =objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
					}
					
					if(f_enumTransferType==TickerPlant_Common.TransferType.COMPLETE)
					{
						objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo=nCounter+1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType==TickerPlant_Common.TransferType.INCR)
					{
						objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					
					//Find the maximum lastupdate time from coming in the file
					if(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
						m_nMaxLastUpdatetime = objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;

					//Find the minimum lastupdate time in the coming file
					if(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime < m_nMinTime)
						m_nMinTime = objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
				}
			}
			return 0;
		}
		#endregion
		#region "Write INTL_FOREXMaster to IntlFOREXSpotScripMaster.dat"

		//Converts a Class to Structure and returns the structure.
		//Accepts Class which contains the Data
		//Accepts Structure to be Filled with Data
		//Returns 0
		private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, 
			ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
		{
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// The lengths 12, 21, 21 and 65 must match the source arrays and the marshalled
			// structure; a shorter source array makes BlockCopy throw.
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
			System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
			System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol,0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
			System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);
		
			return 0;
		}
		/// <summary>
		/// Queues changed records so that WriteIntlFOREXSpotScrip can later write them back to
		/// their slots in the master file. Returns -1 if a key cannot be built.
		/// </summary>
		public short AddInChangeRecordsHash(CLINKLIST f_objIntlFOREXSpotScripMasterList)
		{
			CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = null; 
			int nNoOfNodes = f_objIntlFOREXSpotScripMasterList.GetNoOfNodes();
			for(int nCounter=0; nCounter<nNoOfNodes; nCounter++)
			{
				if(nCounter==0)
				{
					objTickerPlantIntlFOREXScripInfo = 
						(CTickerPlantIntlFOREXScripInfo) f_objIntlFOREXSpotScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantIntlFOREXScripInfo = 
						(CTickerPlantIntlFOREXScripInfo) f_objIntlFOREXSpotScripMasterList.GetNextNode();
				}
				if(null != objTickerPlantIntlFOREXScripInfo)
				{
					string strKey = "";
					//Create the key. 
					if(CINTL_FOREXSpotScripDetail.CreateKey((int)TickerPlant_Common.SEGMENT_ID.INTL_FOREX,(int)TickerPlant_Common.INSTRUMENT_TYPE.SPOT, objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, ref strKey) == (-1)) 
					{
						CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", 
							"  AddInChangeRecordsHash()" ,
							"CreateKey() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
						return (-1);
					}
					// The latest change per key is kept; a later record with the same key in
					// this or a later list replaces the earlier one until WriteIntlFOREXSpotScrip
					// clears the queue.
					if(m_objUpdatedKeyHashTable.Contains(strKey) == false)
					{
						m_objUpdatedKeyHashTable.Add(strKey,objTickerPlantIntlFOREXScripInfo);
					}
					else
					{
						m_objUpdatedKeyHashTable[strKey] = objTickerPlantIntlFOREXScripInfo;
					}
				}
			}
			return 0;
		}

		public short WriteIntlFOREXSpotScrip()
		{
			try
			{	
				FileStream objFileStreamINTLFOREX = CGetINTL_FOREXSpotScripFromFile
					.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot;

				IDictionaryEnumerator enumHashtableInfo = m_objUpdatedKeyHashTable.GetEnumerator();

				while(enumHashtableInfo.MoveNext())
				{
					// The queue is keyed by the detail class's own key, which also includes the
					// exchange symbol, while the catalogue lookup below uses the three-part key
					// built with the same fixed segment and instrument type as the catalogue.
					string strKey = enumHashtableInfo.Key.ToString();
					CTickerPlantIntlFOREXScripInfo objINTLFOREXSrcipInfo = new CTickerPlantIntlFOREXScripInfo();
					objINTLFOREXSrcipInfo = (CTickerPlantIntlFOREXScripInfo)enumHashtableInfo.Value;
					string strKey1 ="";
					if(CreateKey((int)TickerPlant_Common.SEGMENT_ID.INTL_FOREX,
						(int)TickerPlant_Common.INSTRUMENT_TYPE.SPOT, 
						objINTLFOREXSrcipInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, 
						ref strKey1) == (-1)) 
					{
						CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", 
							"  WriteNSEFAOScrip()" ,
							"CreateKey() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_NSECM);
						// A key that cannot be built skips only this record; the others are still
						// written.
						continue;
					}

					if(m_objIntlFOREXSpotScripInfoHashtable.ContainsKey(strKey1))
					{
						CINTL_FOREXSpotScripDetail objINTLFOREXSpotScripDetail = 
							(CINTL_FOREXSpotScripDetail)m_objIntlFOREXSpotScripInfoHashtable[strKey1];
						int nRecordNo = 0;
						// The record number held by the stored detail object overrides the one
						// carried in the changed record, so a record queued with record number 0
						// during an incremental load is still written over its own slot in the
						// file.
						if(objINTLFOREXSpotScripDetail.GetIntlFOREXSpotDetail(strKey,ref nRecordNo) != -1)
						{
							if(objINTLFOREXSrcipInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo != nRecordNo)
								objINTLFOREXSrcipInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = nRecordNo;
		
							tagInfoFeedIntlFOREXScripInfo stINTLFOREXInfoFeedSrcipInfo;
							stINTLFOREXInfoFeedSrcipInfo = new tagInfoFeedIntlFOREXScripInfo();
							
							ConvertClassToStructInfo(objINTLFOREXSrcipInfo,ref stINTLFOREXInfoFeedSrcipInfo);
							
							// The size comes from the marshalled layout of the structure, not from
							// its managed fields, so the fixed array lengths set in
							// ConvertClassToStructInfo must match that layout.
							int nSize = Marshal.SizeOf(stINTLFOREXInfoFeedSrcipInfo);
							byte[] arrbyte = new byte[nSize];
							IntPtr p = Marshal.AllocCoTaskMem(arrbyte.Length);
							// The unmanaged block is freed right after copying, so the byte array
							// is the only copy written to the file.
							Marshal.StructureToPtr(stINTLFOREXInfoFeedSrcipInfo, p, true);
							Marshal.Copy(p, arrbyte, 0, arrbyte.Length);
							Marshal.FreeCoTaskMem(p);
							// The record number is one-based, so record 1 is written at offset 0
							// and record 3 at offset 2 * nSize; each record fills exactly the
							// marshalled size of the structure, so the file is an array of
							// fixed-size slots.
							objFileStreamINTLFOREX.Seek
								((objINTLFOREXSrcipInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo-1)*nSize, 
								SeekOrigin.Begin);
							objFileStreamINTLFOREX.Write(arrbyte, 0, nSize);
							continue;
						}
					}
					else
					{
						CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", 
							"  WriteNSEFAOScrip()" ,
							"Key does not exist in Hash", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_NSECM);
						// A queued record with no matching catalogue entry is dropped and stops the
						// write with -1; the remaining records stay queued for the next write.
						m_objUpdatedKeyHashTable.Remove(strKey);
						return (-1);
					}
				}
				// The file is closed and the change queue cleared only when every queued record
				// was handled; an early return or an exception leaves the stream open and the
				// other queued keys for the next write.
				objFileStreamINTLFOREX.Close();
				m_objUpdatedKeyHashTable.Clear();
				return(0);
			}
			catch(Exception e)
			{
				TickerPlant_Common.CErrorLog.WriteLog("INTL_FOREXScripInfo.cs","  WriteNSEFAOScrip()",e.Message,(short)TickerPlant_Common.ERROR_NUMBERS.ERROR_NSECM);
				return (-1);
			}
		}
		#endregion
		#region "GetINTL_FOREXSpotScripInfo FOR date And filechange"
		//Gets the INTL FOREX Spot Scrip Information of all records From Hash Table and writes in link list.
		//Accepts Reference to the Link list.
		//Returns 0.
		public short GetIntlFOREXSpotScripInfo(CLINKLIST f_objLinkListIntlFOREXSpotScripMaster)
		{
			//Get the Iteration no.Of the Hashtable
			System.Collections.IDictionaryEnumerator enumHashtableInfo = 
				(System.Collections.IDictionaryEnumerator) m_objIntlFOREXSpotScripInfoHashtable.GetEnumerator();

			// The list is emptied first, so it holds only the records from this call.
			f_objLinkListIntlFOREXSpotScripMaster.DeleteAllNodes();
			while(enumHashtableInfo.MoveNext())
			{
				CINTL_FOREXSpotScripDetail objINTL_FOREXSpotScripInfo = (CINTL_FOREXSpotScripDetail) enumHashtableInfo.Value;
				objINTL_FOREXSpotScripInfo.GetIntlForexDetailRecords(
					f_objLinkListIntlFOREXSpotScripMaster);
			}
			return (0);
		}

		#endregion
		#region "CleanUp Function"
		// This function cleans up HashTable.
		public void CleanUp() // Function cleans up.
		{	
			// The description tables and the change queue are left untouched, as are the update
			// time bounds and the record counter.
			m_objIntlFOREXSpotScripInfoHashtable.Clear();
			m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Clear();
		}
		#endregion
		#region "INTL_FOREX Symbol Description"
		// This function adds the left and right parts of the Symbol Description
		// Accepts Scrip Info
		// Returns 0 on sucess and -1 on failure.
		private short AddorUpdateInSymbolDescriptionTable(
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			string strSymbol = "";
			string strDescription = "";
			string strLeftDescription			= "";
			string strRightDescription			= "";
			string strLeftSymbol				= "";
			string strRightSymbol				= "";
			//Create the key. 
			if(CreateSymbolDescriptionKey(
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription,
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 
				ref strSymbol, 
				ref strDescription) == (-1)) 
			{
				CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", 
					" AddorUpdateInSymbolDescriptionTable()" ,
					"CreateSymbolDescriptionKey() Failed.", (short)TickerPlant_Common.ERROR_NUMBERS.ERROR_INTL_FOREX);
				return (-1);
			}

			//do pre process for left , right description & symbol
			if((strDescription != "") && (strDescription != "0") && (strDescription.IndexOf(" Vs ") >= 0))
			{
				// The description must contain " Vs "; the text before it is the left description
				// and the text after it the right one, for example "Euro Vs US Dollar" gives
				// "Euro" and "US Dollar".
				strLeftDescription			= strDescription.Substring(0,strDescription.IndexOf(" Vs ")).ToString().Trim();
                strRightDescription			= strDescription.Substring(strDescription.IndexOf(" Vs ")+4,strDescription.Length-strDescription.IndexOf(" Vs ")-4).ToString().Trim();
                // The first three characters of the symbol are taken as the left code and the rest
                // as the right code, for example "EURUSD" gives "EUR" and "USD".
                strLeftSymbol				= strSymbol.Substring(0,3);
				strRightSymbol				= strSymbol.Substring(3,strSymbol.Length-3);

				//Checking left , right of Symbol whether already exists
				if(IsLeftSymbolDescriptionKeyExist(strLeftDescription) == 0)
				{
					m_objIntlFOREXLeftSpotDescriptionInfoHashtable.Add(strLeftDescription, strLeftSymbol );
				}
				if(IsRightSymbolDescriptionKeyExist(strRightDescription) == 0)
				{
					m_objIntlFOREXRightSpotDescriptionInfoHashtable.Add(strRightDescription, strRightSymbol);
				}			
			}
			return 0;
		}
		// This function creates the Symbol and Description keys.
		// Accepts InstrumentType
		// Accepts Description(byte type)
		// Accepts Symbol(byte type)
		// Returns the SymbolKey,DescriptionKey string
		public static short CreateSymbolDescriptionKey(int f_dtInstrumentType,
			byte[] f_btDescription, byte[] f_btSymbol,
			ref string f_strSymbolKey, ref string f_strDescriptionKey)
		{
			// Only spot records produce keys; for any other instrument type the symbol key is
			// empty and the description key is left as passed in.
			if(f_dtInstrumentType == (int)TickerPlant_Common.INSTRUMENT_TYPE.SPOT)
			{
				// Trim('\0') removes null padding from both ends of the fixed-length byte fields.
				f_strSymbolKey = System.Text.Encoding.ASCII.GetString(f_btSymbol).Trim('\0');
				f_strDescriptionKey = System.Text.Encoding.ASCII.GetString(f_btDescription).Trim('\0');
			}
			else 
			{
				f_strSymbolKey = "";
			}
			return(0);
		}
		// This function checks whether the given key already exists in the Hashtable or not.
		// Accepts Key (string type)
		// Returns 1 if key exists, 0 if key does not exist.
		private short IsLeftSymbolDescriptionKeyExist(string f_strSymbolKey)
		{
			if(m_objIntlFOREXLeftSpotDescriptionInfoHashtable.ContainsKey(f_strSymbolKey))
			{
				return (1);
			}
			else
			{
				return (0);
			}
		}
		// This function checks whether the given key already exists in the Hashtable or not.
		// Accepts Key (string type)
		// Returns 1 if key exists, 0 if key does not exist.
		private short IsRightSymbolDescriptionKeyExist(string f_strSymbolKey)
		{
			if(m_objIntlFOREXRightSpotDescriptionInfoHashtable.ContainsKey(f_strSymbolKey))
			{
				return (1);
			}
			else
			{
				return (0);
			}
		}
		
		// This function gets the hashtable of symbols and FTCodes
		// Returns 1
		public short GetSymbolAndFTCodeInfo(ref Hashtable f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable)
		{
			// The caller receives the internal table itself, so changes made through it change
			// this catalogue.
			f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable = m_objIntlFOREXSpotSymbolAndFTCodeHashTable;
			return (1);
		}

		// This function gets the Left symbols.
		// Accepts DataSet
		// Returns 1
		public short GetLeftSymbolDescriptionInfo(ref DataSet f_objIntlFOREXLeftSpotDescriptionInfoDataSet)
		{
			string strDescrip = "";
			string strSymbol = "";
			
			DataTable objDataTable = new DataTable();
			DataColumn dcDescrip;
			DataColumn dcSymbol; 
			DataRow drRow;
			
			dcDescrip = new DataColumn("DESCRIPTION");
			dcSymbol = new DataColumn("SYMBOL");

			objDataTable.Columns.Add(dcDescrip);
			objDataTable.Columns.Add(dcSymbol);
			
			IDictionaryEnumerator enumLeftDescrip = m_objIntlFOREXLeftSpotDescriptionInfoHashtable.GetEnumerator();
			
			while(enumLeftDescrip.MoveNext())
			{
				// The enumerator's key is the description and its value the symbol, so each goes
				// to the column of the same meaning.
				strSymbol = (string)enumLeftDescrip.Key;
				strDescrip = (string)enumLeftDescrip.Value;
				drRow = objDataTable.NewRow();

				drRow["DESCRIPTION"] = strSymbol;
				drRow["SYMBOL"] = strDescrip;
				objDataTable.Rows.Add(drRow);

			}
			// The new table is added to the caller's data set, so that data set must already
			// exist.
			f_objIntlFOREXLeftSpotDescriptionInfoDataSet.Tables.Add(objDataTable);

			return (1);
		}
		
		// This function gets the Right symbols.
		// Accepts DataSet
		// Returns 1
		public short GetRightSymbolDescriptionInfo(ref DataSet f_objIntlFOREXRightSpotDescriptionInfoDataSet)
		{
			string strDescrip = "";
			string strSymbol = "";
			
			DataTable objDataTable = new DataTable();
			DataColumn dcDescrip;
			DataColumn dcSymbol; 
			DataRow drRow;
			
			dcDescrip = new DataColumn("DESCRIPTION");
			dcSymbol = new DataColumn("SYMBOL");

			objDataTable.Columns.Add(dcDescrip);
			objDataTable.Columns.Add(dcSymbol);
			
			IDictionaryEnumerator enumRightDescrip = m_objIntlFOREXRightSpotDescriptionInfoHashtable.GetEnumerator();
			
			while(enumRightDescrip.MoveNext())
			{
				strSymbol = (string)enumRightDescrip.Key;
				strDescrip = (string)enumRightDescrip.Value;
				drRow = objDataTable.NewRow();

				drRow["DESCRIPTION"] = strSymbol;
				drRow["SYMBOL"] = strDescrip;
				objDataTable.Rows.Add(drRow);

			}
			f_objIntlFOREXRightSpotDescriptionInfoDataSet.Tables.Add(objDataTable);

			return (1);
		}
		#endregion
	}
}
