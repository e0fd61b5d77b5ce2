/*
 * Keeps an in-memory index of cross-currency contributor quotes and writes changed records back to
 * a fixed-size record file. Incoming records pass through
 * UpdateTPContributorsCrossCurrencyScripInfo, which fills three hashtables in turn: a detail
 * object per spot key built by CreateKey, a composite-symbol-to-FT-code map, and a
 * source-to-short-name map. The load and time-scan methods walk a CLINKLIST and track the smallest
 * and largest last-update times along with a running record counter. Changed records are queued
 * separately by AddInChangeRecordsHash and written only when WriteTPContributorsCrossCurrencyScrip
 * runs, which needs the matching detail to already be in the main hash.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

//  <summary>
//      - CTPContributorsCrossCurrencyScripInfo.cs
//      - All Management of TPContributorsCrossCurrencyScrips,
//        for storing the details in the form of a Recordmap, 
//        Keeps fields in this Hash in sync with the file structure the TPContributorsCrossCurrencyScrips
//  </summary>

namespace NorbeRa
{
    //  <summary>
    //      - Provides implemenation for File Map for TPContributorsCrossCurrencyScripInfo.
    //  </summary>
    public class CTPContributorsCrossCurrencyScripInfo
    {

        //  <summary>
        //      - Hash to store the modified records, waiting to be written to the file
        //  </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        //  <summary>
        //      - Hash to store index numbers, mapped to the TPContributorsCrossCurrencyScrip Information class
        //  </summary>
        private Hashtable m_objTPContributorsCrossCurrencyScripInfoHashTable = new Hashtable();
        //  <summary>
        //      - Hash to store scrip key, for the purpose of validating is a symbol exists in TPContributorsCrossCurrencyScripInfo.
        //  </summary>
        private Hashtable m_objTPContributorCrossCurrencySymbolHash = new Hashtable();
        //  <summary>
        //      - Hash to store source and Associated ShortName
        //  </summary>
        private Hashtable m_objTPContributorsCrossCurrencySourceHash = new Hashtable();

        //  <summary>
        //      - Used in to check and update records in the file
        //  </summary>
        private int m_nRecordNo;
        //  <summary>
        //      - Used in the record filter screen
        //  </summary>
        private int m_nMinTime;
        //  <summary>
        //      - Used in the record filter screen
        //  </summary>
        private int m_nMaxLastUpdatetime;

        /// <summary>
        /// Returns the largest last-update time seen so far; it starts at 0 and only grows, through
        /// AddOrUpdateTPContributorsCrossCurrencyScripInfo or the time-scan method.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }
        /// <summary>
        /// Returns the smallest last-update time; it starts at 0 and is reset to the first record's
        /// time by each load or time-scan pass.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// Builds the lookup key for the main detail hash by joining the three numbers with '|', so
        /// segment 5, type 2 and code 1001 give "5|2|1001". It returns 0 after setting the key.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTPContributorsCrossCurrencyScripKey)
        {
            // Because each part is written in decimal and separated by '|', two different number
            // triples cannot produce the same key.
            f_strTPContributorsCrossCurrencyScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the main detail hash already holds the key and 0 otherwise; callers
        /// compare against 1.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorsCrossCurrencyScripKey)
        {
            if (!m_objTPContributorsCrossCurrencyScripInfoHashTable.ContainsKey(f_strTPContributorsCrossCurrencyScripKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Clears only the key-to-detail hash. The symbol, source and pending-write hashes, the
        /// record counter and both times keep their values.
        /// </summary>
        public short Cleanup()
        {
            m_objTPContributorsCrossCurrencyScripInfoHashTable.Clear();
            return 0;
        }

        //  <summary>
        //      - This method adds or updates the static information for TPContributorsCrossCurrencyScrip.
        //  </summary>
        private short AddOrUpdateTPContributorsCrossCurrencyScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsCrossCurrencyScripKey = "";

            // The time range is widened before the key is built, so a record that fails later
            // still counts toward the minimum and maximum.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }
            // With the minimum starting at 0, times only move it down unless a load has first set
            // it from the first record.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }


            // The key always uses the cross-currency segment and the spot instrument type, so
            // records differ only by FT code here; all sources quoting the same code share one
            // detail object.
            if (-1 == CreateKey((int)CCommonConstants.SegmentCrossCurrency,
                                                    I_InfoField.INSTRUMENT_SPOT,
                                                     f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                                    ref l_strTPContributorsCrossCurrencyScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsCrossCurrencyScripInfo()", "CreateKey() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                return -1;
            }

            CTPContributorsCrossCurrencyScripDetail l_objTPContributorsCrossCurrencyScripDetail;
            // An existing detail is updated in place, and the record counter is passed by
            // reference so the detail can read or change it.
            if (1 == IsKeyExist(l_strTPContributorsCrossCurrencyScripKey))
            {
                l_objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)m_objTPContributorsCrossCurrencyScripInfoHashTable[l_strTPContributorsCrossCurrencyScripKey];
                // A key whose stored value is null is left as it is and the method still returns
                // 0.
                if (null != l_objTPContributorsCrossCurrencyScripDetail)
                {
                    l_objTPContributorsCrossCurrencyScripDetail.UpdateTPContributorsCrossCurrencyScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // New keys get a fresh detail, which is filled before being added to the hash so
                // the hash never holds an empty entry.
                l_objTPContributorsCrossCurrencyScripDetail = new CTPContributorsCrossCurrencyScripDetail();
                if (null != l_objTPContributorsCrossCurrencyScripDetail)
                {
                    l_objTPContributorsCrossCurrencyScripDetail.UpdateTPContributorsCrossCurrencyScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                    m_objTPContributorsCrossCurrencyScripInfoHashTable.Add(l_strTPContributorsCrossCurrencyScripKey,
                                                                l_objTPContributorsCrossCurrencyScripDetail);
                }
            }
            return 0;
        }

        //  <summary>
        //      - Adds or updates the scrip information, the symbol and the source for TPContributorsCrossCurrencyScrip.
        //  </summary>
        public short UpdateTPContributorsCrossCurrencyScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The three steps run in order and stop at the first that returns -1, so a failure in
            // the detail step leaves the symbol and source maps unchanged for that record.
            if (-1 == AddOrUpdateTPContributorsCrossCurrencyScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsCrossCurrencyScripInfo()", "AddOrUpdateTPContributorsCrossCurrencyScripInfo() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                return -1;
            }
            if (-1 == AddorUpdateTPContributorCrossCurrencySymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsCrossCurrencyScripInfo()", "AddorUpdateTPContributorCrossCurrencySymbol() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                return -1;
            }
            if (-1 == AddorUpdateTPContributorCrossCurrencySource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsCrossCurrencyScripInfo()", "AddorUpdateTPContributorCrossCurrencySource() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Maps a trimmed source name to its short name. Only the first short name seen for a
        /// source is kept; later records with the same source but another short name do not replace
        /// it.
        /// </summary>
        private short AddorUpdateTPContributorCrossCurrencySource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strSource = "";
            strSource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);
            string strSourceShortName = "";
            strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);

            // Contains is checked first because Hashtable.Add throws on a duplicate key.
            if (!m_objTPContributorsCrossCurrencySourceHash.Contains(strSource))
            {
                m_objTPContributorsCrossCurrencySourceHash.Add(strSource, strSourceShortName);
            }
            return 0;
        }

        /// <summary>
        /// Appends every known source name to the caller's list without clearing it first; on an
        /// empty map the list is left untouched.
        /// </summary>
        public short GetTPContributorCrossCurrencySourceListInfo(ref ArrayList f_objTPContributorsCrossCurrencySourceArrayList)
        {
            if (m_objTPContributorsCrossCurrencySourceHash.Count > 0)
            {
                f_objTPContributorsCrossCurrencySourceArrayList.AddRange(m_objTPContributorsCrossCurrencySourceHash.Keys);
            }
            return 0;
        }

        /// <summary>
        /// Leaves the caller's short name unchanged when the source is unknown or the map is empty,
        /// and returns 0 in every case, so callers should preset the output.
        /// </summary>
        public short GetTPContributorCrossCurrencySourceShortName(string f_strSource, ref string f_strSourceShortName)
        {
            if (m_objTPContributorsCrossCurrencySourceHash.Count > 0)
            {
                if (m_objTPContributorsCrossCurrencySourceHash.Contains(f_strSource))
                {
                    f_strSourceShortName = m_objTPContributorsCrossCurrencySourceHash[f_strSource].ToString();
                }
            }
            return 0;
        }

        /// <summary>
        /// Maps each trimmed composite symbol to its FT code. The first code seen for a symbol is
        /// kept and later ones are ignored; a null record adds nothing and still returns 0.
        /// </summary>
        private short AddorUpdateTPContributorCrossCurrencySymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strCompositeSymbol = "";

            if (null != f_objTickerPlantTPContributorsFOREXScripInfo)
            {
                l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);

                // Add would throw on a symbol already present, so the existence check must come
                // first.
                if (1 != IsSymbolKeyExist(l_strCompositeSymbol))
                {
                    m_objTPContributorCrossCurrencySymbolHash.Add(l_strCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 when the composite symbol is already in the symbol map, 0 otherwise.
        /// </summary>
        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
            if (!m_objTPContributorCrossCurrencySymbolHash.ContainsKey(f_strSymbolKey))
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Finds the detail for the FT code and lets it fill the caller's record for the given
        /// composite symbol. It returns -1 when the code has no detail or the detail reports -1,
        /// and 0 otherwise.
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol,
                                                       CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsCrossCurrencyScripKey = "";
            CTPContributorsCrossCurrencyScripDetail l_objTPContributorsCrossCurrencyScripDetail = new CTPContributorsCrossCurrencyScripDetail();

            if (-1 == CreateKey((int)CCommonConstants.SegmentCrossCurrency,
                                I_InfoField.INSTRUMENT_SPOT,
                                f_nFTCode,
                                ref l_strTPContributorsCrossCurrencyScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsCrossCurrencyScripInfo()", "CreateKey() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                return -1;
            }


            if (1 == IsKeyExist(l_strTPContributorsCrossCurrencyScripKey))
            {
                l_objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)m_objTPContributorsCrossCurrencyScripInfoHashTable[l_strTPContributorsCrossCurrencyScripKey];
                // A null stored detail falls through to return 0 with the caller's record left
                // unfilled.
                if (null != l_objTPContributorsCrossCurrencyScripDetail)
                {
                    if (-1 == l_objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyScripDetail(
                                f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }

                }
            }
            else
            {
                // An FT code never loaded gives -1 here, unlike the symbol-based lookup further
                // down, which returns 0 for an unknown symbol.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Thin wrapper that passes the caller's list and portfolio on to
        /// GetTPContributorsCrossCurrencyAllInfoLinkList and logs when it returns -1.
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster)
        {
            if (-1 == GetTPContributorsCrossCurrencyAllInfoLinkList(ref f_objLinkListTPContributorsCrossCurrencyScripMaster, f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsCrossCurrencyScripInfo()", "CreateKey() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects the records of every detail whose composite symbol begins with the portfolio's
        /// code symbol and appends them to the caller's list, which is not cleared. Entries come in
        /// hashtable order, which is not fixed.
        /// </summary>
        public short GetTPContributorsCrossCurrencyAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster,
                                                                   CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {

            IDictionaryEnumerator myEnumeratorTPContribuotrs = m_objTPContributorsCrossCurrencyScripInfoHashTable.GetEnumerator();
            CLINKLIST l_objLinkList = new CLINKLIST();

            // Each detail is unpacked into its own temporary list so that its records can be
            // filtered one at a time.
            while (myEnumeratorTPContribuotrs.MoveNext())
            {
                CTPContributorsCrossCurrencyScripDetail l_objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)myEnumeratorTPContribuotrs.Value;
                l_objLinkList = new CLINKLIST();
                l_objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyDetailRecords(l_objLinkList);
                for (int count = 0; count < l_objLinkList.GetNoOfNodes(); count++)
                {
                    CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsCrossCurrencyScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    // Both branches fetch the node at the same index; the first node is not
                    // handled differently.
                    if (count == 0)
                    {
                        l_objTickerPlantTPContributorsCrossCurrencyScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objLinkList.GetNode(count);
                    }
                    else
                    {
                        l_objTickerPlantTPContributorsCrossCurrencyScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objLinkList.GetNode(count);
                    }

                    if (null != l_objTickerPlantTPContributorsCrossCurrencyScripInfo)
                    {
                        // The code symbol is trimmed of trailing nulls so it can be compared with
                        // StartsWith; an empty code symbol matches every composite symbol.
                        string l_strShortSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        string l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantTPContributorsCrossCurrencyScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        // A prefix match is used, so code symbol "ABC" keeps both "ABCXYZ" and
                        // "ABCDEF". The comparison is case-sensitive.
                        if (l_strCompositeSymbol.StartsWith(l_strShortSymbol))
                        {
                            f_objLinkListTPContributorsCrossCurrencyScripMaster.AddNode(l_objTickerPlantTPContributorsCrossCurrencyScripInfo);
                        }
                    }
                }
                // The temporary list is emptied after each detail; matching records have already
                // been added to the caller's list.
                l_objLinkList.DeleteAllNodes();
            }
            return 0;
        }

        /// <summary>
        /// Appends every known composite symbol to the caller's list in hashtable order, without
        /// clearing the list first.
        /// </summary>
        public short GetTPContributorCrossCurrencySymbol(ref ArrayList f_strArrayList)
        {
            f_strArrayList.AddRange(m_objTPContributorCrossCurrencySymbolHash.Keys);
            return 0;
        }

        /// <summary>
        /// Resolves a composite symbol to its FT code through the symbol map, then to its detail
        /// through CreateKey, and asks the detail to fill the caller's record. An unknown symbol or
        /// missing detail returns 0 with nothing filled; only a detail-level failure returns -1.
        /// </summary>
        public short GetTPContributorCrossCurrencyScripInfo(byte[] f_btCompositeSymbol,
                                                      CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            IDictionaryEnumerator myEnumeratorSymbol = m_objTPContributorCrossCurrencySymbolHash.GetEnumerator();
            // Trailing nulls are stripped so the byte array matches the trimmed strings used as
            // symbol-map keys.
            string l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            if (m_objTPContributorCrossCurrencySymbolHash.Contains(l_strCompositeSymbol))
            {
                string l_strTPContributorsCrossCurrencyScripKey = "";

                // The unboxing cast to int works because the map stores m_nFTCode values as boxed
                // ints.
                int l_nFTCode = (int)m_objTPContributorCrossCurrencySymbolHash[l_strCompositeSymbol];

                if (-1 == CreateKey((int)CCommonConstants.SegmentCrossCurrency,
                                    I_InfoField.INSTRUMENT_SPOT,
                                    l_nFTCode,
                                    ref l_strTPContributorsCrossCurrencyScripKey))
                {
                    return -1;
                }

                // The symbol map and the detail hash are filled separately, so a symbol can be
                // present while its detail is not; that case is skipped without an error.
                if (m_objTPContributorsCrossCurrencyScripInfoHashTable.ContainsKey(l_strTPContributorsCrossCurrencyScripKey))
                {
                    CTPContributorsCrossCurrencyScripDetail l_objTPContributorsCrossCurrencyScripDetail = new CTPContributorsCrossCurrencyScripDetail();
                    l_objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)m_objTPContributorsCrossCurrencyScripInfoHashTable[l_strTPContributorsCrossCurrencyScripKey];
                    if (-1 == l_objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyScripDetail(l_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }

        //  <summary>
        //      - This method loads the TPContributorsCrossCurrencyScrip static file info into hashtable.
        //  </summary>
        public short LoadTPContributorsCrossCurrencyScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList,
                                                          CCommonConstants.TransferType f_enumTransferType)
        {
            // Feeds each list record through UpdateTPContributorsCrossCurrencyScripInfo and
            // assigns record numbers by transfer type. It stops and returns -1 at the first record
            // that fails, leaving the records before it already indexed.
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsCrossCurrencyScripsInfo = null;
            // The count is read once before the loop; the list is then walked with first/next
            // calls, so its cursor must not be moved elsewhere during the loop.
            int l_nFileno = f_objTPContributorsScripMasterList.GetNoOfNodes();

            for (int count = 0; count < l_nFileno; count++)
            {
                if (0 == count)
                {
                    l_objTPContributorsCrossCurrencyScripsInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTPContributorsCrossCurrencyScripsInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (null != l_objTPContributorsCrossCurrencyScripsInfo)
                {
                    // The minimum time is reset from the first record before that record is
                    // indexed, so a load starts its minimum from real data rather than from 0. The
                    // maximum is not reset and carries over from earlier loads.
                    if (0 == count)
                    {
                        m_nMinTime = l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nLastUpdateTime;
                    }

                    // For a full transfer the record number is the 1-based list position, which is
                    // the slot used when writing to the file: the third record is 3 and starts at
                    // byte 2 × record size. The shared counter goes up once per record.
                    if (CCommonConstants.TransferType.All == f_enumTransferType)
                    {
                        l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nRecordNo = count + 1;
                        m_nRecordNo++;
                    }
                    else if (CCommonConstants.TransferType.Temp == f_enumTransferType)
                    {
                        // For a temporary transfer every record gets number 0 and the shared
                        // counter is set to -1 before indexing; other transfer types leave both
                        // unchanged.
                        l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nRecordNo = 0;//Indicates not found record
                        m_nRecordNo = -1;
                    }
                    else
                    {
                    }
                    // Indexing happens after the record number is set, so the detail object sees
                    // the number chosen above.
                    if (-1 == UpdateTPContributorsCrossCurrencyScripInfo(l_objTPContributorsCrossCurrencyScripsInfo))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                                        " LoadTPContributorsCrossCurrencyScripMasterFileInfo()", 
                                        " UpdateTPContributorsCrossCurrencyScripInfo() Failed.", 
                                        (int)CCommonConstants.ErrorLogTypeDetail);
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs the same walk and record numbering as the load method but only updates the time
        /// range and the counter; nothing is added to any hash, so it can be used to recompute
        /// times without indexing the records.
        /// </summary>
        public short ModifyTimeParamForDownLoadTPContributorsCrossCurrencyScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList,
                                                          CCommonConstants.TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsCrossCurrencyScripsInfo = null;
            int l_nFileno = f_objTPContributorsScripMasterList.GetNoOfNodes();

            for (int count = 0; count < l_nFileno; count++)
            {
                if (0 == count)
                {
                    l_objTPContributorsCrossCurrencyScripsInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTPContributorsCrossCurrencyScripsInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (null != l_objTPContributorsCrossCurrencyScripsInfo)
                {
                    if (0 == count)
                    {
                        m_nMinTime = l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nLastUpdateTime;
                    }

                    if (CCommonConstants.TransferType.All == f_enumTransferType)
                    {
                        l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nRecordNo = count + 1;
                        m_nRecordNo++;
                    }
                    else if (CCommonConstants.TransferType.Temp == f_enumTransferType)
                    {
                        l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nRecordNo = 0;//Indicates not found record
                        m_nRecordNo = -1;
                    }
                    else
                    {
                    }

                    // The comparisons come after the first-record reset, so the first record can
                    // still raise the maximum. Example: times 50, 30 and 90 end with a minimum of
                    // 30 and a maximum of at least 90.
                    if (l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                }
            }

            return 0;
        }

        //  <summary>
        //      - This method loads all the modified TPContributorsCrossCurrencyScrip static records in to a hash table.
        //  </summary>
        //  <comments>
        //          This hash table has all the records which have been modified
        //  </comments>
        public short AddInChangeRecordsHash(CLINKLIST f_objTPContributorsScripMasterList)
        {
            // Queues records for the next write without touching the main detail hash, so a queued
            // record must already have its detail loaded or the write will fail.
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsCrossCurrencyScripsInfo = null;
            int l_nFileno = f_objTPContributorsScripMasterList.GetNoOfNodes();

            for (int count = 0; count < l_nFileno; count++)
            {
                if (0 == count)
                {
                    l_objTPContributorsCrossCurrencyScripsInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTPContributorsCrossCurrencyScripsInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                // Null nodes are skipped, and the source key is built from the raw byte arrays
                // rather than trimmed strings.
                if (null != l_objTPContributorsCrossCurrencyScripsInfo)
                {
                    string l_strUpdatedKey = "";
                    // Pending writes are keyed by segment, instrument type, code, composite symbol
                    // and source, with the same fixed segment 17 and type 3 as the detail's keys.
                    // Several contributors quoting the same code therefore stay separate.
                    if (-1 == CTPContributorsCrossCurrencyScripDetail.CreateSourceKey(17, 3,
                                                                               l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_nFTCode, l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_btCompositeSymbol,
                                                                               l_objTPContributorsCrossCurrencyScripsInfo.m_objScripDetail.m_btSource,
                                                                               ref l_strUpdatedKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  AddInChangeRecordsHash()", "CreateSourceKey() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                        return -1;
                    }
                    // If the same source key arrives twice before a write, the latest record
                    // replaces the earlier one and is the one kept for writing.
                    m_objUpdatedKeyHashTable[l_strUpdatedKey] = l_objTPContributorsCrossCurrencyScripsInfo;
                }
            }

            return 0;
        }

        //  <summary>
        //      - This method writes all modified TPContributorsCrossCurrencyScrip records to disk, 
        //        which are in the Update hashtable.
        //  </summary>
        public short WriteTPContributorsCrossCurrencyScrip()
        {
            try
            {
                string l_strShmFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TPContributorsCrossCurrencyScripMaster.dat";
                // The records are written through the stream held by the shared file reader
                // object, so that stream must be open and writable before this runs.
                System.IO.FileStream loFileStreamTPContributorsCrossCurrencyScrip = CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency;

                // Each pending entry pairs the source key from AddInChangeRecordsHash with the
                // latest record queued for it.
                IDictionaryEnumerator l_objCurrentHashEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();

                while (l_objCurrentHashEnumerator.MoveNext())
                {
                    // This source key is what the detail uses to report the file slot that belongs
                    // to this contributor's record.
                    string l_strUniqueSymbol = l_objCurrentHashEnumerator.Key.ToString();
                    CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsCrossCurrencyScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    l_objTPContributorsCrossCurrencyScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objCurrentHashEnumerator.Value;
                    int l_nBytesToWrite;
                    int l_recordposition;
                    string l_strTPContributorsCrossCurrencyScripKey = "";

                    // The lookup key here uses the same cross-currency segment and spot values
                    // used when the entry was added, whatever the message header says.
                    if (-1 == CreateKey(
                                        (int)CCommonConstants.SegmentCrossCurrency,
                                        I_InfoField.INSTRUMENT_SPOT,
                                        l_objTPContributorsCrossCurrencyScripInfo.m_objScripDetail.m_nFTCode,
                                        ref l_strTPContributorsCrossCurrencyScripKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  WriteTPContributorsCrossCurrencyScrip()", "CreateKey() Failed.", (int)CCommonConstants.ErrorLogTypeDetail);
                    }
                    else
                    {
                        //Exists in hash
                        if (m_objTPContributorsCrossCurrencyScripInfoHashTable.ContainsKey(l_strTPContributorsCrossCurrencyScripKey))
                        {
                            // The detail is found by FT code alone, and the source key then
                            // selects one record inside it.
                            CTPContributorsCrossCurrencyScripDetail l_objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)m_objTPContributorsCrossCurrencyScripInfoHashTable[l_strTPContributorsCrossCurrencyScripKey];

                            int l_nCrossCurrencyScripRecordNumber = 0;
                            // When the detail cannot give a record number for this source key, the
                            // entry is skipped without a log line and the loop moves on.
                            if (-1 != l_objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyScripDetail(l_strUniqueSymbol, ref l_nCrossCurrencyScripRecordNumber))
                            {
                                // The slot reported by the detail replaces the record's own
                                // number, so a record queued with number 0 from a temporary
                                // transfer still goes to its indexed position.
                                if (l_objTPContributorsCrossCurrencyScripInfo.m_objScripDetail.m_nRecordNo != l_nCrossCurrencyScripRecordNumber)
                                {
                                    l_objTPContributorsCrossCurrencyScripInfo.m_objScripDetail.m_nRecordNo = l_nCrossCurrencyScripRecordNumber;
                                }

                                tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsCrossCurrencyScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                                ConvertClassToStructInfo(l_objTPContributorsCrossCurrencyScripInfo, ref l_stInfoFeedTPContributorsCrossCurrencyScripInfo);

                                // The marshalled size of the struct is the record length in the
                                // file, and every record is assumed to take exactly this many
                                // bytes.
                                int l_nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(l_stInfoFeedTPContributorsCrossCurrencyScripInfo);

                                IntPtr ptrStruct;
                                byte[] byteBuf = new byte[l_nStructSize];
                                // The struct is copied to unmanaged memory and back into a byte
                                // array to get its packed layout; the memory is freed before the
                                // bytes are used.
                                ptrStruct = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(byteBuf.Length);
                                System.Runtime.InteropServices.Marshal.StructureToPtr(l_stInfoFeedTPContributorsCrossCurrencyScripInfo, ptrStruct, true);
                                System.Runtime.InteropServices.Marshal.Copy(ptrStruct, byteBuf, 0, byteBuf.Length);
                                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrStruct);

                                l_nBytesToWrite = l_nStructSize;
                                // Record numbers are 1-based: record 3 with a 200-byte struct
                                // starts at offset (3 − 1) × 200 = 400.
                                l_recordposition = (l_objTPContributorsCrossCurrencyScripInfo.m_objScripDetail.m_nRecordNo - 1) * l_nBytesToWrite;

                                loFileStreamTPContributorsCrossCurrencyScrip.Seek(l_recordposition, System.IO.SeekOrigin.Begin);
                                loFileStreamTPContributorsCrossCurrencyScrip.Write(byteBuf, 0, l_nBytesToWrite);
                            }
                        }
                        else
                        {
                            // A pending key whose FT code has no detail stops the whole write and
                            // returns -1. The pending hash is not cleared, so entries already
                            // written stay queued and are written again on the next call.
                            CErrorLog.WriteLog("TPContributorsScripInfo.cs", "  WriteTPContributorsCrossCurrencyScrip()", "Key does not exist in Hash", (int)CCommonConstants.ErrorLogTypeDetail);
                            return -1;
                        }
                    }
                }

                // The queue is cleared only after every entry is handled, so an exception or an
                // early return keeps all pending records for a retry.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                // Any exception, such as a failed seek or write or a short byte array during
                // conversion, is turned into -1 with nothing logged.
                return -1;
            }
        }

        //  <summary>
        //      - This method loads static TPContributorsCrossCurrencyScrip information into a link list provided.
        //  </summary>
        public short GetTPContributorsCrossCurrencyScripInfo(CLINKLIST f_objLinkListTPContributorscrosscurrencyScripMaster)
        {
            // Fills the caller's list with every record from every detail; the list is emptied
            // first, unlike the filtered and symbol list methods.
            CTPContributorsCrossCurrencyScripDetail l_objTPContributorsCrossCurrencyScripDetailHashForUI;
            IDictionaryEnumerator l_myHashEnumerator = m_objTPContributorsCrossCurrencyScripInfoHashTable.GetEnumerator();

            f_objLinkListTPContributorscrosscurrencyScripMaster.DeleteAllNodes();

            // Records come out grouped by detail, in hashtable order, which does not follow FT
            // code or record number.
            while (l_myHashEnumerator.MoveNext())
            {
                l_objTPContributorsCrossCurrencyScripDetailHashForUI = (CTPContributorsCrossCurrencyScripDetail)l_myHashEnumerator.Value;
                l_objTPContributorsCrossCurrencyScripDetailHashForUI.GetTPContributorsCrossCurrencyDetailRecords(f_objLinkListTPContributorscrosscurrencyScripMaster);
            }
            return 0;
        }

        //  <summary>
        //      - Converts CTickerPlantTPContributorsFOREXScripInfo class to tagInfoFeedTPContributorsFOREXScripInfo struct.
        //  </summary>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,
                                                   ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            //InfoFeedMsgHeader
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Header fields are copied from the record's own message header as they are, so the
            // bytes written keep whatever segment and type the record arrived with.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Each byte field is newly allocated at a fixed length and filled with BlockCopy of
            // exactly that many bytes. A source array shorter than the length makes BlockCopy
            // throw, which the write method's catch turns into -1.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            //ScripDetail
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
            // These lengths set how many bytes of each text field are written: composite symbol
            // 41, exchange symbol 21, source 21, source short name 7, short symbol 11, unique
            // symbol 26, description 65.
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte[41];
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte[21];
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte[7];
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte[11];
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte[26];
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte[65];

            // Only the first bytes of each source array up to the fixed length are copied; any
            // extra bytes in a longer source array are dropped.
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);

            // Always returns 0; the write method does not check the result.
            return 0;
        }

    }//CTPContributorsCrossCurrencyScripInfo

}//namespace
