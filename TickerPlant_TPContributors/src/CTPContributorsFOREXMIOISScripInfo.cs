/*
 * Keeps an in-memory master of FOREX MIOIS scrip records and rewrites changed records in place in
 * a fixed-length binary file. Load and update calls pass each incoming record through a main
 * index, a composite-symbol index, a description index and a source index, and track the lowest
 * and highest last-update times as they go. The main index maps a segment|instrument|FT code key
 * to a detail object. Query methods read these indexes back by FT code, by symbol or description,
 * by portfolio code prefix, or in bulk. Changed records are queued by AddInChangeRecordsHash, and
 * WriteTPContributorsFOREXMIOISScrip then marshals each queued record into its binary layout and
 * writes it at the file offset given by its record number.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// All state lives in instance Hashtables and counters, and none of the methods take a lock.
    /// </summary>
    public class CTPContributorsFOREXMIOISScripInfo
    {
        /// <summary>
        /// Change queue that maps a source key to the latest queued record object.
        /// AddInChangeRecordsHash fills it and WriteTPContributorsFOREXMIOISScrip empties it after
        /// a full pass. Cleanup does not touch it.
        /// </summary>
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Running record counter passed by reference into every detail update. Loads raise it by
        /// one per record in an incremental transfer and set it to -1 in a full transfer.
        /// </summary>
        int m_nRecordNo;

        /// <summary>
        /// Lowest last-update time seen. It starts at 0, so it only becomes meaningful once a load
        /// or time pass seeds it from the first record of a list. After that, each record can only
        /// lower it.
        /// </summary>
        int m_nMinTime;
        /// <summary>
        /// Highest last-update time seen. It starts at 0, only ever rises, and Cleanup does not
        /// reset it.
        /// </summary>
        int m_nMaxLastUpdatetime;

        /// <summary>
        /// Main index that maps the key "segment|instrument|FT code" to the detail object holding
        /// that scrip's records.
        /// </summary>
        Hashtable m_objTPContributorsFOREXMIOISScripInfoHashTable = new Hashtable();
        /// <summary>
        /// Maps a composite symbol, with trailing nulls removed, to its FT code stored as a boxed
        /// Int32. The first FT code stored for a symbol is the one kept.
        /// </summary>
        Hashtable m_objTPContributorFOREXMIOISSymbolHash = new Hashtable();
        /// <summary>
        /// Maps a description to its composite symbol, so a caller can look a scrip up by
        /// description instead of by symbol.
        /// </summary>
        Hashtable m_objMIOISDescSymbolHash = new Hashtable();
        /// <summary>
        /// Maps a source name to its short name. The first short name seen for a source is the one
        /// kept.
        /// </summary>
        Hashtable m_objTPContributorsFOREXMIOISSourceHash = new Hashtable();

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }
        /// <summary>
        /// Builds the main-index key by joining the three numbers with '|'. For example, 17, 5 and
        /// 1234 give "17|5|1234". The key comes back through the ref string and the return value is
        /// 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref String f_strTPContributorsFOREXMIOISScripKey)
        {
            f_strTPContributorsFOREXMIOISScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the main index holds the key and 0 otherwise. Callers compare against
        /// these numbers rather than a bool.
        /// </summary>
        private Int16 IsKeyExist(String f_strTPContributorsFOREXMIOISScripKey)
        {
            if (m_objTPContributorsFOREXMIOISScripInfoHashTable.ContainsKey(f_strTPContributorsFOREXMIOISScripKey) == false)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Empties the four lookup indexes only. The change queue, the record counter and the
        /// min/max times keep their values, so a reload after Cleanup keeps extending the old time
        /// range.
        /// </summary>
        public Int16 Cleanup()
        {
            m_objTPContributorsFOREXMIOISScripInfoHashTable.Clear();
            m_objTPContributorFOREXMIOISSymbolHash.Clear();
            m_objTPContributorsFOREXMIOISSourceHash.Clear();
            m_objMIOISDescSymbolHash.Clear();
            return 0;
        }

        /// <summary>
        /// Widens the min/max time range with the record's last-update time, then files the record
        /// under its main-index key. An existing detail object is updated in place. Example: with
        /// min 100 and max 100, a record at time 50 lowers the min to 50 and leaves the max at 100.
        /// </summary>
        private Int16 AddOrUpdateTPContributorsFOREXMIOISScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            String strkey = "";

            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

            // The segment and instrument type are always 17 and 5 here, so on this path every
            // record is keyed only by its FT code.
            if (-1 == CreateKey(17, 5,
                                                          f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref strkey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsFOREXMIOISScripInfo()", "CreateKey() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }

            CTPContributorsFOREXMIOISScripDetail objTPContributorsFOREXMIOISScripDetail;

            if (IsKeyExist(strkey) == 1 )//for Update.
            {
                objTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)m_objTPContributorsFOREXMIOISScripInfoHashTable[strkey];
                if (objTPContributorsFOREXMIOISScripDetail != null)
                {
                    // m_nRecordNo goes by reference, so the detail object works with the shared
                    // counter that the load loop maintains.
                    objTPContributorsFOREXMIOISScripDetail.UpdateTPContributorsFOREXMIOISScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                }
            }
            else//for Addition.
            {
                // A new detail is updated before it is added, so the index never holds a detail
                // that has not seen at least one record.
                objTPContributorsFOREXMIOISScripDetail = new CTPContributorsFOREXMIOISScripDetail();
                if (objTPContributorsFOREXMIOISScripDetail != null)
                {
                    objTPContributorsFOREXMIOISScripDetail.UpdateTPContributorsFOREXMIOISScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                    m_objTPContributorsFOREXMIOISScripInfoHashTable.Add(strkey, objTPContributorsFOREXMIOISScripDetail);
                }
            }

            return 0;
        }

        /// <summary>
        /// Entry point for indexing one record. The steps run in a fixed order: the main index,
        /// then the symbol and description indexes, then the source index. The first step that
        /// returns -1 is logged and stops the rest, so the lookup indexes are only filled for
        /// records that reached the main index.
        /// </summary>
        public Int16 UpdateTPContributorsFOREXMIOISScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Add Or Update in TPContributorsMIOISScripHash
            if (-1 == AddOrUpdateTPContributorsFOREXMIOISScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsFOREXMIOISScripInfo()", "AddOrUpdateTPContributorsFOREXMIOISScripInfo() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }
            if (-1 == AddorUpdateTPContributorFOREXMIOISSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsFOREXMIOISScripInfo()", "AddorUpdateTPContributorFOREXMIOISSymbol() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }
            if (-1 == AddorUpdateTPContributorFOREXMIOISSource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsFOREXMIOISScripInfo()", "AddorUpdateTPContributorFOREXMIOISSource() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Both the source name and its short name have trailing nulls removed. A source already
        /// present keeps its first short name, so a changed short name is not picked up until
        /// Cleanup empties the index.
        /// </summary>
        private Int16 AddorUpdateTPContributorFOREXMIOISSource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            String strSource = "";
            strSource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);

            String strSourceShortName = "";
            strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);

            if (m_objTPContributorsFOREXMIOISSourceHash.Contains(strSource) == false)
            {
                m_objTPContributorsFOREXMIOISSourceHash.Add(strSource, strSourceShortName);
            }

            return 0;
        }

        /// <summary>
        /// Appends the source names to the caller's list without clearing it first. Their order
        /// follows Hashtable enumeration, which is unordered. An empty index leaves the list
        /// unchanged.
        /// </summary>
        public Int16 GetTPContributorFOREXMIOISSourceListInfo(ref ArrayList f_objTPContributorsFOREXMIOISSourceArrayList)
        {
            if (m_objTPContributorsFOREXMIOISSourceHash.Count > 0)
            {
                // This adds the keys of the source index, that is the source names.
                f_objTPContributorsFOREXMIOISSourceArrayList.AddRange(m_objTPContributorsFOREXMIOISSourceHash.Keys);
            }

            return 0;
        }

        /// <summary>
        /// Looks up the short name by exact source name. If the source is unknown or the index is
        /// empty, the ref argument keeps the value the caller passed in, and the method still
        /// returns 0.
        /// </summary>
        public Int16 GetTPContributorFOREXMIOISSourceShortName(String f_strSource, ref String f_strSourceShortName)
        {
            if (m_objTPContributorsFOREXMIOISSourceHash.Count > 0)
            {
                if (m_objTPContributorsFOREXMIOISSourceHash.Contains(f_strSource))
                {
                    f_strSourceShortName = m_objTPContributorsFOREXMIOISSourceHash[f_strSource].ToString();
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds a symbol-to-FT-code entry and a description-to-symbol entry, each only when its key
        /// is new. Example: a second record with the same symbol but a different FT code leaves the
        /// first FT code mapped. A new symbol whose description is already known cannot be reached
        /// through the description index.
        /// </summary>
        private Int16 AddorUpdateTPContributorFOREXMIOISSymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Key
            String strSymbolKey = "";

            if (f_objTickerPlantTPContributorsFOREXScripInfo != null)
            {
                // The symbol key is the composite symbol with trailing nulls removed, which is the
                // same form GetTPContributorFOREXMIOISScripInfo trims its input to before looking
                // it up.
                strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);

                if (IsSymbolKeyExist(strSymbolKey) != 1)
                {
                    m_objTPContributorFOREXMIOISSymbolHash.Add(strSymbolKey,
                                                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
                }

                String strDescKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription);

                if (m_objMIOISDescSymbolHash.Contains(strDescKey) == false)
                {
                    // The symbol stored here was offered to the symbol index just above, so every
                    // description maps to a symbol that the symbol index holds.
                    m_objMIOISDescSymbolHash.Add(strDescKey, strSymbolKey);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 if the symbol index holds the symbol and 0 otherwise.
        /// </summary>
        private Int16 IsSymbolKeyExist(String f_strSymbolKey)
        {
            if (m_objTPContributorFOREXMIOISSymbolHash.ContainsKey(f_strSymbolKey) == false)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Finds the detail for the FT code under the fixed 17|5 key and lets it fill the caller's
        /// record object for the given symbol. Returns -1 if the key is absent or the detail
        /// reports -1. A null entry returns 0 and leaves the output untouched.
        /// </summary>
        public Int16 GetTPContributorsFOREXMIOISScripInfo(Int32 f_nFTCode, Byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            String strTPContributorsFOREXMIOISScripKey = "";

            CTPContributorsFOREXMIOISScripDetail objTPContributorsFOREXMIOISScripDetail = new CTPContributorsFOREXMIOISScripDetail();
            if (-1 == CreateKey(17, 5
                                                                                                            , f_nFTCode, ref strTPContributorsFOREXMIOISScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsFOREXMIOISScripInfo()", "CreateKey() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }
            if (1 == IsKeyExist(strTPContributorsFOREXMIOISScripKey))
            {
                objTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)m_objTPContributorsFOREXMIOISScripInfoHashTable[strTPContributorsFOREXMIOISScripKey];
                if (objTPContributorsFOREXMIOISScripDetail != null)
                {
                    if (-1 == objTPContributorsFOREXMIOISScripDetail.GetTPContributorsFOREXMIOISScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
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
        /// Thin wrapper that forwards to GetTPContributorsFOREXMIOISAllInfoLinkList, passing the
        /// same two arguments in the other order, and logs a failure from it.
        /// </summary>
        public Int16 GetTPContributorsFOREXMIOISScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXMIOISScripMaster)
        {
            if (-1 == GetTPContributorsFOREXMIOISAllInfoLinkList(ref f_objLinkListTPContributorsFOREXMIOISScripMaster, f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsFOREXMIOISScripInfo()", "CreateKey() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects every stored record whose trimmed composite symbol starts with the portfolio's
        /// trimmed code symbol. Each detail object writes its records into a fresh temporary list.
        /// Matches are appended to the caller's list, which is not cleared first, and the temporary
        /// list is emptied before moving to the next detail.
        /// </summary>
        public Int16 GetTPContributorsFOREXMIOISAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsFOREXMIOISScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            IDictionaryEnumerator IDic = m_objTPContributorsFOREXMIOISScripInfoHashTable.GetEnumerator();

            CLINKLIST objLinkListTPContributorsFOREXMIOISScripDetail = new CLINKLIST();

            while (IDic.MoveNext())
            {
                CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo;

                CTPContributorsFOREXMIOISScripDetail objTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)IDic.Value;
                objLinkListTPContributorsFOREXMIOISScripDetail = new TickerPlant_Common.CLINKLIST();

                objTPContributorsFOREXMIOISScripDetail.GetTPContributorsFOREXMIOISDetailRecords(objLinkListTPContributorsFOREXMIOISScripDetail);


                // Nodes are read by position with GetNode, one read per node in this detail's
                // temporary list.
                for (int nIndex = 0; nIndex < objLinkListTPContributorsFOREXMIOISScripDetail.GetNoOfNodes(); nIndex++)
                {
                    objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    if (nIndex == 0)
                        objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)(objLinkListTPContributorsFOREXMIOISScripDetail.GetNode(nIndex));
                    else
                        objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)(objLinkListTPContributorsFOREXMIOISScripDetail.GetNode(nIndex));

                    if (objTickerPlantTPContributorsFOREXScripInfo != null)
                    {
                        // String.StartsWith(string) is case-sensitive and culture-sensitive. For
                        // example, a code symbol "USD" matches "USDINR" but not "usdinr".
                        String strCmpSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        string strCompSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        if (strCompSymbol.StartsWith(strCmpSymbol))
                            f_objLinkListTPContributorsFOREXMIOISScripMaster.AddNode(objTickerPlantTPContributorsFOREXScripInfo);
                    }
                }
                objLinkListTPContributorsFOREXMIOISScripDetail.DeleteAllNodes();
            }
            return 0;
        }

        /// <summary>
        /// Appends the keys of the description index, which are descriptions rather than composite
        /// symbols, to the caller's list in Hashtable order.
        /// </summary>
        public Int16 GetTPContributorFOREXMIOISSymbol(ref ArrayList f_strArrayList)
        {
            f_strArrayList.AddRange(m_objMIOISDescSymbolHash.Keys);

            return 0;
        }

        /// <summary>
        /// Resolves a caller value that is either a composite symbol or a description. A symbol hit
        /// goes straight to its FT code. Otherwise a description hit maps to its symbol and then to
        /// the FT code. The matching detail then fills the caller's record. If neither index knows
        /// the value, or the main index lacks the key, the method returns 0 and leaves the output
        /// as it was.
        /// </summary>
        public Int16 GetTPContributorFOREXMIOISScripInfo(Byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            IDictionaryEnumerator objEnumerator = m_objTPContributorFOREXMIOISSymbolHash.GetEnumerator();

            String strByteArray = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            if (m_objTPContributorFOREXMIOISSymbolHash.Contains(strByteArray))
            {
                String strFOREXMIOISCmpSymbol = strByteArray;

                String strTPContributorsFOREXMIOISScripKey = "";
                // The symbol index stores FT codes as boxed Int32 values, so this cast unboxes the
                // stored code.
                Int32 nFTCode = (Int32)m_objTPContributorFOREXMIOISSymbolHash[strFOREXMIOISCmpSymbol];
                if (-1 == CreateKey(17, 5,
                                    nFTCode, ref strTPContributorsFOREXMIOISScripKey))
                {
                    return -1;
                }
                if (m_objTPContributorsFOREXMIOISScripInfoHashTable.ContainsKey(strTPContributorsFOREXMIOISScripKey))
                {
                    CTPContributorsFOREXMIOISScripDetail objTPContributorsFOREXMIOISScripDetail = new CTPContributorsFOREXMIOISScripDetail();
                    objTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)m_objTPContributorsFOREXMIOISScripInfoHashTable[strTPContributorsFOREXMIOISScripKey];

                    if (-1 == objTPContributorsFOREXMIOISScripDetail.GetTPContributorsFOREXMIOISScripDetail(nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else if (m_objMIOISDescSymbolHash.Contains(strByteArray))
            {
                // Each description was stored together with a symbol that the symbol index already
                // holds, so the FT code lookup on the next lines finds an entry.
                String strFOREXMIOISCmpSymbol = (String)(m_objMIOISDescSymbolHash[strByteArray]);

                String strTPContributorsFOREXMIOISScripKey = "";
                Int32 nFTCode = (Int32)m_objTPContributorFOREXMIOISSymbolHash[strFOREXMIOISCmpSymbol];
                if (-1 == CreateKey(17, 5,
                                    nFTCode, ref strTPContributorsFOREXMIOISScripKey))
                {
                    return -1;
                }
                if (m_objTPContributorsFOREXMIOISScripInfoHashTable.ContainsKey(strTPContributorsFOREXMIOISScripKey))
                {
                    CTPContributorsFOREXMIOISScripDetail objTPContributorsFOREXMIOISScripDetail = new CTPContributorsFOREXMIOISScripDetail();
                    objTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)m_objTPContributorsFOREXMIOISScripInfoHashTable[strTPContributorsFOREXMIOISScripKey];

                    // The detail call needs the symbol as bytes, so the stored string is
                    // re-encoded as ASCII. The resulting array has no trailing null padding,
                    // unlike the caller's original array.
                    Byte[] btCompositeSymbol = Encoding.ASCII.GetBytes(strFOREXMIOISCmpSymbol);
                    if (-1 == objTPContributorsFOREXMIOISScripDetail.GetTPContributorsFOREXMIOISScripDetail(nFTCode, btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Loads a list of records into the indexes. The list is walked with GetFirstNode and then
        /// GetNextNode, so the list's own cursor advances on each step. In an incremental transfer
        /// each record gets record number nIndex + 1 (1, 2, 3 and so on) and the counter rises by
        /// one. In a full transfer each record number is set to 0 and the counter to -1. The first
        /// failing update stops the load with -1, and the records before it stay indexed.
        /// </summary>
        public Int16 LoadTPContributorsFOREXMIOISScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = null;
            int nNoOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {

                if (nIndex == 0)
                {
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (objTickerPlantTPContributorsFOREXScripInfo != null)
                {
                    if (nIndex == 0)
                    {
                        // Seeding from the first record lets the min test in AddOrUpdate work,
                        // because from the initial 0 no positive time would lower it. Example:
                        // times 100, 50 and 300 give a min of 100, then 50, and a max of 300.
                        m_nMinTime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    //Incrementing the index according to transfer type
                    if (f_enumTransferType == TransferType.INCREMENTALTRASNFER)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.FULLTRASNFER)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    //update the TPContributorsScripInfo hashtable
                    if (-1 == UpdateTPContributorsFOREXMIOISScripInfo(objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", " LoadTPContributorsFOREXMIOISScripMasterFileInfo()"," UpdateTPContributorsFOREXMIOISScripInfo() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs the same record-number pass as the load but only recomputes the min and max times,
        /// without touching any index. Example: times 100, 50 and 300 give a min of 50. The max
        /// becomes 300 unless an earlier, higher max is already held, because the max only rises.
        /// </summary>
        public Int16 ModifyTimeParamForDownLoadTPContributorsFOREXMIOISScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, TickerPlant_Common.TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = null;
            int nNoOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {

                if (nIndex == 0)
                {
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (objTickerPlantTPContributorsFOREXScripInfo != null)
                {
                    if (nIndex == 0)
                    {
                        m_nMinTime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }

                    //Incrementing the index according to transfer type
                    if (f_enumTransferType == TransferType.INCREMENTALTRASNFER)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.FULLTRASNFER)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }       

                    // Applies the same min/max rule as AddOrUpdate. It is repeated here because
                    // this pass makes no indexing call.
                    if (objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                        m_nMaxLastUpdatetime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    if (objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                        m_nMinTime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                }
            }

            return 0;
        }

        /// <summary>
        /// Queues changed records for the next write, walking the list with GetFirstNode and
        /// GetNextNode as the load does. The record objects themselves are stored in the queue, not
        /// copies, so the later write sees and changes the caller's objects.
        /// </summary>
        public Int16 AddInChangeRecordsHash(CLINKLIST f_objTPContributorsScripMasterList)
        {
            CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = null;
            int nNoOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {

                if (nIndex == 0)
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                else
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();

                if (objTickerPlantTPContributorsFOREXScripInfo != null)
                {
                    String strKey = "";

                    // The change queue is keyed on the source key, which also covers composite
                    // symbol and source. The same scrip from two sources therefore queues twice,
                    // while a repeat of the same key replaces the record queued earlier.
                    if (-1 == CTPContributorsCrossCurrencyScripDetail.CreateSourceKey(objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                     objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                                                                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                                                                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, ref strKey))
                    {
                        // A key that cannot be built aborts the rest of the batch with -1. Records
                        // queued before it stay queued.
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  AddInChangeRecordsHash()", "CreateSourceKey() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                        return -1;
                    }
                    // The latest record queued for a key wins until the queue is flushed. A later
                    // change to the same key replaces the queued one.
                    if (m_objUpdatedKeyHashTable.Contains(strKey) == false)
                    {
                        m_objUpdatedKeyHashTable.Add(strKey, objTickerPlantTPContributorsFOREXScripInfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[strKey] = objTickerPlantTPContributorsFOREXScripInfo;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Flushes the change queue into the master file. For each queued record it rebuilds the
        /// main-index key, asks the detail for the stored record number of the queued key, and
        /// corrects the record's own number if it differs. It then converts the record to its
        /// binary layout and overwrites that record's slot in the file. The FileStream comes from
        /// the reader singleton and is neither opened nor closed here.
        /// </summary>
        public Int16 WriteTPContributorsFOREXMIOISScrip()
        {
            try
            {
                String filePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TPContributorsMioisScripMaster.dat";
                // This stream is shared with the reader object, so the Seek and Write calls below
                // move the position that the reader also sees.
                FileStream fin = CGetTPContributorsFOREXMIOISScripFromFile.GetObj_CGetTPContributorsFOREXMIOISScripFromFile().l_ReadFileTPContributorsFOREXMIOIS;

                IDictionaryEnumerator IDic = m_objUpdatedKeyHashTable.GetEnumerator();

                while (IDic.MoveNext())
                {
                    String strUpdatedKey = IDic.Key.ToString();

                    CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)IDic.Value;


                    String strScripKey = "";
                    // This key takes the segment and instrument type from the record's header,
                    // while the load path always uses 17 and 5. The detail is therefore only found
                    // when the header carries those same values.
                    if (-1 == CreateKey(objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref strScripKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  WriteTPContributorsFOREXMIOISScrip()", "CreateKey() Failed.", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                        // A key failure skips only this record. The Clear after the loop still
                        // removes it from the queue.
                        continue;
                    }

                    if (m_objTPContributorsFOREXMIOISScripInfoHashTable.ContainsKey(strScripKey)==true)
                    {

                        CTPContributorsFOREXMIOISScripDetail objTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)m_objTPContributorsFOREXMIOISScripInfoHashTable[strScripKey];

                        Int32 nRecordNo = 0;
                        // The detail resolves the queued source key to the record number it holds.
                        // A -1 skips this record, and the Clear after the loop drops it from the
                        // queue.
                        if (-1 == objTPContributorsFOREXMIOISScripDetail.GetTPContributorsFOREXMIOISScripDetail(strUpdatedKey, ref nRecordNo))
                        {
                            continue;
                        }
                       
                        // The stored number decides the file slot, so it overrides whatever number
                        // the queued record carried, including the 0 set by a full transfer.
                        if (objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo != nRecordNo)
                        {
                            objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nRecordNo;
                        }

                        tagInfoFeedTPContributorsFOREXScripInfo structTagInfoFeedTPContributorsFOREXScripInfo= new tagInfoFeedTPContributorsFOREXScripInfo();

                        ConvertClassToStructInfo(objTickerPlantTPContributorsFOREXScripInfo, ref structTagInfoFeedTPContributorsFOREXScripInfo);

                        // Marshal.SizeOf gives the unmanaged size of the layout, which is the
                        // fixed record length in the file. Example: with a 300-byte layout, record
                        // number 3 is written at offset (3 - 1) * 300 = 600.
                        Int32 nSize = Marshal.SizeOf(structTagInfoFeedTPContributorsFOREXScripInfo);
                        IntPtr structureObj;
                        Byte[] arrByte = new Byte[nSize];
                        // The value is marshalled into unmanaged memory and copied back out to get
                        // its byte image, and then the unmanaged block is freed.
                        structureObj = Marshal.AllocCoTaskMem(arrByte.Length);
                        Marshal.StructureToPtr(structTagInfoFeedTPContributorsFOREXScripInfo, structureObj, true);
                        Marshal.Copy(structureObj, arrByte, 0, arrByte.Length);
                        Marshal.FreeCoTaskMem(structureObj);

                        //Aquiring Seek position.
                        fin.Seek(((objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo - 1) * (nSize)), SeekOrigin.Begin);
                        //Writing Changed Record to file.
                        fin.Write(arrByte, 0, nSize);
                    }
                    else
                    {
                        // An updated key whose scrip is not in the main index is skipped. Records
                        // later in the enumeration are still written.
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  WriteTPContributorsFOREXMIOISScrip()", "Key does not exist in Hash", (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                        continue;
                    }
                }
                // The queue is cleared only once every entry has been handled. An exception leaves
                // every queued key in place, so the next call writes them all again.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception ex)
            {
                // The exception's message is logged with the invalid-key code, and the caller sees
                // -1.
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  WriteTPContributorsFOREXMIOISScrip()", ex.Message, (Int16)(enum_Error_Code.ENUM_EINVALIDKEY));
                return -1;
            }
        }

        /// <summary>
        /// Clears the given linked list and fills it with the detail records of all the TPContributors FOREX MIOIS scrips held in the hash.
        /// </summary>
        /// <param name="f_objLinkListTPContributorsFOREXMIOISScripMaster">This linked list will be filled with all the TPContributors FOREX MIOIS scrips.</param>
        /// <returns></returns>
        public Int16 GetTPContributorsFOREXMIOISScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListTPContributorsFOREXMIOISScripMaster)
        {
            CTPContributorsFOREXMIOISScripDetail objCTPContributorsFOREXMIOISScripDetail;

            IDictionaryEnumerator IDic = m_objTPContributorsFOREXMIOISScripInfoHashTable.GetEnumerator();
            f_objLinkListTPContributorsFOREXMIOISScripMaster.DeleteAllNodes();//Deleting All the nodes available in FOREX MIOIS Linked List

            // Records come out grouped by detail object, in Hashtable order, which is neither
            // sorted nor insertion order.
            while ( IDic.MoveNext() )
            {
                objCTPContributorsFOREXMIOISScripDetail = (CTPContributorsFOREXMIOISScripDetail)IDic.Value;
                objCTPContributorsFOREXMIOISScripDetail.GetTPContributorsFOREXMIOISDetailRecords(f_objLinkListTPContributorsFOREXMIOISScripMaster);
  
            }
            return 0;
        }

        /// <summary>
        /// Copies the header and scrip fields into the marshalling value. Each byte field gets a
        /// new array of fixed width, and exactly that many bytes are copied: version 12, composite
        /// symbol 41, exchange symbol 21, source 21, short name 7, short symbol 11, unique symbol
        /// 26 and description 65. A source array shorter than its width makes Buffer.BlockCopy
        /// throw an ArgumentException, which the write loop's catch turns into -1. A longer source
        /// array is cut to the width.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,
                                              ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
                                               
        {
           
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new Byte[41];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new Byte[7];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new Byte[65];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);

            return 0;
        }
    }
}
