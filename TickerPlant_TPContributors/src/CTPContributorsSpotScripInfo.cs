/*
 * Keeps an in-memory cache of contributor spot (FOREX) scrip records, indexes it by composite
 * symbol and by source, and writes changed records back into a file of fixed-size records. Loads
 * pass each record through UpdateTPContributorsSpotScripInfo, which files it under a key built
 * from its FTCode, maps its symbol to that FTCode, and notes its source and short name. Reads go
 * by FTCode, by symbol through the symbol map, or by scanning every cached detail. Changes are
 * staged with AddInChangeRecordsHash and flushed by WriteTPContributorsSpotScrip, which asks the
 * cache for each record's stored number to find its slot in the file, so the instrument must be
 * cached before its change is written. Both the load methods and the cache update change the
 * shared record counter and the min/max update times.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Apart from the two Is...Exist checks, which return 1 or 0, and the two time getters, methods
    /// return 0 on success and -1 on failure and log through CErrorLog. Several lookups that find
    /// nothing still return 0 and leave their output unchanged, so a 0 does not mean a value was
    /// found.
    /// </summary>
    public class CTPContributorsSpotScripInfo
    {
        #region "CLASS MEMBERS"

        /// <summary>
        /// Holds pending changes staged by AddInChangeRecordsHash, keyed by the source key from
        /// CTPContributorsSpotScripDetail.CreateSourceKey. WriteTPContributorsSpotScrip writes them
        /// and then clears the hash.
        /// </summary>
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Maps a source name, with trailing nulls removed, to its short name. The first short name
        /// seen for a source is kept and later ones are ignored.
        /// </summary>
        Hashtable m_objTPContributorsSpotSourceHash = new Hashtable();
        /// <summary>
        /// The main cache maps a key from CreateKey(17, 1, FTCode), such as "17|1|2500", to the
        /// CTPContributorsSpotScripDetail that holds the records for that instrument.
        /// </summary>
        Hashtable m_objTPContributorsSpotScripInfoHashTable = new Hashtable();
        /// <summary>
        /// Maps a composite symbol, with trailing nulls removed, to the FTCode of the first record
        /// that carried it, so a symbol can be turned back into a main-cache key.
        /// </summary>
        Hashtable m_objTPContributorSpotSymbolHashTable = new Hashtable();

        /// <summary>
        /// Running record counter that is passed by reference into every detail update. It is reset
        /// to 0 for DownloadAll, set to -1 for InitDownLoadRequest, and otherwise carried over
        /// between loads.
        /// </summary>
        int m_nRecordNo;
        /// <summary>
        /// Lowest last-update time seen. It starts at 0, is reset to the first record's time at the
        /// start of each load, and only falls after that.
        /// </summary>
        int m_nMinTime;
        /// <summary>
        /// Highest last-update time seen. It starts at 0 and only rises, because neither Cleanup
        /// nor the load methods reset it.
        /// </summary>
        int m_nMaxLastUpdatetime;
        #endregion
        #region "GENERAL METHOD"

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// If no load has run, this stays 0 unless a negative time arrives, because
        /// AddOrUpdateTPContributorsSpotScripInfo only lowers it.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// Empties all four hashes but keeps the record counter and both update times, so a reload
        /// after Cleanup starts from the old maximum time. Returns 0.
        /// </summary>
        public Int16 Cleanup()
        {
            m_objUpdatedKeyHashTable.Clear();
            m_objTPContributorSpotSymbolHashTable.Clear();
            m_objTPContributorsSpotScripInfoHashTable.Clear();
            m_objTPContributorsSpotSourceHash.Clear();

            return 0;
        }
        #endregion

        /// <summary>
        /// Joins the three numbers with '|', so 17, 1 and 2500 give "17|1|2500". Returns 0.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref String f_strTPContributorsSpotScripKey)
        {
            f_strTPContributorsSpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the main cache already has the key and 0 otherwise.
        /// </summary>
        private Int16 IsKeyExist(String f_strTPContributorsSpotScripKey)
        {
            if (!(m_objTPContributorsSpotScripInfoHashTable.ContainsKey(f_strTPContributorsSpotScripKey))) return 0;
            return 1;
        }

        /// <summary>
        /// Folds one record into the main cache. A known key updates its existing detail, while a
        /// new key gets a fresh detail that is updated before it is added, so this path never adds
        /// a detail that has seen no record. Both paths hand the shared record counter to the
        /// detail by reference, and the detail may change it.
        /// </summary>
        private Int16 AddOrUpdateTPContributorsSpotScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            String l_strTPContributorsSpotScripKey = "";

            // The max and min times are adjusted from the record's last-update time before the key
            // is built, so they move even when the record ends up not stored.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;

            // Segment 17 and instrument type 1 are fixed here, so the key depends only on FTCode.
            // WriteTPContributorsSpotScrip instead reads those two values from the record header
            // when it rebuilds this key.
            if (-1 == CreateKey(17, 1, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref l_strTPContributorsSpotScripKey))
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsSpotScripInfo()","CreateKey() Failed.", (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }

            if (1 == IsKeyExist(l_strTPContributorsSpotScripKey))
            {
                CTPContributorsSpotScripDetail l_objTPContributorsSpotScripDetail =
                    (CTPContributorsSpotScripDetail)m_objTPContributorsSpotScripInfoHashTable[l_strTPContributorsSpotScripKey];
                // A null entry under an existing key is skipped, so the record is not stored and
                // the method still returns 0.
                if (l_objTPContributorsSpotScripDetail != null)
                {
                    l_objTPContributorsSpotScripDetail.UpdateTPContributorsSpotScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                CTPContributorsSpotScripDetail l_objTPContributorsSpotScripDetail = new CTPContributorsSpotScripDetail();
                if (l_objTPContributorsSpotScripDetail != null)
                {
                    l_objTPContributorsSpotScripDetail.UpdateTPContributorsSpotScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                    m_objTPContributorsSpotScripInfoHashTable.Add(l_strTPContributorsSpotScripKey, l_objTPContributorsSpotScripDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Both names come from fixed byte arrays with trailing nulls stripped. The presence check
        /// and Add use only the source name, so a different short name for a known source is
        /// dropped.
        /// </summary>
        private Int16 AddorUpdateTPContributorSpotSource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            String l_strSource = "";
            l_strSource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);
            String l_strSourceShortName = "";
            l_strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);
            if (!(m_objTPContributorsSpotSourceHash.Contains(l_strSource)))
            {
                m_objTPContributorsSpotSourceHash.Add(l_strSource, l_strSourceShortName);
            }
            return 0;
        }

        /// <summary>
        /// Appends every known source name to the caller's list without clearing it first. The
        /// order follows the Hashtable and is not sorted.
        /// </summary>
        public Int16 GetTPContributorSpotSourceListInfo(ref ArrayList f_objTPContributorsSpotSourceArrayList)
        {
            if (m_objTPContributorsSpotSourceHash.Count > 0)
            {
                // Only the source names are added, not their short names;
                // GetTPContributorSpotSourceShortName returns those.
                f_objTPContributorsSpotSourceArrayList.AddRange(m_objTPContributorsSpotSourceHash.Keys);
            }

            return 0;
        }

        /// <summary>
        /// Sets the short name only when the source is known. Otherwise the ref argument keeps
        /// whatever the caller passed in, and the method returns 0 in both cases.
        /// </summary>
        public Int16 GetTPContributorSpotSourceShortName(String f_strSource, ref String f_strSourceShortName)
        {
            if (m_objTPContributorsSpotSourceHash.Count > 0 && m_objTPContributorsSpotSourceHash.Contains(f_strSource))
            {
                f_strSourceShortName = m_objTPContributorsSpotSourceHash[f_strSource].ToString();
            }

            return 0;
        }

        /// <summary>
        /// Maps the record's composite symbol to its FTCode only when the symbol is new, so if two
        /// FTCodes share a symbol, the first one loaded wins.
        /// </summary>
        private Int16 AddorUpdateTPContributorSymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {

            String l_strSymbolKey = "";
            if (f_objTickerPlantTPContributorsFOREXScripInfo != null)
            {
                l_strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                if (1 != IsSymbolKeyExist(l_strSymbolKey))
                {
                    m_objTPContributorSpotSymbolHashTable.Add(l_strSymbolKey, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
                }
            }
            return 0;
        }

        public Int16 IsSymbolKeyExist(String f_strSymbolKey)
        {
            if (!(m_objTPContributorSpotSymbolHashTable.ContainsKey(f_strSymbolKey))) return 0;
            return 1;
        }

        /// <summary>
        /// Runs the three index updates in a fixed order: main cache, then symbol map, then source
        /// map. A -1 from any step is logged and returned at once, so the later maps are not
        /// updated for that record.
        /// </summary>
        public Int16 UpdateTPContributorsSpotScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            if (-1 == AddOrUpdateTPContributorsSpotScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " UpdateTPContributorsSpotScripInfo()","AddOrUpdateTPContributorsSpotScripInfo() Failed.", (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }

            if (-1 == AddorUpdateTPContributorSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " UpdateTPContributorsSpotScripInfo()","AddorUpdateTPContributorSymbol() Failed.", (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }

            if (-1 == AddorUpdateTPContributorSpotSource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " UpdateTPContributorsSpotScripInfo()","AddorUpdateTPContributorSpotSource() Failed.", (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads one record by FTCode into the caller's object, which the cached detail fills using
        /// f_btCompositeSymbol. A -1 from the detail is returned as -1, while a null cache entry
        /// returns 0 and leaves the output untouched.
        /// </summary>
        public Int16 GetTPContributorsSpotScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            String l_strTPContributorsSpotScripKey = "";
            CTPContributorsSpotScripDetail l_objTPContributorsSpotScripDetail = new CTPContributorsSpotScripDetail();
            
            if (-1 == CreateKey(17, 1, f_nFTCode, ref l_strTPContributorsSpotScripKey))
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " GetTPContributorsSpotScripInfo()","CreateKey() Failed.", (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }

            if (1 == IsKeyExist(l_strTPContributorsSpotScripKey))
            {
                l_objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)m_objTPContributorsSpotScripInfoHashTable[(l_strTPContributorsSpotScripKey)];             
                if (l_objTPContributorsSpotScripDetail != null && -1 == l_objTPContributorsSpotScripDetail.GetTPContributorsSpotScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                {
                    return -1;
                }
            }
            else
            {
                // An FTCode that is not in the cache returns -1 without a log entry and leaves the
                // caller's object as passed in.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Appends to the caller's list every cached record whose composite symbol begins with the
        /// portfolio's code symbol, delegating the work to GetTPContributorsSpotAllInfoLinkList.
        /// </summary>
        public Int16 GetTPContributorsSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {

            if (-1 == GetTPContributorsSpotAllInfoLinkList(ref f_objLinkListTPContributorsSpotScripMaster, f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " GetTPContributorsSpotScripInfo()","CreateKey() Failed.", (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// For each cached detail, copies its records into a fresh temporary list, keeps those
        /// whose composite symbol starts with the portfolio code, and appends them to the caller's
        /// list, which is not cleared first. For example, code "EUR" keeps "EURUSD" and "EURJPY"
        /// but drops "USDEUR". An empty portfolio code matches every record, because any string
        /// starts with the empty string. Returns 0.
        /// </summary>
        public Int16 GetTPContributorsSpotAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            IDictionaryEnumerator l_objTPContributorScripHashEnumerator = m_objTPContributorsSpotScripInfoHashTable.GetEnumerator();
            CLINKLIST l_objLinkListTickerPlantTPContributorsFOREXScripInfo = new CLINKLIST();
            CTPContributorsSpotScripDetail l_objTPContributorSpotScripDetail;

            while (l_objTPContributorScripHashEnumerator.MoveNext())
            {
                CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
                l_objTPContributorSpotScripDetail = (CTPContributorsSpotScripDetail)l_objTPContributorScripHashEnumerator.Value;
                l_objLinkListTickerPlantTPContributorsFOREXScripInfo = new CLINKLIST();
                // The detail appends its records into the list it is given, which is why each
                // detail gets a new temporary list.
                l_objTPContributorSpotScripDetail.GetTPContributorsSpotDetailRecords(l_objLinkListTickerPlantTPContributorsFOREXScripInfo);
                for (int l_nIndexTPContributorsSpotScripMaster = 0; l_nIndexTPContributorsSpotScripMaster < l_objLinkListTickerPlantTPContributorsFOREXScripInfo.GetNoOfNodes(); l_nIndexTPContributorsSpotScripMaster++)
                {
                    l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    if (l_nIndexTPContributorsSpotScripMaster == 0)
                       l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)(l_objLinkListTickerPlantTPContributorsFOREXScripInfo.GetNode(l_nIndexTPContributorsSpotScripMaster));
                   else
                       l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)(l_objLinkListTickerPlantTPContributorsFOREXScripInfo.GetNode(l_nIndexTPContributorsSpotScripMaster));

                    if (l_objTickerPlantTPContributorsFOREXScripInfo != null)
                    {
                        // Trailing nulls are stripped from both strings so padding in the fixed
                        // arrays does not block a match. The test is the culture-sensitive
                        // String.StartsWith.
                        String l_strPortFolioCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        String l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        if (l_strCompositeSymbol.StartsWith(l_strPortFolioCode))
                        {
                            f_objLinkListTPContributorsSpotScripMaster.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
                        }
                    }

                }
                // Clears the temporary list once its matching records have been added to the
                // caller's list.
                l_objLinkListTickerPlantTPContributorsFOREXScripInfo.DeleteAllNodes();
            }
            return 0;
        }
        /// <summary>
        /// Appends every known composite symbol to the caller's list without clearing it.
        /// </summary>
        public Int16 GetTPContributorSpotSymbol(ref ArrayList f_strArrayList)
        {
            f_strArrayList.AddRange(m_objTPContributorSpotSymbolHashTable.Keys);
            return 0;
        }

        /// <summary>
        /// Looks up a record by composite symbol: the symbol map gives the FTCode, the FTCode
        /// rebuilds the main-cache key, and the detail fills the caller's object. Unlike the FTCode
        /// overload, an unknown symbol or a missing cache entry returns 0 with the output
        /// untouched; only a -1 from the detail is returned as -1.
        /// </summary>
        public Int16 GetTPContributorSpotScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            IDictionaryEnumerator l_objTPContributorSpotScripHashEnumerator = m_objTPContributorSpotSymbolHashTable.GetEnumerator();
            // Trailing nulls are stripped so the lookup matches the keys stored by
            // AddorUpdateTPContributorSymbol.
            String l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            String l_strTPContributorsSpotScripKey = "";


            if (m_objTPContributorSpotSymbolHashTable.Contains(l_strCompositeSymbol))
            {
                // The unboxed value is the FTCode stored when this symbol was first seen.
                int l_nInstrumentId = (int)m_objTPContributorSpotSymbolHashTable[l_strCompositeSymbol];
                
                if (-1 == CreateKey(17, 1,
                    l_nInstrumentId, ref l_strTPContributorsSpotScripKey))
                {
                    return -1;
                }

                if (m_objTPContributorsSpotScripInfoHashTable.ContainsKey(l_strTPContributorsSpotScripKey))
                {
                    CTPContributorsSpotScripDetail l_objTPContributorsSpotScripDetail = new CTPContributorsSpotScripDetail();
                    l_objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)m_objTPContributorsSpotScripInfoHashTable[l_strTPContributorsSpotScripKey];
                    if (-1 == l_objTPContributorsSpotScripDetail.GetTPContributorsSpotScripDetail(l_nInstrumentId, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Loads a list of records into the cache. The transfer type decides the numbering:
        /// DownloadAll renumbers from 1 by list position, InitDownLoadRequest sets each record's
        /// number to 0 and the counter to -1, and any other type keeps the numbers the records
        /// already carry.
        /// </summary>
        public Int16 LoadTPContributorSpotScripMasterFileInfo(CLINKLIST f_objTPContributorScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsScrip = null;

            int l_nNoOfNodes = f_objTPContributorScripMasterList.GetNoOfNodes();
            if (f_enumTransferType == TransferType.DownloadAll)
            {
                // A full download restarts the shared counter before the records are renumbered.
                m_nRecordNo = 0;
            }

            for (int l_nIndexTPContributorsScripMaster = 0; l_nIndexTPContributorsScripMaster < l_nNoOfNodes; l_nIndexTPContributorsScripMaster++)
            {

                // The list is read through its own cursor, GetFirstNode for index 0 and
                // GetNextNode after that, with the node count taken above bounding the walk.
                if (l_nIndexTPContributorsScripMaster == 0)
                    l_objTPContributorsScrip = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorScripMasterList.GetFirstNode();
                else
                    l_objTPContributorsScrip = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorScripMasterList.GetNextNode();

                if (l_objTPContributorsScrip != null)
                {
                    // The minimum restarts from the first node's time, and
                    // AddOrUpdateTPContributorsSpotScripInfo lowers it as the rest arrive. If the
                    // first node is null, the old minimum is kept.
                    if (l_nIndexTPContributorsScripMaster == 0)
                       m_nMinTime = l_objTPContributorsScrip.m_objScripDetail.m_nLastUpdateTime;

                    if (f_enumTransferType == TransferType.DownloadAll)
                    {
                        // Numbers are 1-based list positions, and null nodes still use up a
                        // position, so three records get 1, 2 and 3. The counter is incremented
                        // before the record reaches the detail update, so the first record sees a
                        // counter of 1.
                        l_objTPContributorsScrip.m_objScripDetail.m_nRecordNo = l_nIndexTPContributorsScripMaster + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.InitDownLoadRequest)
                    {
                        l_objTPContributorsScrip.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    else
                    {
                    }

                    // The first failure stops the load with a FATAL log entry; records before it
                    // stay cached.
                    if (-1 == UpdateTPContributorsSpotScripInfo(l_objTPContributorsScrip))
                    {
                        CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", " LoadTPContributorSpotScripMasterFileInfo()", " UpdateTPContributorsSpotScripInfo() Failed.", (Int16)(ERRORLEVEL.FATAL));
                        return -1;
                    }
                }
            }
            return 0;
        }





        /// <summary>
        /// Walks and numbers the list the same way as LoadTPContributorSpotScripMasterFileInfo but
        /// leaves the cache and the symbol and source maps alone. It only stamps record numbers on
        /// the list's records and moves the counter and the min/max update times. Returns 0.
        /// </summary>
        public Int16 ModifyTimeParamForDownLoadTPContributorsSpotScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsScrip = null;

            int l_nNoOfNodes = f_objTPContributorsScripMasterList.GetNoOfNodes();
            if (f_enumTransferType == TransferType.DownloadAll)
            {
                m_nRecordNo = 0;
            }

            for (int l_nIndexTPContributorsScripMaster = 0; l_nIndexTPContributorsScripMaster < l_nNoOfNodes; l_nIndexTPContributorsScripMaster++)
            {

                if (l_nIndexTPContributorsScripMaster == 0)
                    l_objTPContributorsScrip = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                else
                    l_objTPContributorsScrip = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();

                if (l_objTPContributorsScrip != null)
                {
                    if (l_nIndexTPContributorsScripMaster == 0)
                       m_nMinTime = l_objTPContributorsScrip.m_objScripDetail.m_nLastUpdateTime;

                    if (f_enumTransferType == TransferType.DownloadAll)
                    {
                        l_objTPContributorsScrip.m_objScripDetail.m_nRecordNo = l_nIndexTPContributorsScripMaster + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.InitDownLoadRequest)
                    {
                        l_objTPContributorsScrip.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    else
                    {
                    }
                    // Because the cache update is skipped here, the min/max times are adjusted
                    // directly, after the minimum was reset from the first node.
                    if (l_objTPContributorsScrip.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                        m_nMaxLastUpdatetime = l_objTPContributorsScrip.m_objScripDetail.m_nLastUpdateTime;

                    if (l_objTPContributorsScrip.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                        m_nMinTime = l_objTPContributorsScrip.m_objScripDetail.m_nLastUpdateTime;
                }
            }
            return 0;
        }

        /// <summary>
        /// Stages each non-null record of the list as a pending change under its source key, for a
        /// later WriteTPContributorsSpotScrip to write. The key is built from the header's segment
        /// and instrument type plus FTCode, composite symbol and source, so records that differ in
        /// any of these are staged separately. A key failure returns -1 at once, and records staged
        /// before it stay pending.
        /// </summary>
        public Int16 AddInChangeRecordsHash(CLINKLIST f_objTPContributorsSpotScripMasterList)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsSpotScripMaster = null;

            int l_nNoOfNodes = f_objTPContributorsSpotScripMasterList.GetNoOfNodes();

            for (int l_nIndexTPContributorsSpotScripMaster = 0; l_nIndexTPContributorsSpotScripMaster < l_nNoOfNodes; l_nIndexTPContributorsSpotScripMaster++)
            {

                if (l_nIndexTPContributorsSpotScripMaster == 0)
                    l_objTPContributorsSpotScripMaster = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsSpotScripMasterList.GetFirstNode();
                else
                    l_objTPContributorsSpotScripMaster = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsSpotScripMasterList.GetNextNode();

                if (l_objTPContributorsSpotScripMaster != null)
                {
                    string l_strScripKey = "";
                    if (-1 == CTPContributorsSpotScripDetail.CreateSourceKey(l_objTPContributorsSpotScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                        l_objTPContributorsSpotScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                        l_objTPContributorsSpotScripMaster.m_objScripDetail.m_nFTCode,
                                                        l_objTPContributorsSpotScripMaster.m_objScripDetail.m_btCompositeSymbol,
                                                        l_objTPContributorsSpotScripMaster.m_objScripDetail.m_btSource, ref l_strScripKey))
                    {
                        CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", "  AddInChangeRecordsHash()","CreateKey() Failed.", (Int16)(ERRORLEVEL.FATAL));
                        return -1;
                    }

                    // When the same source key appears more than once before a write, the latest
                    // record replaces the earlier one until WriteTPContributorsSpotScrip clears
                    // the hash.
                    if (!m_objUpdatedKeyHashTable.Contains(l_strScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(l_strScripKey, l_objTPContributorsSpotScripMaster);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[l_strScripKey] = l_objTPContributorsSpotScripMaster;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes each pending change over its fixed-size slot in the spot scrip file whose stream
        /// the CGetTPContributorsSpotScripFromFile singleton holds. The slot comes from the record
        /// number the cached detail reports for the source key, not from the number the change
        /// arrived with. Returns -1 only when an exception is caught.
        /// </summary>
        public Int16 WriteTPContributorsSpotScrip()
        {
            try
            {
                FileStream l_objFileStream = CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot;

                IDictionaryEnumerator l_objHashEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
                while (l_objHashEnumerator.MoveNext())
                {
                    String l_strTPContributorsSpotScripKey = l_objHashEnumerator.Key.ToString();
                    CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objHashEnumerator.Value;

                    String l_strTPContributorsSpotScripInfoKey = "";
                    // This key takes segment and instrument type from the header, while cache keys
                    // are built with 17 and 1, so a change is found only when its header carries
                    // those two values.
                    if (-1 == CreateKey(l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, 
                        l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, 
                        l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, 
                        ref l_strTPContributorsSpotScripInfoKey))
                    {
                        CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", "  WriteTPContributorsSpotScrip()", "CreateKey() Failed.", (Int16)(ERRORLEVEL.MINOR));
                        continue;
                    }

                    if (m_objTPContributorsSpotScripInfoHashTable.ContainsKey(l_strTPContributorsSpotScripInfoKey))
                    {

                        CTPContributorsSpotScripDetail l_objTPContributorsScripInfo = (CTPContributorsSpotScripDetail) m_objTPContributorsSpotScripInfoHashTable[l_strTPContributorsSpotScripInfoKey];
                        int l_nRecordNo = 0;
                        // If the detail reports -1 for this source key, the change is skipped
                        // without a log entry and is still cleared along with the rest.
                        if (-1 != l_objTPContributorsScripInfo.GetTPContributorsSpotScripDetail(l_strTPContributorsSpotScripKey, ref l_nRecordNo))
                        {

                            if (l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo != l_nRecordNo)
                            {
                                // The stored number replaces the one on the staged object, and the
                                // staged object keeps the new value.
                                l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_nRecordNo;
                            }

                            tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                            ConvertClassToStructInfo(l_objTickerPlantTPContributorsFOREXScripInfo, ref l_stInfoFeedTPContributorsFOREXScripInfo);

                            // The marshalled struct's size serves both as the buffer length and as
                            // the record stride in the file.
                            int l_nScripInfoStructSize = Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo);
                            IntPtr l_PtrScripInfoBuffer;
                            byte[] l_btScripInfoBuffer = new byte[l_nScripInfoStructSize];
                            // The struct is marshalled into unmanaged memory and copied back into
                            // a managed byte array, which gives its flat byte layout for the file.
                            l_PtrScripInfoBuffer = Marshal.AllocCoTaskMem(l_btScripInfoBuffer.Length);
                            Marshal.StructureToPtr(l_stInfoFeedTPContributorsFOREXScripInfo, l_PtrScripInfoBuffer, true);
                            Marshal.Copy(l_PtrScripInfoBuffer, l_btScripInfoBuffer, 0, l_btScripInfoBuffer.Length);
                            Marshal.FreeCoTaskMem(l_PtrScripInfoBuffer);
                            // Slot n starts at byte (n - 1) * size, so with a 200-byte struct,
                            // record 5 is written at offset 800. A record number of 0 gives a
                            // negative offset, which FileStream.Seek rejects with an IOException
                            // that ends the whole write in the catch.
                            l_objFileStream.Seek((l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo - 1) * l_nScripInfoStructSize, SeekOrigin.Begin);

                            // Exactly one struct's bytes are written over the slot. Each record
                            // seeks first, so the order of the Hashtable enumeration does not
                            // affect where records land.
                            l_objFileStream.Write(l_btScripInfoBuffer, 0,  l_nScripInfoStructSize);

                        }
                        
                    }
                    else
                    {
                        // A changed record whose instrument is no longer cached is skipped. Records
                        // later in the enumeration are still written.
                        CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", "  WriteTPContributorsSpotScrip()", "Key does not exist in Hash", (Int16)(ERRORLEVEL.ERROR));
                        continue;
                    }
                } // while Loop End
                // The stream is closed and the pending changes are cleared only when every entry
                // is handled. On an exception the stream stays open and the hash keeps its entries.
                l_objFileStream.Close();
                m_objUpdatedKeyHashTable.Clear();
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(@"TPContributorsScripInfo.cs", "  WriteTPContributorsSpotScrip()", exc.Message, (Int16)(ERRORLEVEL.ERROR));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Clears the caller's list and refills it with the records of every cached detail, in
        /// Hashtable order and with no portfolio filter.
        /// </summary>
        public Int16 GetTPContributorsSpotScripInfo(CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            CTPContributorsSpotScripDetail l_objTPContributorsSpotScripDetail;
            IDictionaryEnumerator l_objTPContributorScripHashEnumerator = m_objTPContributorsSpotScripInfoHashTable.GetEnumerator();

            f_objLinkListTPContributorsSpotScripMaster.DeleteAllNodes();

            while (l_objTPContributorScripHashEnumerator.MoveNext())
            {
                l_objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)l_objTPContributorScripHashEnumerator.Value;
                l_objTPContributorsSpotScripDetail.GetTPContributorsSpotDetailRecords(f_objLinkListTPContributorsSpotScripMaster);
            }

            return 0;
        }
        
       /// <summary>
       /// Copies the header and scrip detail fields into the struct that is written to file, giving
       /// each text field a newly allocated array of fixed length: 12 for the version, 41 composite
       /// symbol, 21 exchange symbol, 21 source, 7 short name, 11 short symbol, 26 unique symbol,
       /// 65 description. Buffer.BlockCopy throws if a source array is shorter than its length, and
       /// that exception reaches WriteTPContributorsSpotScrip's catch. m_nRecordNo is not copied
       /// here; it only sets the file offset.
       /// </summary>
       private Int16 ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12] ;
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
