/*
 * Keeps an in-memory index of forward contributor scrip records and writes changed records back
 * into a fixed-record file. Records arrive through LoadTPContributorsFWDScripMasterFileInfo or
 * UpdateTPContributorsFWDScripInfo and land in three tables: per-key detail objects keyed
 * "segment|type|FTCode", composite symbol to FTCode, and source to short name. The getters read
 * these tables; the composite-symbol lookup goes symbol, then FTCode, then key, then detail.
 * Changed records are queued by source key through AddInChangeRecordsHash, and
 * WriteTPContributorsFWDScrip then writes each one at its slot in the file and empties the queue.
 * Cleanup empties all four tables.
 */
using System;
using System.Collections;
using NorbeRa;

namespace NorbeRa
{
    /// <summary>
    /// Summary description for CTPContributorsFWDScripInfo.cs
    /// </summary>
    public class CTPContributorsFWDScripInfo
    {
        /// <summary>
        /// Queue of changed records waiting for WriteTPContributorsFWDScrip, keyed by the source
        /// key from CTPContributorsFWDScripDetail.CreateSourceKey.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Main table: key from CreateKey mapped to the CTPContributorsFWDScripDetail that holds
        /// that FTCode's records.
        /// </summary>
        private Hashtable m_objTPContributorsFWDScripInfoHashTable = new Hashtable();
        /// <summary>
        /// Composite symbol string (trailing nulls removed) mapped to the boxed int FTCode first
        /// seen for it.
        /// </summary>
        private Hashtable m_objTPContributorFWDSymbolHash = new Hashtable();
        /// <summary>
        /// Source name mapped to the source short name first seen for it.
        /// </summary>
        private Hashtable m_objTPContributorsFWDSourceHash = new Hashtable();

        /// <summary>
        /// Running record counter, passed by reference into each detail update; the Temp transfer
        /// type sets it to -1.
        /// </summary>
        private int		m_nRecordNo;
		/// <summary>
		/// Smallest LastUpdateTime seen; it starts at 0 and is seeded from the first node of a
		/// loaded list.
		/// </summary>
		private int		m_nMinTime;		
		/// <summary>
		/// Largest LastUpdateTime seen; it starts at 0, so only positive times raise it.
		/// </summary>
		private int		m_nMaxLastUpdatetime;
        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// Empties the four tables but leaves m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime as
        /// they are. Returns 0 in every case.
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
        /// Joins the three ints with '|'; for example (17, 2, 1234) gives "17|2|1234". It returns 0
        /// in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTPContributorsFWDScripKey)
        {
            f_strTPContributorsFWDScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the main table holds the key and 0 when it does not, following the short
        /// status style used across the class.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorsFWDScripKey)
        {
            if(m_objTPContributorsFWDScripInfoHashTable.ContainsKey(f_strTPContributorsFWDScripKey)==false)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Updates the min and max times, then stores the record under "17|2|FTCode". The first
        /// record for an FTCode creates its detail object; later records are passed to the existing
        /// detail together with the shared record counter.
        /// </summary>
        private short AddOrUpdateTPContributorsFWDScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsFWDScripKey = "";

            // Example: with max 0 and min 500, a record at time 300 leaves max at 500 and moves
            // min to 300; a record at 800 moves max to 800.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
				{
                     m_nMaxLastUpdatetime=f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;					
				}
			if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
				{
					m_nMinTime=f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
				}

            // The key uses the fixed values 17 and 2, not the record's header segment and
            // instrument type, so every entry in the main table shares that prefix.
            if (-1 == CTPContributorsFWDScripInfo.CreateKey(17, 2, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref l_strTPContributorsFWDScripKey))
            {
                return -1;
            }
            CTPContributorsFWDScripDetail l_obj_CTPContributorsFWDScripDetail;           
            if (1 == IsKeyExist(l_strTPContributorsFWDScripKey))
            {
                l_obj_CTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail) m_objTPContributorsFWDScripInfoHashTable[l_strTPContributorsFWDScripKey];
                if (l_obj_CTPContributorsFWDScripDetail != null)
                {
                    l_obj_CTPContributorsFWDScripDetail.UpdateTPContributorsFWDScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                 // A new detail is filled before it is added, so the table never holds an empty
                 // detail for a key.
                 l_obj_CTPContributorsFWDScripDetail = new CTPContributorsFWDScripDetail();
                 if (l_obj_CTPContributorsFWDScripDetail != null)
                 {
                     l_obj_CTPContributorsFWDScripDetail.UpdateTPContributorsFWDScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                     m_objTPContributorsFWDScripInfoHashTable.Add(l_strTPContributorsFWDScripKey, l_obj_CTPContributorsFWDScripDetail);
                 }
            }
            return 0;
        }

        /// <summary>
        /// Updates the detail table, then the symbol table, then the source table, and stops at the
        /// first step that returns -1. The earlier tables keep what they were given.
        /// </summary>
        public short UpdateTPContributorsFWDScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            if (-1 == AddOrUpdateTPContributorsFWDScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            if (-1 == AddorUpdateTPContributorFWDSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            if (-1 == AddorUpdateTPContributorFWDSource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Strips trailing nulls from the source and short-name byte arrays. The first short name
        /// stored for a source stays; later ones for the same source are ignored.
        /// </summary>
        private short AddorUpdateTPContributorFWDSource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strSource = "";
            l_strSource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);
            string l_strSourceShortName = "";
            l_strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);
            if (m_objTPContributorsFWDSourceHash.Contains(l_strSource) == false)
            {
                m_objTPContributorsFWDSourceHash.Add(l_strSource, l_strSourceShortName);
            }
            return 0;
        }

        /// <summary>
        /// Appends the source names to the caller's list without clearing it. The list must not be
        /// null, and Hashtable key order is not defined.
        /// </summary>
        public short GetTPContributorFWDSourceListInfo(ref ArrayList f_objTPContributorsFWDSourceArrayList)
        {
            if (m_objTPContributorsFWDSourceHash.Count > 0)
            {              
                f_objTPContributorsFWDSourceArrayList.AddRange(m_objTPContributorsFWDSourceHash.Keys);
            }
            return 0;
        }

        /// <summary>
        /// Sets the short name only when the source is known; otherwise the caller's string is left
        /// unchanged. Returns 0 either way.
        /// </summary>
        public short GetTPContributorFWDSourceShortName(string f_strSource, ref string f_strSourceShortName)
        {
            if (m_objTPContributorsFWDSourceHash.Count > 0 && m_objTPContributorsFWDSourceHash.Contains(f_strSource))
            {
                f_strSourceShortName = m_objTPContributorsFWDSourceHash[f_strSource].ToString(); 
            }
            return 0;
        }
        /// <summary>
        /// Maps the trimmed composite symbol to its FTCode the first time it is seen. A later
        /// record with the same symbol but a different FTCode does not replace the mapping.
        /// </summary>
        private short AddorUpdateTPContributorFWDSymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strSymbolKey = "";            
            if (f_objTickerPlantTPContributorsFOREXScripInfo != null)
            {
                l_strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);                              
                if (1 != IsSymbolKeyExist(l_strSymbolKey))
                {
                    m_objTPContributorFWDSymbolHash.Add(l_strSymbolKey, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns 1 if the composite symbol is already mapped and 0 if not.
        /// </summary>
        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
            if (m_objTPContributorFWDSymbolHash.ContainsKey(f_strSymbolKey))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's record from the detail stored under "17|2|FTCode". Returns -1 when
        /// the key is unknown or the detail's lookup fails, and 0 otherwise.
        /// </summary>
        public short GetTPContributorsFWDScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsFWDScripKey = "";
            CTPContributorsFWDScripDetail l_obj_CTPContributorsFWDScripDetail = new CTPContributorsFWDScripDetail();

            if (-1 == CTPContributorsFWDScripInfo.CreateKey(17, 2, f_nFTCode, ref l_strTPContributorsFWDScripKey))
            {
                return -1;
            }
            if (1 == IsKeyExist(l_strTPContributorsFWDScripKey))
            {              
                l_obj_CTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail) m_objTPContributorsFWDScripInfoHashTable[l_strTPContributorsFWDScripKey];
                if (l_obj_CTPContributorsFWDScripDetail != null)
                {
                    if (-1 == l_obj_CTPContributorsFWDScripDetail.GetTPContributorsFWDScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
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
        /// Passes the call to GetTPContributorsFWDAllInfoLinkList with the arguments in the other
        /// order and returns its status.
        /// </summary>
        public short GetTPContributorsFWDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
        {
            if (-1 == GetTPContributorsFWDAllInfoLinkList(ref f_objLinkListTPContributorsFWDScripMaster, f_objTickerPlantPortFolioInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies every stored record whose composite symbol starts with the portfolio's code
        /// symbol into the caller's list, which is appended to and not cleared. An all-null code
        /// symbol trims to "", and since every string starts with "", every record matches.
        /// </summary>
        public short GetTPContributorsFWDAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            IDictionaryEnumerator l_IDictEnum = m_objTPContributorsFWDScripInfoHashTable.GetEnumerator();
            CTPContributorsFWDScripDetail l_objTPContributorsFWDScripDetail;

            CLINKLIST l_tmpLinkList = new CLINKLIST();
            while (l_IDictEnum.MoveNext())
            {
                CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
                l_objTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)l_IDictEnum.Value;
                // A fresh temporary list is made for each detail so that records from one detail
                // are not mixed with the next.
                l_tmpLinkList = new CLINKLIST();
                l_objTPContributorsFWDScripDetail.GetTPContributorsFWDDetailRecords(l_tmpLinkList);
                for (int i = 0; i < l_tmpLinkList.GetNoOfNodes(); i++)
                {
                    l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    if (i == 0)
                    {
                        l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_tmpLinkList.GetNode(i);
                    }
                    else
                    {
                        l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_tmpLinkList.GetNode(i);
                    }
                    if (l_objTickerPlantTPContributorsFOREXScripInfo != null)
                    {
                        string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        string l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        // Prefix match, not equality: a code symbol "EUR" matches both "EURUSD"
                        // and "EURINR".
                        if (l_strCompositeSymbol.StartsWith(l_strCodeSymbol))
                        {
                            f_objLinkListTPContributorsFWDScripMaster.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
                        }
                    }
                }
                l_tmpLinkList.DeleteAllNodes();
            }
            return 0;
        }

        /// <summary>
        /// Appends every known composite symbol to the caller's list without clearing it.
        /// </summary>
        public short GetTPContributorFWDSymbol(ref ArrayList f_strArrayList)
        {
            f_strArrayList.AddRange(m_objTPContributorFWDSymbolHash.Keys);
            return 0;
        }
        /// <summary>
        /// Looks up the FTCode for the trimmed composite symbol, then the detail under
        /// "17|2|FTCode", and fills the caller's record from it. An unknown symbol or a missing key
        /// returns 0 and leaves the record untouched, unlike the FTCode overload, which returns -1.
        /// </summary>
        public short GetTPContributorFWDScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            IDictionaryEnumerator l_IDictEnum = m_objTPContributorFWDSymbolHash.GetEnumerator();
            string l_strCompositeSymbol=CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);            
            if(m_objTPContributorFWDSymbolHash.Contains(l_strCompositeSymbol))
            {
                string l_strFTCodeKey = "";
                // The value was stored as a boxed int by AddorUpdateTPContributorFWDSymbol, so
                // this unboxing cast matches it.
                int l_nFTCode = (int)m_objTPContributorFWDSymbolHash[l_strCompositeSymbol];                             
                if (-1 == CTPContributorsFWDScripInfo.CreateKey(17, 2, l_nFTCode, ref l_strFTCodeKey))
                {
                    return -1;
                }
                if (m_objTPContributorsFWDScripInfoHashTable.ContainsKey(l_strFTCodeKey))
                {
                    CTPContributorsFWDScripDetail l_obj_CTPContributorsFWDScripDetail = new CTPContributorsFWDScripDetail();
                    l_obj_CTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)m_objTPContributorsFWDScripInfoHashTable[l_strFTCodeKey];
                    if (-1 == l_obj_CTPContributorsFWDScripDetail.GetTPContributorsFWDScripDetail(l_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }                              
            }
            return 0;
        }

        /// <summary>
        /// Walks the list with GetFirstNode/GetNextNode, sets each record's number by transfer type
        /// and stores it through UpdateTPContributorsFWDScripInfo. It stops at the first failure
        /// with -1, and records before that one stay stored.
        /// </summary>
        public short LoadTPContributorsFWDScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_obj_CTickerPlantFWDScripInfo = null;
            int noOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int i = 0; i < noOfNodes; i++)
            {
                // The list is read through its internal cursor, so the first step must call
                // GetFirstNode to reset it before GetNextNode is used.
                if (i == 0)
                {
                    l_obj_CTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_obj_CTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }
                if (l_obj_CTickerPlantFWDScripInfo != null)
                {
                    if (i == 0)
                    {
                        // Seeds the minimum from the first node so that the 0 start value does not
                        // stay the minimum. This happens only if that first node is not null.
                        m_nMinTime = l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    // Normal gives a 1-based record number taken from the list position; a null
                    // node still uses up its index, so the node at index 2 always gets record 3.
                    if (f_enumTransferType == CCommonConstants.TransferType.Normal)
                    {
                        l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo = i + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == CCommonConstants.TransferType.Temp)
                    {
                        // Temp records get number 0 and the shared counter is set to -1 rather
                        // than counted.
                        l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    if (-1 == UpdateTPContributorsFWDScripInfo(l_obj_CTickerPlantFWDScripInfo))
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Runs the same walk and numbering as the load method but stores nothing. It only sets
        /// each record's number and the shared counter, and widens the min and max times.
        /// </summary>
        public short ModifyTimeParamForDownLoadTPContributorsFWDScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_obj_CTickerPlantFWDScripInfo = null;
            int noOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int i = 0; i < noOfNodes; i++)
            {
                if (i == 0)
                {
                    l_obj_CTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_obj_CTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }
                if (l_obj_CTickerPlantFWDScripInfo != null)
                {
                    if (i == 0)
                    {
                        m_nMinTime = l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == CCommonConstants.TransferType.Normal)
                    {
                        l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo = i + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == CCommonConstants.TransferType.Temp)
                    {
                        l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    if (l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Queues each non-null record under its source key for the next
        /// WriteTPContributorsFWDScrip. It returns -1 at the first key that cannot be built, and
        /// records already queued stay in the queue.
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objTPContributorsScripMasterList)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_obj_CTickerPlantFWDScripInfo = null;
            int noOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int i = 0; i < noOfNodes; i++)
            {
                if (i == 0)
                {
                    l_obj_CTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_obj_CTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }
                if (l_obj_CTickerPlantFWDScripInfo != null)
                {
                    string l_strSourceKey = "";
                    // The source key is built from the record's header segment and instrument
                    // type, its FTCode, its composite symbol and its source, so two sources for
                    // one FTCode queue separately.
                    if (-1 == CTPContributorsFWDScripDetail.CreateSourceKey(l_obj_CTickerPlantFWDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_obj_CTickerPlantFWDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_nFTCode,
                     l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_btCompositeSymbol, l_obj_CTickerPlantFWDScripInfo.m_objScripDetail.m_btSource, ref l_strSourceKey))
                    {
                        return -1;
                    }
                    // One record is queued per source key; a later record with the same key in
                    // this or a later call replaces the queued one until a write clears the queue.
                    if (m_objUpdatedKeyHashTable.Contains(l_strSourceKey) == false)
                    {
                        m_objUpdatedKeyHashTable.Add(l_strSourceKey, l_obj_CTickerPlantFWDScripInfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[l_strSourceKey] = l_obj_CTickerPlantFWDScripInfo;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// For each queued record, finds its detail, takes the record number stored for its source
        /// key, packs the record into the marshalled struct and overwrites that slot in the file. A
        /// missing detail returns -1, and so does any exception. In both cases the queue is not
        /// cleared.
        /// </summary>
        public short WriteTPContributorsFWDScrip()
        {
            try
            {
                // The file stream belongs to the singleton CGetTPContributorsFWDScripFromFile and
                // is closed at the end of this method.
                System.IO.FileStream l_objTPContributorsFWDFile = CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD;              
                IDictionaryEnumerator l_IDictEnum = m_objUpdatedKeyHashTable.GetEnumerator();
                while (l_IDictEnum.MoveNext())
                {
                    string l_strSourceKey = l_IDictEnum.Key.ToString();
                    CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantFWDScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    l_objTickerPlantFWDScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_IDictEnum.Value;
                    string l_strTPContributorFWDScripInfoKey = "";                   
                    if (-1 != CTPContributorsFWDScripInfo.CreateKey(l_objTickerPlantFWDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantFWDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantFWDScripInfo.m_objScripDetail.m_nFTCode, ref l_strTPContributorFWDScripInfoKey))
                    {
                        if (m_objTPContributorsFWDScripInfoHashTable.ContainsKey(l_strTPContributorFWDScripInfoKey))
                        {
                            CTPContributorsFWDScripDetail l_obj_CTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail) m_objTPContributorsFWDScripInfoHashTable[l_strTPContributorFWDScripInfoKey];
                            int l_nRecordNo = 0;                                    
                            // A queued record whose source key the detail cannot resolve is
                            // skipped without writing.
                            if(-1!=l_obj_CTPContributorsFWDScripDetail.GetTPContributorsFWDScripDetail(l_strSourceKey,ref l_nRecordNo))
                            {              
                                // The stored record number replaces the queued record's own
                                // number, so the write goes to the slot the record already holds
                                // in the file. This change is made on the queued object itself.
                                if (l_objTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo != l_nRecordNo)
                                 {
                                      l_objTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo = l_nRecordNo;
                                 }
                                
                                tagInfoFeedTPContributorsFOREXScripInfo l_ustTickerPlantInfo;                                
                                l_ustTickerPlantInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                                ConvertClassToStructInfo(l_objTickerPlantFWDScripInfo, ref l_ustTickerPlantInfo);
                                                              
                                // Marshal.SizeOf gives the unmanaged size of one record; this is
                                // both the byte count written and the stride between slots.
                                int Size=System.Runtime.InteropServices.Marshal.SizeOf(l_ustTickerPlantInfo);                                
                                byte[] Buffer = new byte[Size];
                                IntPtr ptrScrip;                                
                                // Packs the struct into unmanaged memory, copies those bytes into
                                // the managed buffer and frees the block before the write.
                                ptrScrip = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(Buffer.Length);
                                System.Runtime.InteropServices.Marshal.StructureToPtr(l_ustTickerPlantInfo, ptrScrip, true);
                                System.Runtime.InteropServices.Marshal.Copy(ptrScrip, Buffer, 0, Buffer.Length);
                                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrScrip);
                                
                                // Slots are 1-based: record 3 with a 300-byte record seeks to (3 -
                                // 1) * 300 = 600. A record number of 0 gives a negative offset,
                                // which Seek rejects with an exception, so the method returns -1.
                                l_objTPContributorsFWDFile.Seek((l_objTickerPlantFWDScripInfo.m_objScripDetail.m_nRecordNo - 1) * Size, System.IO.SeekOrigin.Begin);
                                l_objTPContributorsFWDFile.Write(Buffer, 0, Size);                                                              
                            }                            
                        }
						else
						{
							return -1;
						}
                    }
                }
                // The queue is cleared only after every queued record has been handled, so a
                // failure earlier in the loop leaves it in place for the next try.
                CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
                m_objUpdatedKeyHashTable.Clear();
                l_objTPContributorsFWDFile.Close();
                l_objTPContributorsFWDFile.Dispose();
                return 0;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Clears the caller's list and then fills it with every record of every stored detail,
        /// without any filtering.
        /// </summary>
        public short GetTPContributorsFWDScripInfo(CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
        {
            IDictionaryEnumerator l_IDictEnum = m_objTPContributorsFWDScripInfoHashTable.GetEnumerator();
            CTPContributorsFWDScripDetail l_objTPContributorsFWDScripDetail;
            f_objLinkListTPContributorsFWDScripMaster.DeleteAllNodes();
            while (l_IDictEnum.MoveNext())
            {
                l_objTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)l_IDictEnum.Value;
                l_objTPContributorsFWDScripDetail.GetTPContributorsFWDDetailRecords(f_objLinkListTPContributorsFWDScripMaster);
            }
            return 0;
        }

        /// <summary>
        /// Copies the header and scrip detail fields into the struct used for marshalling. Each
        /// byte field gets a new array of a fixed length (12, 41, 21, 21, 7, 11, 26 and 65 bytes),
        /// and BlockCopy takes exactly that many bytes from the source. Every source array must
        /// therefore be at least that long, or BlockCopy throws.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);            
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);
          
            return 0;
        }
    }
}
