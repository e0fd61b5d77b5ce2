/*
 * Keeps an in-memory index of forward FOREX contract records and writes changed records back into
 * a fixed-size record file. Each record lives in a CINTL_FOREXFwdScripDetail, found through a key
 * built from a segment, an instrument type and an FT code. Side tables map each exchange symbol to
 * that key and hold the set of symbols. Loading from a CLINKLIST fills these tables and tracks the
 * lowest and highest last-update times. Changes queued by AddInChangeRecordsHash stay pending
 * until WriteIntlFOREXFwdScrip writes each one at the file offset its record number gives.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;


namespace NorbeRa
{
	public class CINTL_FOREXFwdScripInfo
	{
		#region Declaration
		/// <summary>
		/// Running record counter. A Complete transfer resets it to 0 and adds one per processed
		/// record, and a Temp transfer sets it to -1. It is passed by ref to
		/// UpdateIntlFOREXFwdScripDetail, so the detail object can read or change it.
		/// </summary>
		private int m_nRecordNo;
		#endregion

		#region CleanUp
		/// <summary>
		/// Empties the three lookup tables only. The pending-change queue, the time bounds and the
		/// record counter keep their values through this call.
		/// </summary>
		public void CleanUp()
		{
			m_objIntlFOREXFwdSymbolAndFTCodeHashTable.Clear();
			m_objIntlFOREXScripFwdInfoHashtable.Clear();
            m_objIntlFOREXSymbolDescriptionInfoHashtable.Clear();
		}
		#endregion 
		//Get Functions
		#region GetMaxLastUpdateTime
		public Int32 GetMaxLastUpdateTime()
		{
			// Highest m_nLastUpdateTime seen by AddOrUpdateIntlFOREXFwdScrip or
			// ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo. Nothing resets it, so it
			// grows across loads.
			return m_nMaxLastUpdatetime;
		}
		#endregion
		#region GetMinLastUpdateTime
		public Int32 GetMinLastUpdateTime()
		{
			// Lowest last-update time. Each load seeds it afresh from a record, so it covers only
			// the latest load.
			return m_nMinTime;
		}
		#endregion
		//Records Key
		#region CreateKey
		public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode,
			ref string f_strIntlFOREXFwdScripKey)
		{

			// For example, segment 12, instrument 1 and FT code 305 give "12|1|305". This method
			// always returns 0.
			f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}
		#endregion

		//Update Record
		#region UpdateIntlFOREXFwdScripInfo
		public Int16 UpdateIntlFOREXFwdScripInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			// The scrip table is updated first, along with the description table and the time
			// bounds. The symbol-to-key map follows only if that step did not return -1.
			if(-1==AddOrUpdateIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo))
			{
				return -1;
			}
			if(-1 == AddOrUpdateIntlFOREXFwdSymbolAndFTCode(f_objTickerPlantIntlFOREXScripInfo))  
			{
				return -1;
			}
			return 0;
		}
		#endregion
		#region IsKeyExist
		/// <summary>
		/// Returns 1 or 0 rather than a bool, to match the Int16 status style of the other methods.
		/// </summary>
		private Int16 IsKeyExist(string f_strIntlFOREXFwdScripKey)
		{
			if(true==(m_objIntlFOREXScripFwdInfoHashtable.ContainsKey(f_strIntlFOREXFwdScripKey)))
			{
				return 1;
			}
			return 0;
		}
		#endregion 
		#region IsSymbolKeyExist
		private Int16 IsSymbolKeyExist(string f_strSymbolKey)
		{
			if(true==(m_objIntlFOREXFwdSymbolAndFTCodeHashTable.ContainsKey(f_strSymbolKey)))
			{
				return 1;
			}
			return 0;
		}
		#endregion

        #region get FOREX Symbol description in Array
        /// <summary>
        /// Appends every stored symbol string to the caller's list without clearing it first. The
        /// order follows Hashtable enumeration, which is unspecified.
        /// </summary>
        public Int16 GetIntlFOREXFwdSymbolDescription(ref ArrayList f_strArrayListSymbolDescription)
		{
            IDictionaryEnumerator objSymbolDescriptionInfoHashtable = m_objIntlFOREXSymbolDescriptionInfoHashtable.GetEnumerator();
            while (objSymbolDescriptionInfoHashtable.MoveNext())
            {
                string strSymbolDescriptionInfo = (string)objSymbolDescriptionInfoHashtable.Value;


                f_strArrayListSymbolDescription.Add(strSymbolDescriptionInfo.TrimEnd(new char[] { '\0' } ));
            }
			return 0;
		}
		#endregion

        #region AddorUpdateinSymbolDescriptionTable
        /// <summary>
        /// Stores the trimmed m_btSymbol as both key and value, so the table works as a set. A
        /// symbol that is already present is ignored.
        /// </summary>
        private Int16 AddorUpdateInSymbolDescriptionTable(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            string strSymbolKey = "";
            if (-1 == CreateSymbolDescriptionKey(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, ref strSymbolKey))
                return -1;

            if (IsSymbolDescriptionKeyExist(strSymbolKey) == 0)
            {

                m_objIntlFOREXSymbolDescriptionInfoHashtable.Add(strSymbolKey, strSymbolKey);
            }
            return 0;
        }
        #endregion

        #region CreateSymbolDescriptionKey
        public static Int16 CreateSymbolDescriptionKey(byte[] f_btSymbol, ref string f_strSymbolKey)
        {
            // The key is the symbol bytes turned into a string by
            // CCommonFunctions.RemoveTrailingNullChar. This method always returns 0.
            f_strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }
        #endregion

        #region IsSymbolDescriptionKeyExist
        private Int16 IsSymbolDescriptionKeyExist(string f_strSymbolKey)
        {
            if (true == (m_objIntlFOREXSymbolDescriptionInfoHashtable.ContainsKey(f_strSymbolKey)))
            {
                return 1;
            }
            return 0;
        }
        #endregion

		#region AddOrUpdateIntlFOREXFwdSymbolAndFTCode
		/// <summary>
		/// Maps the exchange symbol to the FT-code key under the fixed segment 12 and instrument 1.
		/// The first mapping for a symbol wins, and later records with the same exchange symbol do
		/// not replace it.
		/// </summary>
		public Int16 AddOrUpdateIntlFOREXFwdSymbolAndFTCode(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			string strIntlFOREXFwdScripKey = "";
			if(-1==CreateKey(12, 1,
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, ref strIntlFOREXFwdScripKey))
			{
				return -1;
			}
			string strSymbolKey = "";
		
			if( f_objTickerPlantIntlFOREXScripInfo!=null)
			{
				strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
				if(1!= IsSymbolKeyExist(strSymbolKey))
				{
			
					m_objIntlFOREXFwdSymbolAndFTCodeHashTable.Add(strSymbolKey, strIntlFOREXFwdScripKey);
				}
			}
			return 0;
		}
		#endregion 
		#region AddOrUpdateIntlFOREXFwdScrip
		/// <summary>
		/// Order of steps: record the symbol, widen the time bounds, build the key, then merge into
		/// the existing detail object or create and store a new one. All records sharing an FT code
		/// end up in one detail object.
		/// </summary>
		public Int16 AddOrUpdateIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
		{
			string strIntlFOREXFwdScripKey = "";
            AddorUpdateInSymbolDescriptionTable(f_objTickerPlantintlFOREXScripInfo);
			// For example, records with times 100 then 250 leave the maximum at 250, and a later
			// 180 does not change it.
			if(f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
			{
				m_nMaxLastUpdatetime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
			}
			if(f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime <m_nMinTime)
			{
				m_nMinTime =  f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
			}
			if(-1==CreateKey(12, 1,
				f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, ref strIntlFOREXFwdScripKey))
			{
				return -1;
			}
			CINTL_FOREXFwdScripDetail objIntlFOREXFwdScripDetail;
			// An existing FT code reuses its detail object, so a repeated record is merged there
			// and no second table entry is added.
			if(1==IsKeyExist(strIntlFOREXFwdScripKey))
			{
				objIntlFOREXFwdScripDetail = (CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[strIntlFOREXFwdScripKey];
				if(objIntlFOREXFwdScripDetail!=null)
				{
					objIntlFOREXFwdScripDetail.UpdateIntlFOREXFwdScripDetail(f_objTickerPlantintlFOREXScripInfo, ref m_nRecordNo);
				}
			}
			else
			{
				
				// A new detail object is filled before it is added, so the table never holds an
				// empty detail.
				objIntlFOREXFwdScripDetail = new CINTL_FOREXFwdScripDetail();
				if(objIntlFOREXFwdScripDetail!=null)
				{
					objIntlFOREXFwdScripDetail.UpdateIntlFOREXFwdScripDetail( f_objTickerPlantintlFOREXScripInfo, ref m_nRecordNo);
					m_objIntlFOREXScripFwdInfoHashtable.Add(strIntlFOREXFwdScripKey, objIntlFOREXFwdScripDetail);
				}
			}

			return 0;
		}
		#endregion 
		#region GetIntlFOREXFwdScrip
		/// <summary>
		/// Wraps GetIntlFOREXAllInfoLinkList and passes on its status. The list is filled through
		/// the reference the caller holds.
		/// </summary>
		public Int16 GetIntlFOREXFwdScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo , 
			ref CLINKLIST f_objLINKLIST)
		{
			if(-1 == GetIntlFOREXAllInfoLinkList(f_objTickerPlantPortFolioInfo, f_objLINKLIST))
			{
				return -1;
			}
			return 0;
		}

		#endregion
		#region GetIntlFOREXAllInfoLinkList
		/// <summary>
		/// Asks every detail object for its records and appends to the caller's list each record
		/// whose trimmed m_btSymbol starts with the portfolio's trimmed m_btCodeSymbol. For
		/// example, a code symbol of "EUR" matches "EURUSD". An empty code symbol matches every
		/// record, because StartsWith("") is true.
		/// </summary>
		public Int16 GetIntlFOREXAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,
			CLINKLIST f_objLinkListInfo)
		{
			IDictionaryEnumerator IntlFOREXFwdScripInfo = m_objIntlFOREXScripFwdInfoHashtable.GetEnumerator();
			string strFWDExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			CLINKLIST f_objINTL_FOREXFwdScripDetailList = new CLINKLIST();
			CLINKLIST f_objTempIntlFOREXFwdScripDetailList = new CLINKLIST();
			while(IntlFOREXFwdScripInfo.MoveNext())
			{
				CTickerPlantIntlFOREXScripInfo f_objIntlFOREXScripInfo;
				CINTL_FOREXFwdScripDetail f_objIntlFwdScripDetail = (CINTL_FOREXFwdScripDetail)IntlFOREXFwdScripInfo.Value;
				// A fresh list for each detail object, so each list holds only that object's
				// records before they are filtered.
				f_objINTL_FOREXFwdScripDetailList= new CLINKLIST();
				f_objIntlFwdScripDetail.GetIntlFOREXFwdDetailRecords(f_objINTL_FOREXFwdScripDetailList);
				for(int i=0;i<f_objINTL_FOREXFwdScripDetailList.GetNoOfNodes();i++)
				{
					f_objIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
					f_objIntlFOREXScripInfo =(CTickerPlantIntlFOREXScripInfo)f_objINTL_FOREXFwdScripDetailList.GetNode(i);
					
					if(f_objIntlFOREXScripInfo!=null)
					{
						f_objTempIntlFOREXFwdScripDetailList.AddNode(f_objIntlFOREXScripInfo);
					}
					
					string strTemp = CCommonFunctions.RemoveTrailingNullChar
						(f_objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
					if(strTemp.StartsWith(strFWDExchangeSymbol))
					{
						f_objLinkListInfo.AddNode(f_objIntlFOREXScripInfo);
					}
				}
			}

			return 0;
		}
		#endregion 
		#region GetIntlFOREXFwdScripInfo
		/// <summary>
		/// Finds the detail object by FT code alone, then lets it pick the record by exchange
		/// symbol. Returns -1 when no detail exists for that FT code or when the detail returns -1.
		/// </summary>
		public Int16 GetIntlFOREXFwdScripInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol,
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			CINTL_FOREXFwdScripDetail objIntlFOREXFwdScripDetail;
			string strIntlFOREXFwdScripKey = "";
			if(-1==CreateKey(12, 1,
				f_nFTCode, ref strIntlFOREXFwdScripKey))
			{
				return -1;
			}
			// The Hashtable indexer returns null for a missing key rather than throwing, which
			// sends the lookup to the else branch.
			objIntlFOREXFwdScripDetail = (CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[strIntlFOREXFwdScripKey];
			if(objIntlFOREXFwdScripDetail!=null)
			{
				if(-1==objIntlFOREXFwdScripDetail.GetIntlFOREXFwdDetail(f_nFTCode, f_btExchangeSymbol, 
					f_objTickerPlantIntlFOREXScripInfo))
				{
					return -1;
				}
				
			}
			else
			{
				return -1;
			}
			return 0;
		}

		#endregion
		#region GetIntlFOREXFwdSymbol
		/// <summary>
		/// Appends the exchange symbols, which are the keys of the symbol map, in unspecified order
		/// and without clearing the list.
		/// </summary>
		public Int16 GetIntlFOREXFwdSymbol(ref ArrayList f_strArrayListSymbol)
		{
			f_strArrayListSymbol.AddRange(m_objIntlFOREXFwdSymbolAndFTCodeHashTable.Keys);
			return 0;
		}
		
		#endregion
		#region GetIntlFOREXFwdScripforQuickWatch
		/// <summary>
		/// Two-step lookup: the exchange symbol string finds the composite key, and that key finds
		/// the detail object. The byte form of the symbol is then passed to the detail to select
		/// the record.
		/// </summary>
		public Int16 GetIntlFOREXFwdScripforQuickWatch(string f_strExchangeSymbol, byte[] f_btExchangeSymbol,
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
		{
			if(m_objIntlFOREXFwdSymbolAndFTCodeHashTable.ContainsKey(f_strExchangeSymbol))
			{
				string strIntlFOREXFwdScripKey = (string)m_objIntlFOREXFwdSymbolAndFTCodeHashTable[f_strExchangeSymbol];
				if(m_objIntlFOREXScripFwdInfoHashtable.ContainsKey(strIntlFOREXFwdScripKey))
				{
					CINTL_FOREXFwdScripDetail objIntlFOREXFwdScripDetail = 
						(CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[strIntlFOREXFwdScripKey];
					// Recovers the FT code from the key. For example, "12|1|305" splits into "12",
					// "1" and "305", and index 2 gives 305.
					string[] arrstrTemp = strIntlFOREXFwdScripKey.Split(new char[]{'|'});
					int nFTCode = Convert.ToInt32(arrstrTemp[2]);
					if(-1==objIntlFOREXFwdScripDetail.GetIntlFOREXFwdDetail(nFTCode, f_btExchangeSymbol, 
						f_objTickerPlantIntlFOREXScripInfo))
					{
						return -1;
					}
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return -1;
			}	
			return 0;
		}

		#endregion

		//Loading Contracts
        #region LoadIntlFOREXScripMasterFileInfo
        public Int16 LoadIntlFOREXScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList,
			CCommonConstants.TransferType f_enumTransferType)
		{
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo = null;
			// Only records with a non-zero RealTimeProcessFlag are stored. The first record that
			// fails to store stops the load and leaves the earlier records in place.
			int nTotalRecords = f_objIntlFOREXfwdScripMasterList.GetNoOfNodes();
			bool bMinTimeSeeded = false;
			if(CCommonConstants.TransferType.Complete == f_enumTransferType)
			{
				m_nRecordNo = 0;
			}

			for(int i=0; i<nTotalRecords;i++)
			{
				// Walks the list with its cursor: GetFirstNode for index 0, then GetNextNode. The
				// order of these calls matters.
				if(0==i)
				{
					f_objTickerPlantIntlFOREXScripInfo =
						(CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetFirstNode();
				}
				else
				{
					f_objTickerPlantIntlFOREXScripInfo =
						(CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetNextNode();
				}
				if(f_objTickerPlantIntlFOREXScripInfo!=null)
				{
					if(0 != f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag)
					{
						// The minimum time is seeded from the first node that is processed.
						if(!bMinTimeSeeded)
						{
							// Seeding replaces the value left by an earlier load, and
							// AddOrUpdateIntlFOREXFwdScrip can only lower it from there.
							bMinTimeSeeded = true;
							m_nMinTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
						}
						if(CCommonConstants.TransferType.Complete == f_enumTransferType)
						{
							// Record numbers are 1-based list positions, and skipped nodes still
							// use up a position. For example, in a list of three where the second
							// record has a zero flag, the stored records get numbers 1 and 3 and
							// m_nRecordNo ends at 2.
							f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = i + 1;
							m_nRecordNo++;
						}
						else if(CCommonConstants.TransferType.Temp == f_enumTransferType)
						{
							// Temp records get record number 0. Transfer types other than Complete
							// and Temp leave both the record number and the counter as they are.
							f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
							m_nRecordNo = -1;
						}
						if(-1 == UpdateIntlFOREXFwdScripInfo(f_objTickerPlantIntlFOREXScripInfo))
						{
							return -1;
						}
					}
				}
			}
			return 0;
		}

        #endregion

        #region ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo
        /// <summary>
        /// Applies the same record numbering and time-bound tracking as the load, but to every
        /// non-null node whatever its flag, and adds nothing to the tables. It writes record
        /// numbers into the caller's objects and always returns 0.
        /// </summary>
        public Int16 ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, 
			CCommonConstants.TransferType f_enumTransferType)
		{
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo = null;
			int nTotalRecords = f_objIntlFOREXfwdScripMasterList.GetNoOfNodes();

			if(CCommonConstants.TransferType.Complete == f_enumTransferType)
			{
				m_nRecordNo = 0;
			}

			for(int i=0; i<nTotalRecords;i++)
			{
				if(0==i)
				{
					f_objTickerPlantIntlFOREXScripInfo =
						(CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetFirstNode();
				}
				else
				{
					f_objTickerPlantIntlFOREXScripInfo =
						(CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetNextNode();
				}
				if(null != f_objTickerPlantIntlFOREXScripInfo)
				{
					if(0==i)
					{
						// The minimum is seeded only when the node at index 0 is non-null.
						// Otherwise it keeps the value from earlier calls.
						m_nMinTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
					}
					if(CCommonConstants.TransferType.Complete == f_enumTransferType)
					{
						f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = i + 1;
						m_nRecordNo++;
					}
					else if(CCommonConstants.TransferType.Temp == f_enumTransferType)
					{
						f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					if(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
					{
						m_nMaxLastUpdatetime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
					}
					if(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime <m_nMinTime)
					{
						m_nMinTime =  f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
					}
				}
			}
			return 0;
		}
        #endregion

        #region ConvertClass2StructInfo
        /// <summary>
        /// Copies the header and detail fields into the fixed-layout struct that is written to the
        /// file. Each byte array is copied at a fixed length (12, 21, 21 and 65), and
        /// Buffer.BlockCopy throws ArgumentException if a source array is shorter than that.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo,
			ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
		{
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId  =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// A new array is allocated for each field, so the struct does not share arrays with
			// the source object.
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
				f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
//Scrip Detail
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
			Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0,
				f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);


			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
			Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0,
				f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag =
				f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
			Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0,
				f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);
			return 0;
		}
        #endregion

        #region AddInChangeRecordsHash
        /// <summary>
        /// Queues changed records for the next WriteIntlFOREXFwdScrip call. The first -1 from key
        /// creation stops the loop, and the records already queued stay queued.
        /// </summary>
        public Int16 AddInChangeRecordsHash(CLINKLIST f_objIntlFOREXFwdScripMasterList)
		{
			CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo = null;
			int nTotalRecords = f_objIntlFOREXFwdScripMasterList.GetNoOfNodes();
			for(int i=0; i<nTotalRecords;i++)
			{
				if(0==i)
				{
					f_objTickerPlantIntlFOREXScripInfo =
						(CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXFwdScripMasterList.GetFirstNode();
				}
				else
				{
					f_objTickerPlantIntlFOREXScripInfo =
						(CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXFwdScripMasterList.GetNextNode();
				}
				if(null!=f_objTickerPlantIntlFOREXScripInfo)
				{
					string strCompleteKey = "";
					// This key comes from the detail class and includes the exchange symbol, so
					// the queue holds one entry per FT code and symbol pair, not one per FT code.
					if(-1==CINTL_FOREXFwdScripDetail.CreateKey(12, 1,
						f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
						f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol,
						ref strCompleteKey))
					{
						return -1;
					}
					// Only the latest change queued under a complete key is kept until the next
					// write; later changes with the same key replace earlier ones.
					if(false==m_objUpdatedKeyHashTable.Contains(strCompleteKey))
					{
						if(f_objTickerPlantIntlFOREXScripInfo!=null)
						{
							m_objUpdatedKeyHashTable.Add(strCompleteKey, f_objTickerPlantIntlFOREXScripInfo);
						}
					}
					else
					{
						m_objUpdatedKeyHashTable[strCompleteKey] = f_objTickerPlantIntlFOREXScripInfo;
					}
				}
			}
			return 0;
		}
       
        #endregion

        #region WriteIntlFOREXFwdScrip
        /// <summary>
        /// For each queued change: find the detail object by segment, instrument and FT code, ask
        /// it for the stored record number under the complete key, copy that number into the
        /// change, turn the change into bytes and overwrite that slot in the file. Any exception
        /// makes it return -1 with the queue untouched.
        /// </summary>
        public Int16 WriteIntlFOREXFwdScrip()
		{
			try
			{
				string strIntlFOREXScripMasterFile = CGlobal.m_strMastersPath + @"\IntlFOREXFwdScripMaster.dat";
				// Writes go through the stream held by the object that
				// GetINTL_FOREXFwdScripFromFile returns, not through a stream opened on the path
				// above.
				FileStream objWriteIntlFOREXMasterFile =  
					CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd;

				IDictionaryEnumerator UpdatedKeyHashTable = m_objUpdatedKeyHashTable.GetEnumerator();
				while(UpdatedKeyHashTable.MoveNext())
				{
					string strRecordUpdatedKey = (string)UpdatedKeyHashTable.Key.ToString();
					CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo =
						new CTickerPlantIntlFOREXScripInfo();
					objTickerPlantIntlFOREXScripInfo = 
						(CTickerPlantIntlFOREXScripInfo)UpdatedKeyHashTable.Value;
					string strIntlFOREXScripKey = "";
					// This key uses the segment and instrument from the record's header, not the
					// fixed 12 and 1 used when storing. A header with other values finds no detail
					// object and takes the -1 branch.
					if(-1 != CreateKey(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, 
						objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
						objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
						ref strIntlFOREXScripKey))
					{
						if(m_objIntlFOREXScripFwdInfoHashtable.ContainsKey(strIntlFOREXScripKey))
						{
							CINTL_FOREXFwdScripDetail objIntlFOREXFwdScripDetail = (CINTL_FOREXFwdScripDetail)
								m_objIntlFOREXScripFwdInfoHashtable[strIntlFOREXScripKey];
							Int32 nRecordNoFromHashTable = 0;
							// When the detail object returns -1, this change is skipped without
							// writing. It is still removed by the Clear at the end.
							if(-1!=objIntlFOREXFwdScripDetail.GetIntlFOREXFwdDetail(strRecordUpdatedKey, ref nRecordNoFromHashTable))
							{
								if(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo 
									!= nRecordNoFromHashTable)
								{
									objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo =
										nRecordNoFromHashTable;
								}
								tagInfoFeedIntlFOREXScripInfo stInfoFeedIntlFOREXScripinfo;
								stInfoFeedIntlFOREXScripinfo = new tagInfoFeedIntlFOREXScripInfo();
								ConvertClassToStructInfo(objTickerPlantIntlFOREXScripInfo,
									ref stInfoFeedIntlFOREXScripinfo);
								// The struct is marshalled into unmanaged memory sized by
								// Marshal.SizeOf, copied into a byte array of that size and freed,
								// giving the exact bytes of one file record.
								int nSize = Marshal.SizeOf(stInfoFeedIntlFOREXScripinfo);
								IntPtr ptr;
								byte[] stobjPlantMsgHeaderRead = new byte[nSize];
								ptr = Marshal.AllocCoTaskMem(stobjPlantMsgHeaderRead.Length);
								Marshal.StructureToPtr(stInfoFeedIntlFOREXScripinfo, ptr, true);
								Marshal.Copy(ptr, stobjPlantMsgHeaderRead, 0, stobjPlantMsgHeaderRead.Length);
								Marshal.FreeCoTaskMem(ptr);
								// Records are 1-based, so the offset is (record number - 1) times
								// the record size. For example, record 4 with a 200-byte size
								// starts at 600. A stored number of 0 gives a negative offset,
								// which makes Seek throw, and the catch returns -1.
								objWriteIntlFOREXMasterFile.Seek((objTickerPlantIntlFOREXScripInfo.
									m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo - 1) * nSize, SeekOrigin.Begin);
								objWriteIntlFOREXMasterFile.Write(stobjPlantMsgHeaderRead,0,nSize);
							}
						}
						else
						{
							m_objUpdatedKeyHashTable.Remove(strRecordUpdatedKey);
							return -1;
						}
					}
				}
				CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd.Close();
				objWriteIntlFOREXMasterFile.Close();
                objWriteIntlFOREXMasterFile.Dispose();
                // The pending changes are cleared only after every write succeeds; on an early -1
                // the change with no matching contract is dropped, and the others stay queued
                // for the next call, as they do after an exception.
                m_objUpdatedKeyHashTable.Clear();
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}

        #endregion

        #region Hash Tables
        //FWD Records Hash Table
        private Hashtable m_objIntlFOREXScripFwdInfoHashtable = new Hashtable();
        // FWD Symbol and Ftcode info
        private Hashtable m_objIntlFOREXFwdSymbolAndFTCodeHashTable = new Hashtable();
        //FWD Symbol Description Info
        private Hashtable m_objIntlFOREXSymbolDescriptionInfoHashtable = new Hashtable();
        // Temp Update Hash table
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        //variables
        private Int32 m_nMaxLastUpdatetime;
        /// <summary>
        /// Holds the default 0 until a load seeds it.
        /// </summary>
        private Int32 m_nMinTime;
        #endregion

        #region GetIntlFOREXFwdScripInfo
        /// <summary>
        /// Unlike the other getters, this one clears the caller's list first and then lets every
        /// detail object append its records, so the list ends up holding exactly the current
        /// contents.
        /// </summary>
        public Int16 GetIntlFOREXFwdScripInfo(CLINKLIST f_objLinkListIntlFOREXFwdScripMaster)
		{
			IDictionaryEnumerator IntlFOREXScripInfo=
				m_objIntlFOREXScripFwdInfoHashtable. GetEnumerator();
			f_objLinkListIntlFOREXFwdScripMaster.DeleteAllNodes();
			while(IntlFOREXScripInfo.MoveNext())
			{
				CINTL_FOREXFwdScripDetail objIntlFOREXScripInfo = (CINTL_FOREXFwdScripDetail)IntlFOREXScripInfo.Value;
				objIntlFOREXScripInfo.GetIntlFOREXFwdDetailRecords(f_objLinkListIntlFOREXFwdScripMaster);

			}
			return 0;

		}
		#endregion 
	}
}
