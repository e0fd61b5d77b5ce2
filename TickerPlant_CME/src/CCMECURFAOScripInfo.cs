/*
 * Loads fixed-size binary contract records from a master file into a linked list, then indexes the
 * records flagged for real-time processing in four hashtables. The tables map a contract-code key
 * to a per-code CCMECURFAOScripDetail, a composite portfolio key to the exchange symbols filed
 * under it, a symbol to its contract code, and an upper-cased display-symbol tail to its symbol.
 * The query methods resolve a typed name to a symbol, gather the codes whose symbols start with
 * it, and pull each filed record back through the detail object. They then filter those records by
 * session, instrument, option type, expiry and strike. Changed records are queued with
 * AddInChangeRecordsHash and written into their slots of the master stream by WriteCMECURFAOScrip.
 * The expected order is GetCMECURFAOScripMasterFileInfo, then LoadCMECURFAOScripMasterFileInfo,
 * then the queries; Cleanup empties the tables.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// All index tables and counters are instance state, so the queries see only what earlier load
    /// calls on the same instance have added.
    /// </summary>
    public class CCMECURFAOScripInfo
    {
        /// <summary>
        /// Running record counter, passed by reference into every detail update. A FULL load resets
        /// it to 0 and counts each flagged record, and an INCREMENTAL load sets it to -1.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Smallest last-update time tracked. Each load resets it to the first node's time, and
        /// AddOrUpdateCMECURFAOScrip and ModifyTimeParameterForCMECURFAOScripMasterFileInfo then
        /// lower it.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Largest last-update time seen. It starts at 0, is only ever raised, and neither Cleanup
        /// nor a new load resets it.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        /// <summary>
        /// Maps the contract-code key from CreateKey, such as 49|1|1234, to the
        /// CCMECURFAOScripDetail that holds the records of that code.
        /// </summary>
        private Hashtable m_objCMECURFAOScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps trimmed symbol text to its contract code. The first record seen for a symbol fixes
        /// the code, and later records for that symbol are ignored.
        /// </summary>
        private Hashtable m_objCMECURFAOSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key from CreatePortfolioKey to an inner Hashtable. The inner table maps
        /// each trimmed exchange symbol to the record's raw exchange-symbol bytes, which the
        /// queries hand back to the detail object to fetch records.
        /// </summary>
        private Hashtable m_objCMECURFAOFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps an upper-cased display-symbol tail, cut as in AddOrUpdateCMECURFAOSymbolAndFTCode,
        /// to the symbol it belongs to, so that a typed name can be resolved to a symbol.
        /// </summary>
        private Hashtable m_objCMECURFAOExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Holds records queued by AddInChangeRecordsHash, keyed by
        /// CCMECURFAOScripDetail.CreateKey, until WriteCMECURFAOScrip writes them. It is cleared
        /// only after a write loop completes.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
       
        

        /// <summary>
        /// Empties all five tables so that a following load starts from nothing. The record counter
        /// and the minimum and maximum update times keep their values, and the method always
        /// returns 0.
        /// </summary>
        public Int16 Cleanup()
        {
            m_objCMECURFAOScripInfoHashtable.Clear();
            m_objCMECURFAOSymbolAndFTCodeHashTable.Clear();
            m_objCMECURFAOFilteredHashTable.Clear();
            m_objCMECURFAOExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return 0;
        }
        /// <summary>
        /// Returns the largest last-update time recorded by any load so far, because the value is
        /// never lowered.
        /// </summary>
        public int GetCMECURFAOMaxLastUpdateTime()
        {
	        return m_nMaxLastUpdatetime;
        }
        /// <summary>
        /// Returns the smallest last-update time tracked since the latest load or time-modification
        /// pass began.
        /// </summary>
        public int GetCMECURFAOMinLastUpdateTime()
        {
	        return m_nMinTime;
        }
        /// <summary>
        /// Returns 0 when the length holds a whole number of fixed-size records and -1 otherwise.
        /// With a record size of S, a length of 3S passes, 3S + 1 fails, and an empty file (length
        /// 0) passes.
        /// </summary>
        public Int16 CheckFileSizeIntegrityCMECURFAO(Int64 f_nFileSize)
        {
            // Marshal.SizeOf gives the unmanaged size of one record, which is the same size the
            // readers use for their buffers and WriteCMECURFAOScrip uses for its slots.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo)) == 0)
	            return 0;

            return -1;
        }

        /// <summary>
        /// Indexes one record under its contract-code key. The first record of a code creates a new
        /// CCMECURFAOScripDetail, and later records are handed to the existing detail. It also
        /// widens the tracked minimum and maximum update times, and returns -1 only when key
        /// creation fails.
        /// </summary>
        private Int16 AddOrUpdateCMECURFAOScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            String l_strkey = "";
            CCMECURFAOScripDetail l_objCMECURFAOScripDetail;

            // Times are tracked before the key is built, so they widen even if the indexing below
            // then fails.
            if (f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                m_nMaxLastUpdatetime = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;

            if (f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime < m_nMinTime)
                m_nMinTime = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;

            // Segment 49 and instrument type 1 are fixed in every key this class builds, so keys
            // differ only by code; code 1234 gives 49|1|1234.
            if (-1 == CreateKey(49, 1, (int)f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, ref l_strkey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " AddOrUpdateCMECURFAOScrip()", "CreateKey() Failed.", 34);
                return -1;
            }
            else
            {
                if (1 == IsKeyExist(l_strkey))
                {
                    l_objCMECURFAOScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strkey];
                    if (null != l_objCMECURFAOScripDetail)
                    {
                        // The counter is passed by reference, so the detail object can read or
                        // change the shared counter during the update.
                        l_objCMECURFAOScripDetail.UpdateCMECURFAOScripDetail(f_objTickerPlantCMECURFAOScripInfo, ref m_nRecordNo);
                    }
                }
                else
                {
                    l_objCMECURFAOScripDetail = new CCMECURFAOScripDetail();
                    if (null != l_objCMECURFAOScripDetail)
                    {
                        l_objCMECURFAOScripDetail.UpdateCMECURFAOScripDetail(f_objTickerPlantCMECURFAOScripInfo, ref m_nRecordNo);
                        // The detail is filled before it is added, so this path never puts an
                        // unfilled detail into the table.
                        m_objCMECURFAOScripInfoHashtable.Add(l_strkey, l_objCMECURFAOScripDetail);
                    }
                }
            }


            return 0;
        }

        /// <summary>
        /// Files the record's exchange symbol under a portfolio key built from its code, an
        /// instrument word, its session and its option type. The instrument word is inferred from
        /// the first letter of the exchange symbol. The queries later rebuild the same key from
        /// user input and read the filed symbols back.
        /// </summary>
        private Int16 AddOrUpdateCMECURFAOFilteredScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            String l_strkey = "";
            Hashtable l_objTempHashTable;
            String l_strinstrument = "";

            // Trailing nulls are removed so that the fixed-width byte field can be compared as
            // plain text.
            String l_strCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
            // An exchange symbol starting with F is filed as FUTURE and one starting with O as
            // OPTION. Any other first letter leaves the instrument empty, which gives a key such
            // as 49|1|1234||0|XX.
            if (l_strCode.StartsWith("F"))
            {
                l_strinstrument = "FUTURE";
            }
            else if (l_strCode.StartsWith("O"))
            {
                l_strinstrument = "OPTION";
            }
            // The option type is used as stored, with trailing nulls removed. The queries replace
            // an empty option type with XX before building their key, so they reach records whose
            // stored option type is XX.
            if (-1 == CreatePortfolioKey(49, 1, (int)f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, l_strinstrument, (int)f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator, CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType), ref l_strkey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " AddOrUpdateCMECURFAOFilteredScrip()", " CreatePortfolioKey() Failed.", 34);
                return -1;
            }
            else
            {
                if (1 == IsSymbolAndFTCodeKeyExist(l_strkey))
                {
                    l_objTempHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strkey];
                    if (l_objTempHashTable != null)
                    {
                        // Each exchange symbol is stored once per portfolio key, and a repeat
                        // keeps the first byte array.
                        if (l_objTempHashTable.Contains(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol)) == false)
                        {
                            // The value is a reference to the record's own byte array; the text
                            // key serves only to detect duplicates.
                            l_objTempHashTable.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol), f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);

                            m_objCMECURFAOFilteredHashTable[l_strkey] = l_objTempHashTable;
                        }
                    }

                }
                else
                {
                    // This is the first symbol for the key, so a new inner table is created and
                    // registered under it.
                    l_objTempHashTable = new Hashtable();
                    l_objTempHashTable.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol), f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                    m_objCMECURFAOFilteredHashTable.Add(l_strkey, l_objTempHashTable);

                }
            }


            return 0;
        }
        /// <summary>
        /// Records two lookups for each record: symbol to contract code, and upper-cased
        /// display-symbol tail to symbol. Existing entries are never replaced, so the first record
        /// loaded for a given symbol or tail wins. The method always returns 0.
        /// </summary>
        private Int16 AddOrUpdateCMECURFAOSymbolAndFTCode(CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            String l_strkey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
            String l_strTemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);
            // Keeps the part after the last colon. With no colon, LastIndexOf returns -1 and the
            // whole string is kept.
            l_strTemp = l_strTemp.Substring(l_strTemp.LastIndexOf(':') + 1);
            // When a backslash is present, the tail is cut at the first one. AB:CD12\EF gives the
            // tail CD12\EF, the index 4, and then CD12. The Replace runs first, but the cut then
            // drops the replaced part.
            Int32 l_nIndex = l_strTemp.IndexOf("\\");
            if (l_nIndex != -1)
            {
                l_strTemp = l_strTemp.Replace("\\", " ").Substring(0, l_nIndex);
            }

            if (IsSymbolKeyExist(l_strkey) == 0)
            {
                m_objCMECURFAOSymbolAndFTCodeHashTable.Add(l_strkey, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode);
            }
            // The tail is stored upper case, so exact ContainsKey lookups elsewhere need an
            // upper-case name, while the prefix scans compare ignoring case.
            if (IsKeyExistsInExchangeSymbolHash(l_strTemp.ToUpper()) == 0)
            {
                m_objCMECURFAOExchangeSymbolHashTable.Add(l_strTemp.ToUpper(), l_strkey);
            }



            return 0;
        }

        /// <summary>
        /// Reads every fixed-size record of the named file under MarketViewTerminalMasters into the
        /// list, appending one CTickerPlantCMEScripInfo per record in file order. The CME master
        /// file is read through the shared stream that WriteCMECURFAOScrip also uses, and that
        /// stream is left open. Any other file is created empty if missing, read through its own
        /// stream, and closed. Every branch shown returns 0, including the one for a missing master
        /// file.
        /// </summary>
        public Int16 GetCMECURFAOScripMasterFileInfo(String f_strFileName, CLINKLIST f_objCMEScripMasterList)
        {
            // The folder is created on first use so that the file operations below find their
            // directory.
            String l_strApplicationStartuPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            if (l_strApplicationStartuPath != null)
            {
                // Determine whether the directory exists.
                if (!Directory.Exists(l_strApplicationStartuPath))
                {
                    // Create the directory it does not exist.
                    Directory.CreateDirectory(l_strApplicationStartuPath);
                }
            }
            // Ensures exactly one separator between the folder and the file name.
            if (!l_strApplicationStartuPath.EndsWith(@"\"))
                l_strApplicationStartuPath += @"\";
            String l_strFilePath = l_strApplicationStartuPath + f_strFileName;
            FileStream l_Readfile;
            object l_object;
            tagInfoFeedCMEScripInfo l_objScripInfo;
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo;

            // Only the exact, case-sensitive name CMECURFAOScripMaster.dat takes the shared-stream
            // path.
            if (f_strFileName == "CMECURFAOScripMaster.dat")
            {
                // A missing master file is not created here; the list stays as it was and 0 is
                // returned.
                if (!File.Exists(l_strFilePath))
                    return 0;
               
                // The shared stream comes from the CGetCMECURFAOScripFromFile singleton. It is
                // rewound because WriteCMECURFAOScrip moves its position, and it is not closed so
                // that later writes can still use it.
                l_Readfile = CGetCMECURFAOScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURFAO;
                l_Readfile.Seek(0, SeekOrigin.Begin);
                byte[] Temp = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
                // Read returns 0 at the end of the file. A read shorter than one record still
                // enters the loop, and the buffer is then converted as it stands, with the tail
                // left over from the previous record.
                while (l_Readfile.Read(Temp, 0, Temp.Length) > 0)
                {
                    l_objScripInfo = new tagInfoFeedCMEScripInfo();
                    l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();

                    // The bytes are copied into unmanaged memory so that Marshal can apply the
                    // struct's layout to them and build the managed struct.
                    IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objScripInfo));
                    Marshal.Copy(Temp, 0, buff, Marshal.SizeOf(l_objScripInfo));
                    l_object = Marshal.PtrToStructure(buff, l_objScripInfo.GetType());
                    l_objScripInfo = (tagInfoFeedCMEScripInfo)l_object;

                    // DestroyStructure releases anything the marshaled fields allocated inside the
                    // block, so it has to run before FreeCoTaskMem frees the block itself.
                    Marshal.DestroyStructure(buff, l_objScripInfo.GetType());
                    // The struct is turned into the class form used by the indexes before it is
                    // appended to the list.
                    ConvertStructToClassInfo(l_objScripInfo, l_objTickerPlantCMEScripInfo);
                    f_objCMEScripMasterList.AddNode(l_objTickerPlantCMEScripInfo);

                    Marshal.FreeCoTaskMem(buff);
                }
       
            }
            else
            {
                // For any other name, a missing file is created empty so that the open below
                // succeeds and the loop adds nothing.
                if (!File.Exists(l_strFilePath))
                {
                    FileStream l_file = new FileStream(l_strFilePath, FileMode.CreateNew);
                    l_file.Close();
                }

                l_Readfile = new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read);
                byte[] Temp = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
                // Decoding matches the master-file branch, record for record.
                while (l_Readfile.Read(Temp, 0, Temp.Length) > 0)
                {
                    l_objScripInfo = new tagInfoFeedCMEScripInfo();
                    l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();

                    IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objScripInfo));
                    Marshal.Copy(Temp, 0, buff, Marshal.SizeOf(l_objScripInfo));
                    l_object = Marshal.PtrToStructure(buff, l_objScripInfo.GetType());
                    l_objScripInfo = (tagInfoFeedCMEScripInfo)l_object;

                    Marshal.DestroyStructure(buff, l_objScripInfo.GetType());
                    ConvertStructToClassInfo(l_objScripInfo, l_objTickerPlantCMEScripInfo);
                    f_objCMEScripMasterList.AddNode(l_objTickerPlantCMEScripInfo);

                    Marshal.FreeCoTaskMem(buff);

                }
                l_Readfile.Close();
               
            }
            return 0;
        }
        /// <summary>
        /// Walks the list once and indexes each record whose real-time flag is non-zero into all
        /// three tables: contract detail, filtered symbols, then symbol and code. A FULL transfer
        /// restarts the counter and numbers records by list position, while INCREMENTAL marks them
        /// 0. The first failure stops the walk and returns -1, and the records already indexed
        /// remain in the tables.
        /// </summary>
        public Int16 LoadCMECURFAOScripMasterFileInfo(CLINKLIST f_objCMEScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = null;
            Int32 l_nTotalCnt = 0;
            // The count is taken up front. The walk relies on the list's internal cursor, so
            // GetFirstNode has to come first and GetNextNode afterwards.
            l_nTotalCnt = f_objCMEScripMasterList.GetNoOfNodes();

            if (f_enumTransferType == TransferType.FULL)
            {
                // Only FULL restarts the counter; INCREMENTAL leaves the counter for the
                // per-record assignment below.
                m_nRecordNo = 0;
            }

            for (Int32 l_nCount = 0; l_nCount < l_nTotalCnt; l_nCount++)
            {
                if (l_nCount == 0)
                {
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)f_objCMEScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)f_objCMEScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantCMEScripInfo != null)
                {
                    // Records with flag 0 are skipped entirely, but they still use up a position
                    // number.
                    if (l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRealTimeProcessFlag != 0)
                    {
                        // The minimum time restarts from the first node only when that node is
                        // flagged; otherwise the previous minimum carries into this load.
                        if (l_nCount == 0)
                        {
                            m_nMinTime = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
                        }
                        if (f_enumTransferType == TransferType.FULL)
                        {
                            // Record numbers are 1-based list positions, so the third node gets 3
                            // even if the first two were skipped. When the list came from the
                            // master file, this number matches the record's slot in that file.
                            l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = (l_nCount + 1);
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.INCREMENTAL)
                        {
                            // Incremental records carry the number 0, and the shared counter is
                            // set to -1 before the detail update receives it.
                            l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }

                        // Each step fills a separate table, so the order only decides how far
                        // indexing gets before a failure.
                        if (-1 == AddOrUpdateCMECURFAOScrip(l_objTickerPlantCMEScripInfo))
                        {
                            CErrorLog.WriteLog("CMEScripInfo.cs", " LoadCMECURFAOScripMasterFileInfo()", "AddOrUpdateCMECURFAOScrip() Failed.", 34);
                            return -1;
                        }
                        if (-1 == AddOrUpdateCMECURFAOFilteredScrip(l_objTickerPlantCMEScripInfo))
                        {
                            CErrorLog.WriteLog("CMEScripInfo.cs", " LoadCMECURFAOScripMasterFileInfo()", "AddOrUpdateCMECURFAOFilteredScrip() Failed.", 34);
                            return -1;
                        }

                        if (-1 == AddOrUpdateCMECURFAOSymbolAndFTCode(l_objTickerPlantCMEScripInfo))
                        {
                            CErrorLog.WriteLog("CMEScripInfo.cs", " LoadCMECURFAOScripMasterFileInfo()", "AddOrUpdateCMECURFAOSymbolAndFTCode() Failed.", 34);
                            return -1;
                        }


                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type and code with the | character, so (49, 1, 1234) gives
        /// 49|1|1234. It always returns 0, and a key matches only keys built from the same three
        /// numbers.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref String f_strCMECURFAOScripKey)
        {
            f_strCMECURFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return 0;
        }
        /// <summary>
        /// Joins six parts with the | character, so (49, 1, 1234, FUTURE, 0, XX) gives
        /// 49|1|1234|FUTURE|0|XX. Text is compared exactly, so the instrument and option type must
        /// match the stored spelling and case. It always returns 0.
        /// </summary>
        public static Int16 CreatePortfolioKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, String f_strInstrument,
            Int32 f_nSessionIndicator, String f_strOptionType, ref String f_strPortfolioKey)
        {
            f_strPortfolioKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + f_strInstrument + "|" + f_nSessionIndicator
                + "|" + f_strOptionType;
            return 0;
        }

        /// <summary>
        /// These existence helpers return 1 or 0 as Int16 rather than a bool. A null key makes
        /// Hashtable.ContainsKey throw ArgumentNullException.
        /// </summary>
        private Int16 IsKeyExist(String f_strCMECURFAOScripKey)
        {
            if (false == m_objCMECURFAOScripInfoHashtable.ContainsKey(f_strCMECURFAOScripKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Looks up a portfolio key in the filtered table and returns 1 if it is present, 0 if not.
        /// </summary>
        private Int16 IsSymbolAndFTCodeKeyExist(String f_strCMECURFAOSymbolAndFTCodeKey)
        {
            if (false == m_objCMECURFAOFilteredHashTable.ContainsKey(f_strCMECURFAOSymbolAndFTCodeKey))
                return 0;
            else
                return 1;
        }
        /// <summary>
        /// Performs an exact, case-sensitive lookup of a trimmed symbol in the symbol-to-code
        /// table.
        /// </summary>
        public Int16 IsSymbolKeyExist(String f_strSymbol)
        {
            if (false == m_objCMECURFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
                return 0;
            else
                return 1;
        }
        /// <summary>
        /// Performs an exact lookup in the display-tail table. Its keys are upper case, so a
        /// lower-case name returns 0.
        /// </summary>
        public Int16 IsKeyExistsInExchangeSymbolHash(String f_strExchangeSymbol)
        {
            if (false == m_objCMECURFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Fills the caller's object with the one record of this code whose exchange symbol
        /// matches, as the detail object finds it. It returns -1 for an unknown code or a failed
        /// detail lookup. A null detail in the table returns 0 and leaves the object untouched.
        /// </summary>
        public Int16 GetCMECURFAOScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            String l_strkey = "";
            CCMECURFAOScripDetail l_objScripDetail = new CCMECURFAOScripDetail();

            if (-1 == CreateKey(49, 1, f_nFTCode, ref l_strkey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOScripInfo()", "CreateKey() Failed.", 34);
                return -1;
            }

            if (1 == IsKeyExist(l_strkey))
            {
                l_objScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strkey];
                if (l_objScripDetail != null)
                {
                    if (-1 == l_objScripDetail.GetCMECURFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURFAOScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
                return -1;

            return 0;
        }
        /// <summary>
        /// Lists records for a portfolio selection in three stages. First it picks one symbol by
        /// matching the typed code symbol against the display tails, then it gathers every code
        /// whose symbol starts with that symbol. Finally it pulls each filed record for those codes
        /// and keeps the ones passing the strike, expiry, session, instrument and option-type
        /// tests. Matches are appended to the caller's list, and if no code is gathered the method
        /// returns 0 without adding anything.
        /// </summary>
        public Int16 GetCMECURFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURFAOScripMaster)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            Int32 l_nFTCode = 0, l_nSessionIndicator;
            double l_dStrikePrice = 0;
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo;
            String l_strInstrument, l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

            // An empty option type becomes XX so that the portfolio key lines up with records
            // filed under option type XX.
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            String l_strconvertedStrikePrice = "";
            double l_dStrike = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The portfolio strike is formatted with four decimals, so 72.5 becomes 72.5000, for a
            // text comparison with each record's converted strike. The decimal separator comes
            // from the current culture, so the dot test below depends on that culture.
            String l_strTempStrike = l_dStrike.ToString("0.0000");
            Int32 l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;


            l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;


            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            String l_strTempExchange = "", l_strExchangeTempSymbol = "";
            IDictionaryEnumerator l_objExchangeSymbolHashTableEnum = m_objCMECURFAOExchangeSymbolHashTable.GetEnumerator();
            // Every tail starting with the code symbol, ignoring case, is visited, and the last
            // one in Hashtable order wins; that order is unspecified. If no tail matches, the
            // symbol stays empty, StartsWith of an empty string is true for every key, and so
            // every code is gathered below.
            while (l_objExchangeSymbolHashTableEnum.MoveNext())
            {
                l_strTempExchange = (String)l_objExchangeSymbolHashTableEnum.Key;
                if (l_strTempExchange.StartsWith(l_strCodeSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    l_strExchangeTempSymbol = l_objExchangeSymbolHashTableEnum.Value.ToString();
                }
            }

            String l_strTempFTCode;
            // Codes are de-duplicated by their text form, because several matching symbols can map
            // to the same code.
            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                l_strTempFTCode = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                // The prefix test is case-sensitive, so AB matches the symbols AB and ABC.
                if (l_strTempFTCode.StartsWith(l_strExchangeTempSymbol))
                {
                    l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;
                    if (l_objTempFTCodeHashtable.Contains(l_nFTCode.ToString()) == false)
                    {
                        l_objTempFTCodeHashtable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }
            if (l_objTempFTCodeHashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator l_objTempFTCodeHashtableEnum = l_objTempFTCodeHashtable.GetEnumerator();
            Int32 l_nTempFTCode;
            String l_strPortfolioKey, l_strFilteredScrpInfo;
            CCMECURFAOScripDetail l_objTempScripDetail = null;
            Hashtable l_objTempFilteredSymbolAndFTCodeHashTable;
            IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum;
            String l_strTempOptionType, l_strtempExchangeSymbol, l_strTempDisplaySymbol;

            while (l_objTempFTCodeHashtableEnum.MoveNext())
            {
                l_nTempFTCode = (Int32)l_objTempFTCodeHashtableEnum.Value;

                l_strPortfolioKey = "";

                // The key is rebuilt from the portfolio's instrument, session and option type, so
                // only symbols filed under those same three values are visited.
                if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOScripInfo()", "CreatePortfolioKey() Failed.", 34);
                    continue;
                }

                l_strFilteredScrpInfo = "";

                if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                {
                    // A fresh CCMECURFAOScripDetail is used when the code has no entry in the
                    // contract table.
                    l_objTempScripDetail = new CCMECURFAOScripDetail();
                    if (1 == IsKeyExist(l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                    }
                    l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                    if (m_objCMECURFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    // Codes with no symbols filed under this portfolio key are skipped.
                    if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                    {
                        continue;
                    }
                    l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                    {
                        Byte[] l_btTemp = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                        l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                        // Each filed byte array is passed back to the detail, which fills a new
                        // object for each symbol, so every appended node is a separate object.
                        if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btTemp, l_objTickerPlantCMEScripinfo))
                        {
                            l_strTempDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
                            Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                            l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                            l_strtempExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                            // A zero portfolio strike selects the futures-style tests, and a
                            // non-zero strike selects the option-strike tests.
                            if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                            {
                                // The display symbol is upper-cased but the code symbol is not, so
                                // a lower-case code symbol fails this prefix test. A portfolio
                                // expiry of 0 accepts any expiry.
                                if (l_strTempDisplaySymbol.StartsWith(l_strCodeSymbol) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nExpirydate) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                {
                                    // FUTURE keeps exchange symbols starting with F. OPTION keeps
                                    // those starting with O whose option type equals the requested
                                    // one, or any type when the request is ALL.
                                    if (l_strInstrument == "FUTURE" && l_strtempExchangeSymbol.StartsWith("F"))
                                    {
                                        f_objLinkListCMECURFAOScripMaster.AddNode(l_objTickerPlantCMEScripinfo);
                                    }
                                    else if (l_strInstrument == "OPTION" && l_strtempExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strTempOptionType))
                                    {
                                        f_objLinkListCMECURFAOScripMaster.AddNode(l_objTickerPlantCMEScripinfo);
                                    }
                                }
                            }
                            else
                            {
                                // When the formatted strike has no dot, the stored strike is
                                // compared as its raw integer text, so 7250 becomes 7250.
                                if (l_strTempStrike.Contains(".") == false)
                                {
                                    l_strconvertedStrikePrice = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();

                                }
                                else
                                {
                                    // A zero stored strike leaves the converted text as it was
                                    // after an earlier record, or empty for the first record.
                                    if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                                    {
                                        // Without a multiplier, the stored integer strike is read
                                        // as hundredths: 7250 becomes 72.5000. With a multiplier,
                                        // the stored value is divided by ten to that power instead.
                                        // For example, 72500 with multiplier 3 gives 72.5000.
                                        l_dStrikePrice = Math.Round(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 100.0, 4);
                                        if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_dStrikePrice = Math.Round((l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 4) * (1 / Math.Pow(10, l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        l_strconvertedStrikePrice = l_dStrikePrice.ToString("0.0000");
                                    }
                                }
                                // This branch requires instrument CUR-IRD, an exchange symbol
                                // starting with O, and equal strike texts, such as 72.5000 on both
                                // sides. The expiry test follows separately.
                                if (l_strTempDisplaySymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && l_strInstrument == "CUR-IRD" && l_strtempExchangeSymbol.StartsWith("O") && l_strTempStrike == l_strconvertedStrikePrice)
                                {
                                    if (l_nExpiryDate == l_nExpirydate || l_nExpiryDate == 0)
                                    {
                                        f_objLinkListCMECURFAOScripMaster.AddNode(l_objTickerPlantCMEScripinfo);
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
        /// Appends every symbol in the symbol-to-code table that is not already in the list. It
        /// logs and returns -1 only when the list ends up empty, so a list that already held
        /// entries never fails.
        /// </summary>
        public Int16 GetCMECURFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            String l_strCodeSymbol = "";
            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                l_strCodeSymbol = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                if (!f_strArrayListSymbol.Contains(l_strCodeSymbol))
                {
                    f_strArrayListSymbol.Add(l_strCodeSymbol);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOSymbol()", "GetCMECURFAOSymbol() Failed.", 34);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Collects display symbols for a portfolio selection. The typed code symbol may carry a
        /// second word after a space, which switches to stricter tests. Unlike the other queries,
        /// this one visits every code in the symbol table rather than a prefix-matched subset. Its
        /// duplicate checks ensure that a code reached through several symbols adds each display
        /// symbol only once.
        /// </summary>
        public Int16 GetCMECURFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objExchangeSymbolHashTableEnum = m_objCMECURFAOExchangeSymbolHashTable.GetEnumerator();
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo;
            Int32 l_nSessionIndicator;
            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            String l_strconvertedStrikePrice = "";
            double l_dStrikePrice = 0;
            double l_dStrike = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            String l_strTempStrike = l_dStrike.ToString("0.0000");
            Int32 l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            String l_strSymbol = "";
            

            // Splits at the first space unless that space is the last character. ABC DEF gives the
            // code ABC and the symbol DEF, while ABC with a trailing space, or plain ABC, gives
            // the code ABC and no symbol.
            if (l_strTempSymbol.Contains(" ") && l_strTempSymbol.IndexOf(" ") != l_strTempSymbol.Length - 1)
            {
                l_strCodeSymbol = l_strTempSymbol.Substring(0, l_strTempSymbol.IndexOf(" "));
                l_strSymbol = l_strTempSymbol.Substring(l_strTempSymbol.IndexOf(" ")).Trim();
            }
            else
            {
                l_strCodeSymbol = l_strTempSymbol.Trim();
            }
            String l_strPortfolioKey, l_strFilteredScrpInfo;
            CCMECURFAOScripDetail l_objTempScripDetail = null;
            Int32 l_nTempFTCode;
            Hashtable l_objTempFilteredSymbolAndFTCodeHashTable;
            IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum;
            String l_strtempSymbol, l_strTempOptionType, l_strTempDisplaySymbol;
            // Iteration covers every symbol entry, so a code shared by several symbols is
            // processed once for each of those symbols.
            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                l_nTempFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;

                l_strPortfolioKey = "";

                if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOSymbol()", "CreatePortfolioKey() Failed.", 34);
                    continue;
                }

                l_strFilteredScrpInfo = "";

                if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                {
                    l_objTempScripDetail = new CCMECURFAOScripDetail();
                    if (1 == IsKeyExist(l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                    }
                    l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                    if (m_objCMECURFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                    {
                        continue;
                    }
                    l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                    {
                        Byte[] l_btTemp = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                        l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                        if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btTemp, l_objTickerPlantCMEScripinfo))
                        {
                            l_strtempSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                            Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                            l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                            l_strTempDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);

                            if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                            {
                                // With a second word, a zero-strike match needs either CUR-FAO
                                // with a display symbol starting with F, added upper case, or
                                // CUR-IRD with a display symbol starting with O and a matching
                                // option type, added as stored. Neither test compares the symbol
                                // text itself.
                                if (l_strSymbol != "")
                                {
                                    if ((l_nExpiryDate == 0 || l_nExpiryDate == l_nExpirydate) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                    {
                                        if (l_strInstrument == "CUR-FAO" && l_strTempDisplaySymbol.StartsWith("F"))
                                        {
                                            if (f_strArrayListSymbol.Contains(l_strTempDisplaySymbol.ToUpper()) == false)
                                            {
                                                f_strArrayListSymbol.Add(l_strTempDisplaySymbol.ToUpper());
                                            }
                                        }
                                        else if (l_strInstrument == "CUR-IRD" && l_strTempDisplaySymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strTempOptionType) && (f_strArrayListSymbol.Contains(l_strTempDisplaySymbol) == false))
                                        {
                                            f_strArrayListSymbol.Add(l_strTempDisplaySymbol);
                                        }
                                    }
                                }
                                else if ((l_nExpiryDate == 0 || l_nExpiryDate == l_nExpirydate) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                {
                                    // Without a second word, FUTURE takes every record that passes
                                    // expiry and session, and OPTION adds the option-type test.
                                    // These symbols are added upper case.
                                    if (l_strInstrument == "FUTURE")
                                    {
                                        if (f_strArrayListSymbol.Contains(l_strTempDisplaySymbol.ToUpper()) == false)
                                        {
                                            f_strArrayListSymbol.Add(l_strTempDisplaySymbol.ToUpper());
                                        }
                                    }
                                    else if (l_strInstrument == "OPTION" && (l_strOptionType == "ALL" || l_strOptionType == l_strTempOptionType) && (f_strArrayListSymbol.Contains(l_strTempDisplaySymbol.ToUpper()) == false))
                                    {
                                        f_strArrayListSymbol.Add(l_strTempDisplaySymbol.ToUpper());
                                    }
                                }
                            }
                            else
                            {
                                // The strike text is derived as in GetCMECURFAOScripInfo. A stored
                                // 12345 with no multiplier gives 123.4500, and with multiplier 3
                                // it gives 12.3450.
                                if (l_strTempStrike.Contains(".") == false)
                                {
                                    l_strconvertedStrikePrice = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();

                                }
                                else
                                {
                                    if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                                    {
                                        l_dStrikePrice = Math.Round(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 100.0, 4);
                                        if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_dStrikePrice = Math.Round((l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 4) * (1 / Math.Pow(10, l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        l_strconvertedStrikePrice = l_dStrikePrice.ToString("0.0000");
                                    }
                                }
                                // With a second word, the record symbol must equal the code word
                                // exactly and the display symbol must start with the second word.
                                if (l_strSymbol != "")
                                {
                                    if (l_strtempSymbol.Equals(l_strCodeSymbol) && l_strTempDisplaySymbol.StartsWith(l_strSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && l_strInstrument == "CUR-IRD" && l_strTempDisplaySymbol.StartsWith("O") && l_strTempStrike == l_strconvertedStrikePrice && (l_nExpiryDate == l_nExpirydate || l_nExpiryDate == 0) && f_strArrayListSymbol.Contains(l_strTempDisplaySymbol.ToUpper()) == false)
                                    {
                                        f_strArrayListSymbol.Add(l_strTempDisplaySymbol.ToUpper());
                                    }
                                }
                                else if (l_strtempSymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && l_strInstrument == "OPTION" && l_strTempDisplaySymbol.StartsWith("O") && l_strTempStrike == l_strconvertedStrikePrice)
                                {
                                    // Without a second word, a prefix match of the record symbol
                                    // on the code is enough, for OPTION with a display symbol
                                    // starting with O and equal strike text.
                                    if ((l_nExpiryDate == l_nExpirydate || l_nExpiryDate == 0) && (f_strArrayListSymbol.Contains(l_strTempDisplaySymbol.ToUpper()) == false))
                                    {
                                        f_strArrayListSymbol.Add(l_strTempDisplaySymbol.ToUpper());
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
        /// Collects exchange-symbol tails for a portfolio selection. An outer loop runs over every
        /// display-tail entry, and for each one the whole symbol table is scanned again. Only the
        /// non-zero-strike test uses the outer entry's symbol, so the zero-strike results are the
        /// same on every pass and the duplicate checks keep one copy.
        /// </summary>
        public Int16 GetCMECURFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objExchangeSymbolHashTableEnum = m_objCMECURFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo;
            Int32 l_nSessionIndicator;
            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            String l_strconvertedStrikePrice = "";
            double l_dStrike = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            String l_strTempStrike = l_dStrike.ToString("0.0000");
            Int32 l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            String l_strPortfolioKey, l_strFilteredScrpInfo;
            CCMECURFAOScripDetail l_objTempScripDetail = null;
            Int32 l_nTempFTCode;
            Hashtable l_objTempFilteredSymbolAndFTCodeHashTable;
            IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum;
            String l_strtempSymbol, l_strTempOptionType, l_strtempExchangeSymbol;
            String l_strdisplaysymbol;
            double l_dStrikePrice = 0;
            String l_strTempSymbol = "",l_strTempExchange;
            while (l_objExchangeSymbolHashTableEnum.MoveNext())
            {
                l_strTempExchange = (String)l_objExchangeSymbolHashTableEnum.Key;
                l_strTempSymbol = (String)l_objExchangeSymbolHashTableEnum.Value;
                // The inner enumerator is reset for each exchange symbol, so every symbol scans
                // all contract codes.
                l_objSymbolAndFTCodeHashTableEnum.Reset();
                while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
                {
                    l_nTempFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;

                    l_strPortfolioKey = "";

                    if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                    {
                        CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOExchangeSymbol()", "CreatePortfolioKey() Failed.", 34);
                        continue;
                    }

                    l_strFilteredScrpInfo = "";

                    if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = new CCMECURFAOScripDetail();
                        if (1 == IsKeyExist(l_strFilteredScrpInfo))
                        {
                            l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                        }
                        l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                        if (m_objCMECURFAOFilteredHashTable.Contains(l_strPortfolioKey))
                        {
                            l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strPortfolioKey];
                        }
                        if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                        {
                            continue;
                        }
                        l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                        while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                        {
                            Byte[] l_btTemp = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                            l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                            if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btTemp, l_objTickerPlantCMEScripinfo))
                            {
                                l_strtempSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                                Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                                l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                                l_strtempExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                // Takes the tail after the last colon and turns every backslash
                                // into a space, so AB:CD12\EF gives CD12 EF. Unlike the
                                // display-tail table, nothing is cut off at the backslash.
                                l_strdisplaysymbol = l_strtempExchangeSymbol.Substring(l_strtempExchangeSymbol.LastIndexOf(':') + 1);
                                if (l_strdisplaysymbol.Contains(@"\"))
                                {
                                    l_strdisplaysymbol = l_strdisplaysymbol.Replace(@"\", " ");
                                }
                                if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                {
                                    // With a zero strike, the record symbol must equal the code
                                    // symbol exactly. CUR-FAO then keeps exchange symbols starting
                                    // with F, and CUR-IRD keeps those starting with O that have a
                                    // matching option type.
                                    if (l_strtempSymbol.Equals(l_strCodeSymbol) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nExpirydate) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                    {
                                        if (l_strInstrument == "CUR-FAO" && l_strtempExchangeSymbol.StartsWith("F"))
                                        {
                                            if (f_strArrayListExchangeSymbol.Contains(l_strdisplaysymbol) == false)
                                            {
                                                f_strArrayListExchangeSymbol.Add(l_strdisplaysymbol);
                                            }
                                        }
                                        else if (l_strInstrument == "CUR-IRD" && l_strtempExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strTempOptionType) && (f_strArrayListExchangeSymbol.Contains(l_strdisplaysymbol) == false))
                                        {
                                            f_strArrayListExchangeSymbol.Add(l_strdisplaysymbol);
                                        }
                                    }
                                }
                                else
                                {
                                    if (l_strTempStrike.Contains(".") == false)
                                    {
                                        l_strconvertedStrikePrice = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();

                                    }
                                    else
                                    {
                                        if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                                        {
                                            l_dStrikePrice = Math.Round(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 100.0, 4);
                                            if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                                            {
                                                l_dStrikePrice = Math.Round((l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 4) * (1 / Math.Pow(10, l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
                                            }
                                            l_strconvertedStrikePrice = l_dStrikePrice.ToString("0.0000");
                                        }
                                    }
                                    // With a non-zero strike, the outer entry's symbol, not the
                                    // record's, must equal the code symbol. The instrument must be
                                    // CUR-IRD and the strike texts must be equal.
                                    if (l_strTempSymbol.Equals(l_strCodeSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && l_strInstrument == "CUR-IRD" && l_strtempExchangeSymbol.StartsWith("O") && l_strTempStrike == l_strconvertedStrikePrice)
                                    {
                                        if ((l_nExpiryDate == l_nExpirydate || l_nExpiryDate == 0) )
                                        {
                                            if (f_strArrayListExchangeSymbol.Contains(l_strdisplaysymbol) == false)
                                            {
                                                f_strArrayListExchangeSymbol.Add(l_strdisplaysymbol);
                                            }
                                        }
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
        /// Copies the header and detail fields from the marshaled struct into the class. Byte
        /// fields are block-copied at fixed lengths of 12, 21, 21, 3, 101, 11, 26, 101 and 51. Both
        /// the source and destination arrays must be at least that long, or Buffer.BlockCopy
        /// throws. The record number is not set here, because the load assigns it.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedCMEScripInfo f_stInfoFeedCMECURFAOScripinfo, CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.FTCode;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate = f_stInfoFeedCMECURFAOScripinfo.ScripDetail.LastDeliveryDate;

            // The copies take the full field width, trailing nulls included, and the code that
            // reads the text strips those nulls with RemoveTrailingNullChar.
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.Description, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, 51);

            return 0;
        }
        /// <summary>
        /// Fills a SortedList keyed by expiry with a pair of the exchange symbol and the first
        /// delivery date. A record of the code qualifies when its exchange symbol has the same part
        /// before the last colon, and the same tail up to the last backslash, as the given symbol.
        /// Keys sort ascending, the first record for each expiry wins, and an unknown code leaves
        /// the list as it was.
        /// </summary>
        public  Int16 GetCMECURFAOExpiryDates(Int32 f_nFTCode, String f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // AB:CD12\EF splits into the prefix AB and the tail CD12. A string without a colon
            // makes Substring(0, -1) throw ArgumentOutOfRangeException. This cut uses the last
            // backslash, whereas the display-tail table cuts at the first one.
            string l_strSymbol = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string l_strFut = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            int k = l_strFut.LastIndexOf('\\');
            if (k != -1)
            {
                l_strFut = l_strFut.Substring(0, k);
            }
            string l_strTemp = "";

            // A failed key is only logged, and the lookup below then goes ahead with whatever key
            // text was produced.
            if (-1 == CreateKey(49, 1, f_nFTCode, ref l_strTemp))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", "  GetCMECURFAOExpiryDates()", "CreateKey() Failed.", 34);
            }
            CLINKLIST l_objCMECURFAOEntityLinkList = new CLINKLIST();


            if (m_objCMECURFAOScripInfoHashtable.ContainsKey(l_strTemp))
            {
                CCMECURFAOScripDetail objCMECURFAOScripDetail = new CCMECURFAOScripDetail();
                objCMECURFAOScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strTemp];

                Int32 l_nRecordNo = -1;
                // All records of the code are copied into the local list, which the loop below
                // scans by index.
                objCMECURFAOScripDetail.GetCMECURFAODetailRecords(l_objCMECURFAOEntityLinkList);
            }
            {

                String l_strExchange;
                CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo;
                for (Int32 l_nLoopCtr = 0; l_nLoopCtr < l_objCMECURFAOEntityLinkList.GetNoOfNodes(); l_nLoopCtr++)
                {
                    l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)l_objCMECURFAOEntityLinkList.GetNode(l_nLoopCtr);
                    if (l_objTickerPlantCMEScripInfo != null)
                    {
                        l_strExchange = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                        // Each record's exchange symbol is split the same way, so it must also
                        // contain a colon.
                        string l_strEsymbol = l_strExchange.Substring(0, l_strExchange.LastIndexOf(':'));
                        string l_strFut1 = l_strExchange.Substring(l_strExchange.LastIndexOf(':') + 1);
                        k = l_strFut1.LastIndexOf('\\');
                        if (k != -1)
                        {
                            l_strFut1 = l_strFut1.Substring(0, k);
                        }
                        // SortedList.Add throws on a repeated key, so the Contains test comes
                        // first.
                        if ((false == f_nSortedlistExpiryDates.Contains(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)) && (l_strFut1 == l_strFut) && l_strSymbol == l_strEsymbol)
                        {
                            // Each value is a two-element object array holding the full exchange
                            // symbol and the first delivery date.
                            Object[] ExchangeSymboldetail = { l_strExchange, l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate };

                            f_nSortedlistExpiryDates.Add(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, ExchangeSymboldetail);
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Appends distinct expiry dates for a portfolio selection, resolving a symbol and its
        /// codes the same way as GetCMECURFAOScripInfo. It keeps FUTURE or OPTION records whose
        /// option type equals the requested one exactly and whose upper-cased display symbol starts
        /// with the code symbol. When f_strSymbol differs from the code symbol, the display symbol
        /// must equal f_strSymbol.
        /// </summary>
        public Int16 GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, String f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            String l_strCodeSymbol = "";
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            Int32 l_nFTCode = 0;

            l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo;
            Int32 l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
                l_strOptionType = "XX";

            double l_dStrike = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            String l_strTempStrike = l_dStrike.ToString("0.0000");
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            IDictionaryEnumerator l_objExchangeSymbolHashTableEnum = m_objCMECURFAOExchangeSymbolHashTable.GetEnumerator();
            String l_strExchangeTempSymbol = "";
            String l_strExchange;
            // As in the other queries, the last prefix match in Hashtable order sets the symbol,
            // and no match leaves it empty so that every code is gathered.
            while (l_objExchangeSymbolHashTableEnum.MoveNext())
            {
                l_strExchange = (String)l_objExchangeSymbolHashTableEnum.Key;
                if (l_strExchange.StartsWith(l_strCodeSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    l_strExchange = (String)l_objExchangeSymbolHashTableEnum.Key;
                    l_strExchangeTempSymbol = l_objExchangeSymbolHashTableEnum.Value.ToString();
                }
            }

            String l_strTempFTCode;

            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                l_strTempFTCode = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                if (l_strTempFTCode.StartsWith(l_strExchangeTempSymbol))
                {
                    l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;

                    if (l_objTempFTCodeHashtable.Contains(l_nFTCode.ToString()) == false)
                    {
                        l_objTempFTCodeHashtable.Add(l_nFTCode.ToString(), l_nFTCode);

                    }
                }
            }
            if (l_objTempFTCodeHashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator l_objTempFTCodeHashtableEnum = l_objTempFTCodeHashtable.GetEnumerator();

            String l_strPortfolioKey, l_strFilteredScrpInfo;
            CCMECURFAOScripDetail l_objTempScripDetail = null;
            Int32 l_nTempFTCode;
            Hashtable l_objTempFilteredSymbolAndFTCodeHashTable;
            IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum;

            String l_strTempOptionType, l_strTempDisplaySymbol;
            while (l_objTempFTCodeHashtableEnum.MoveNext())
            {
                l_nTempFTCode = (Int32)l_objTempFTCodeHashtableEnum.Value;

                l_strPortfolioKey = "";

                if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("CMEScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", 34);
                    continue;
                }

                l_strFilteredScrpInfo = "";

                if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                {
                    l_objTempScripDetail = new CCMECURFAOScripDetail();
                    if (1 == IsKeyExist(l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                    }
                    l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                    if (m_objCMECURFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                    {
                        continue;
                    }
                    l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                    {
                        Byte[] l_btTemp = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                        l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                        if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btTemp, l_objTickerPlantCMEScripinfo))
                        {
                            Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                            // Dates already in the list, including any the caller placed there,
                            // are skipped before the other tests run.
                            if (f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                            {
                                l_strTempDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
                                l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);

                                if (l_strTempDisplaySymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                {
                                    if (l_strInstrument == "FUTURE" || l_strInstrument == "OPTION")
                                    {
                                        // The option type must match exactly here; this test has
                                        // no ALL wildcard.
                                        if (l_strOptionType == l_strTempOptionType)
                                        {
                                            // With the code symbol AB and f_strSymbol AB, every
                                            // display symbol starting with AB counts. With
                                            // f_strSymbol ABZ4, only the display symbol ABZ4
                                            // counts.
                                            if (l_strCodeSymbol != f_strSymbol)
                                            {
                                                if (l_strTempDisplaySymbol.StartsWith(l_strCodeSymbol) && f_strSymbol == l_strTempDisplaySymbol && f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                                                {
                                                    f_nArrayExpiryDates.Add(l_nExpirydate);
                                                }
                                            }
                                            else if (l_strTempDisplaySymbol.StartsWith(l_strCodeSymbol) && f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                                            {
                                                f_nArrayExpiryDates.Add(l_nExpirydate);
                                            }
                                        }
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
        /// Groups matching records per display-tail entry into a SortedList keyed by expiry, then
        /// appends each group as one node. Callers therefore receive sorted lists rather than
        /// single records. Tail entries are chosen by case-insensitive prefix, or by exact
        /// case-sensitive equality when m_bExactStatus is set. A tail whose symbol gathers no codes
        /// ends the whole call with -1.
        /// </summary>
        public Int16 GetCMECURFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURFAOScripMaster)
        {
            SortedList<int, CTickerPlantCMEScripInfo> l_objTempSortedList = new SortedList<int, CTickerPlantCMEScripInfo>();
            Hashtable l_objTempOptionTypeHashtable = new Hashtable();
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objExchangeSymbolHashTableEnum = m_objCMECURFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objCMECURFAOEntityLinkList = new CLINKLIST();
            Int32 l_nFTCode = 0;
            Int32 l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // Keeps the portfolio strike as plain text, to compare with each record's stored
            // strike text, so 7250 is compared with 7250.
            String l_strStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            String l_strTempSymbol2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable l_objTempHashtable = new Hashtable();
            String l_strTempExchange = "";
            while (l_objExchangeSymbolHashTableEnum.MoveNext())
            {
                l_strTempExchange = (String)l_objExchangeSymbolHashTableEnum.Key;
                // With a code symbol of AB, a prefix search selects both AB and ABZ4, while an
                // exact search selects only AB.
                if ((l_strTempExchange.StartsWith(l_strTempSymbol2, StringComparison.OrdinalIgnoreCase) && f_objTickerPlantPortFolioInfo.m_bExactStatus == false) || (l_strTempExchange.Equals(l_strTempSymbol2) && f_objTickerPlantPortFolioInfo.m_bExactStatus == true))
                {
                    l_objTempHashtable.Add((String)l_objExchangeSymbolHashTableEnum.Key, (String)l_objExchangeSymbolHashTableEnum.Value);
                }
            }
            if (l_objTempHashtable.Count == 0)
            {
                return 0;
            }
            l_objExchangeSymbolHashTableEnum = l_objTempHashtable.GetEnumerator();
            String l_strExchange = "", l_strTempFTCode = "";
            while (l_objExchangeSymbolHashTableEnum.MoveNext())
            {
                l_strExchange = ((String)l_objExchangeSymbolHashTableEnum.Key).ToString();

                // The symbol table is enumerated afresh and the code set is cleared for each
                // selected tail, so codes are gathered separately for each tail.
                l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
                l_objTempFTCodeHashtable.Clear();
                while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
                {
                    l_strTempFTCode = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                    // The selected keys came from this table, so this lookup finds the tail's
                    // symbol; the else branch keeps the tail text.
                    if (m_objCMECURFAOExchangeSymbolHashTable.Contains(l_strExchange))
                    {
                        l_strTempSymbol2 = m_objCMECURFAOExchangeSymbolHashTable[l_strExchange].ToString();

                    }
                    else
                    {
                        l_strTempSymbol2 = l_strExchange;
                    }
                    if (l_strTempFTCode.StartsWith(l_strTempSymbol2))
                    {
                        l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;
                        if (l_objTempFTCodeHashtable.Contains(l_nFTCode.ToString()) == false)
                        {
                            l_objTempFTCodeHashtable.Add(l_nFTCode.ToString(), l_nFTCode);
                        }
                    }
                }
                // Returning here drops the groups already built for earlier tails, because groups
                // are appended only at the end.
                if (l_objTempFTCodeHashtable.Count == 0)
                {
                    return -1;
                }
                IDictionaryEnumerator l_objTempFTCodeHashtableEnum = l_objTempFTCodeHashtable.GetEnumerator();
                while (l_objTempFTCodeHashtableEnum.MoveNext())
                {

                    Int32 l_nTempFTCode = (Int32)l_objTempFTCodeHashtableEnum.Value;

                    String l_strTempPortfolioKey = "";

                    // A key failure also aborts the whole call here, whereas the expiry queries
                    // skip the code and go on.
                    if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strTempPortfolioKey))
                    {
                        CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOContractScripInfo()", " CreatePortfolioKey() Failed.", 34);
                        return -1;
                    }

                    String l_strFilteredScrpInfo = "";

                    if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                    {
                        CCMECURFAOScripDetail l_objTempScripDetail = new CCMECURFAOScripDetail();
                        if (1 == IsKeyExist(l_strFilteredScrpInfo))
                        {
                            l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                        }
                        Hashtable l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                        if (m_objCMECURFAOFilteredHashTable.Contains(l_strTempPortfolioKey))
                        {
                            l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strTempPortfolioKey];
                        }
                        if (l_objTempFilteredSymbolAndFTCodeHashTable.Count != 0)
                        {
                            IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                            while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                            {
                                Byte[] l_btFilteredCode = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                                CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                                if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btFilteredCode, l_objTickerPlantCMEScripinfo))
                                {
                                    String l_strtempSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                                    Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                                    String l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                                    String l_strtempExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                    String l_strTempDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
                                    String l_strlocalStrikePrice = "";
                                    l_strlocalStrikePrice = Convert.ToString(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice);


                                    // Symbol equality is exact, and the session, the instrument's
                                    // letter prefix and the option type must all match.
                                    if (l_strtempSymbol.Equals(l_strTempSymbol2) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                    {
                                        if ((l_strInstrument == "OPTION" && l_strtempExchangeSymbol.StartsWith("O")) || (l_strInstrument == "FUTURE" && l_strtempExchangeSymbol.StartsWith("F")))
                                        {
                                            if (l_strOptionType == l_strTempOptionType)
                                            {
                                                // When the symbol differs from the tail, the
                                                // record's upper-cased display symbol must equal the
                                                // tail, and the record is grouped under that tail.
                                                if (l_strTempSymbol2 != l_strExchange)
                                                {
                                                    if (l_strTempDisplaySymbol == l_strExchange)
                                                    {
                                                        // Later records join an existing group by expiry,
                                                        // with the first record per expiry kept, and are not
                                                        // checked against the strike. Only a record that
                                                        // opens a group faces the strike test.
                                                        if (l_objTempOptionTypeHashtable.Contains(l_strExchange))
                                                        {
                                                            if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate > 0)
                                                            {
                                                                l_objTempSortedList = new SortedList<int, CTickerPlantCMEScripInfo>();
                                                                l_objTempSortedList = (SortedList<int, CTickerPlantCMEScripInfo>)l_objTempOptionTypeHashtable[l_strExchange];
                                                                if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate))
                                                                {
                                                                    l_objTempSortedList.Add(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, l_objTickerPlantCMEScripinfo);
                                                                    l_objTempOptionTypeHashtable[l_strExchange] = l_objTempSortedList;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A group is opened only by a record with a positive
                                                            // expiry. When the portfolio strike text is
                                                            // non-empty, that record must also have the same
                                                            // strike text.
                                                            if (l_strStrikePrice != "")
                                                            {
                                                                if (l_strStrikePrice == l_strlocalStrikePrice)
                                                                {
                                                                    if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate > 0)
                                                                    {
                                                                        l_objTempSortedList = new SortedList<int, CTickerPlantCMEScripInfo>();
                                                                        if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate))
                                                                        {
                                                                            l_objTempSortedList.Add(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, l_objTickerPlantCMEScripinfo);
                                                                            l_objTempOptionTypeHashtable[l_strExchange] = l_objTempSortedList;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate > 0)
                                                                {
                                                                    l_objTempSortedList = new SortedList<int, CTickerPlantCMEScripInfo>();
                                                                    if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate))
                                                                    {
                                                                        l_objTempSortedList.Add(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, l_objTickerPlantCMEScripinfo);
                                                                        l_objTempOptionTypeHashtable[l_strExchange] = l_objTempSortedList;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // When the tail equals the symbol, records are
                                                    // grouped under the tail with no display-symbol
                                                    // test, no strike test and no positive-expiry check.
                                                    if (l_objTempOptionTypeHashtable.Contains(l_strtempSymbol))
                                                    {
                                                        l_objTempSortedList = new SortedList<int, CTickerPlantCMEScripInfo>();
                                                        l_objTempSortedList = (SortedList<int, CTickerPlantCMEScripInfo>)l_objTempOptionTypeHashtable[l_strExchange];
                                                        if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate))
                                                        {
                                                            l_objTempSortedList.Add(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, l_objTickerPlantCMEScripinfo);
                                                            l_objTempOptionTypeHashtable[l_strExchange] = l_objTempSortedList;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        l_objTempSortedList = new SortedList<int, CTickerPlantCMEScripInfo>();
                                                        if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate))
                                                        {
                                                            l_objTempSortedList.Add(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, l_objTickerPlantCMEScripinfo);
                                                            l_objTempOptionTypeHashtable[l_strExchange] = l_objTempSortedList;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Each group becomes one node. Hashtable order decides the order of the nodes, while
            // entries within a group run by ascending expiry.
            IDictionaryEnumerator l_objTempExchangeHashtableEnum = l_objTempOptionTypeHashtable.GetEnumerator();
            while (l_objTempExchangeHashtableEnum.MoveNext())
            {
                f_objLinkListCMECURFAOScripMaster.AddNode(l_objTempExchangeHashtableEnum.Value);
            }
            return 0;
        }
        /// <summary>
        /// Scans every contract detail and appends the distinct expiries of records whose symbol
        /// starts with f_strSymbol and whose option type starts with f_strOptionType; an empty
        /// option type matches all. Within each code the scan stops after the first record whose
        /// symbol is not exactly f_strSymbol. A code whose first record has another symbol
        /// therefore contributes at most that one record.
        /// </summary>
        public Int16 GetCMECURFAOExpiryDates(String f_strSymbol, String f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator l_objScripInfoHashtableEnum = m_objCMECURFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST l_objCMECURFAOEntityLinkList = new CLINKLIST();
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo;
            CCMECURFAOScripDetail l_objScripDetail;
            String l_strSymbol = "";
            String l_strOptionType = "";
            while (l_objScripInfoHashtableEnum.MoveNext())
            {
                l_objScripDetail = (CCMECURFAOScripDetail)l_objScripInfoHashtableEnum.Value;
                // A new list is made for each detail so that records from different codes never
                // mix.
                l_objCMECURFAOEntityLinkList = new CLINKLIST();
                l_objScripDetail.GetCMECURFAODetailRecords(l_objCMECURFAOEntityLinkList);
                for (Int32 l_nLoopCtr = 0; l_nLoopCtr < l_objCMECURFAOEntityLinkList.GetNoOfNodes(); l_nLoopCtr++)
                {
                    l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)l_objCMECURFAOEntityLinkList.GetNode(l_nLoopCtr);
                    if (l_objTickerPlantCMEScripInfo != null)
                    {
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                        String l_strExchange = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                        if ((false == f_ArrayListExpiryDate.Contains(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)) && l_strSymbol.StartsWith(f_strSymbol) && (l_strOptionType.StartsWith(f_strOptionType)))
                        {
                            f_ArrayListExpiryDate.Add(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate);
                        }
                    }
                    // The break test uses the last symbol read. After a null node, that is the
                    // previous record's symbol.
                    if (l_strSymbol != f_strSymbol)
                        break;
                }
            }
            return 0;
        }
        /// <summary>
        /// Appends distinct expiries for a symbol or a display tail. f_strSymbol is first looked up
        /// as a tail to find its symbol, and is used as the symbol itself if not found. Codes whose
        /// symbol starts with it are gathered, and if none are, the method returns -1. Exact mode
        /// needs an equal symbol with FUTURE or OPTION and, when a tail was given, an equal display
        /// symbol. Prefix mode takes CUR-IRD with exchange symbols starting with O, or CUR-FAO with
        /// those starting with F.
        /// </summary>
        public Int16 GetCMECURFAOExpiryDates(String f_strSymbol, String f_strOptionType, String f_strInstrument, Int32 f_nSessionIndicator, Boolean f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objList = new CLINKLIST();
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo;
            Int32 l_nFTCode = 0;
            Int32 l_nSessionIndicator = f_nSessionIndicator;
            String l_strOptionType = f_strOptionType;

            if (l_strOptionType == "")
                l_strOptionType = "XX";
            String l_strInstrument = f_strInstrument;
            String l_strExchangeTempSymbol = "";
            String l_strTempFTCode;
            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                l_strTempFTCode = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                // The tail lookup gives the same result on every pass. It is exact and
                // case-sensitive, so tails must be passed in upper case.
                if (m_objCMECURFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strExchangeTempSymbol = m_objCMECURFAOExchangeSymbolHashTable[f_strSymbol].ToString();

                }
                else
                {
                    l_strExchangeTempSymbol = f_strSymbol;
                }
                if (l_strTempFTCode.StartsWith(l_strExchangeTempSymbol))
                {
                    l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;
                    if (l_objTempFTCodeHashtable.Contains(l_nFTCode.ToString()) == false)
                    {
                        l_objTempFTCodeHashtable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }
            if (l_objTempFTCodeHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objTempFTCodeHashtableEnum = l_objTempFTCodeHashtable.GetEnumerator();
            while (l_objTempFTCodeHashtableEnum.MoveNext())
            {
                Int32 l_nTempFTCode = (Int32)l_objTempFTCodeHashtableEnum.Value;

                String l_strTempPortfolioKey = "";

                // The key uses the caller's instrument text as given, so only symbols filed under
                // that same word are visited.
                if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strTempPortfolioKey))
                {
                    CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOExpiryDates()", "CreatePortfolioKey() Failed.", 34);
                    continue;
                }

                String l_strFilteredScrpInfo = "";

                if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                {
                    CCMECURFAOScripDetail l_objTempScripDetail = new CCMECURFAOScripDetail();
                    if (1 == IsKeyExist(l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                    }
                    Hashtable l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                    if (m_objCMECURFAOFilteredHashTable.Contains(l_strTempPortfolioKey))
                    {
                        l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strTempPortfolioKey];
                    }
                    // An empty filtered table for one code is skipped, and the remaining codes are
                    // still examined.
                    if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                    {
                        Byte[] l_btFilteredCode = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                        l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                        if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btFilteredCode, l_objTickerPlantCMEScripinfo))
                        {
                            String l_strtempSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                            Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                            String l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                            String l_strtempExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                            if (f_bExactmatch == true)
                            {
                                if (l_strtempSymbol.Equals(l_strExchangeTempSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator)
                                                && (l_strInstrument == "FUTURE" || l_strInstrument == "OPTION") && l_strOptionType == l_strTempOptionType)
                                {
                                    // Here f_strSymbol was a tail, so only records whose
                                    // upper-cased display symbol equals it are kept; the tail CD12
                                    // keeps a display symbol stored as cd12 or CD12.
                                    if (l_strExchangeTempSymbol != f_strSymbol)
                                    {
                                        String l_strTempDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
                                        if (l_strtempSymbol == l_strExchangeTempSymbol)
                                        {
                                            if (f_strSymbol == l_strTempDisplaySymbol)
                                            {
                                                if (f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                                                {
                                                    f_nArrayExpiryDates.Add(l_nExpirydate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                                        {
                                            f_nArrayExpiryDates.Add(l_nExpirydate);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In prefix mode the record symbol only needs to start with the
                                // resolved symbol, so AB also admits records of ABC.
                                if (l_strtempSymbol.StartsWith(l_strExchangeTempSymbol) && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                {
                                    if ((l_strInstrument == "CUR-IRD" && l_strtempExchangeSymbol.StartsWith("O")) || (l_strInstrument == "CUR-FAO" && l_strtempExchangeSymbol.StartsWith("F")))
                                    {
                                        if (l_strOptionType == l_strTempOptionType)
                                        {
                                            if (f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                                            {
                                                f_nArrayExpiryDates.Add(l_nExpirydate);
                                            }
                                        }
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
        /// Looks up one record by code and exchange symbol and returns its expiry through the ref
        /// parameter. It returns -1 for an unknown code or a failed detail lookup. A null detail
        /// gives 0 and leaves the expiry unchanged.
        /// </summary>
        public Int16 GetCMECURFAOExpiryDate(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref Int32 f_nExpiryDate)
        {
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
            String l_strkey = "";
            CCMECURFAOScripDetail l_objScripDetail = new CCMECURFAOScripDetail();


            if (-1 == CreateKey(49, 1, f_nFTCode, ref l_strkey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOExpiryDate()", "CreateKey() Failed.", 34);
                return -1;
            }

            if (1 == IsKeyExist(l_strkey))
            {
                l_objScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strkey];
                if (l_objScripDetail != null)
                {
                    if (-1 == l_objScripDetail.GetCMECURFAOScripDetail(f_nFTCode, f_btExchangeSymbol, l_objTickerPlantCMEScripInfo))
                    {
                        return -1;
                    }
                    f_nExpiryDate = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                }
            }
            else
                return -1;
            return 0;
        }
        /// <summary>
        /// Appends the distinct expiries of option records for a symbol at a given strike text.
        /// Codes are gathered as in the other expiry queries, but the portfolio key is always built
        /// with the instrument CUR-FAO. The strike conversion here differs from the one in the
        /// display queries.
        /// </summary>
        public Int16 GetCMECURFAOExpiryDateForStrikePrice(String f_strSymbol, String f_strOptionType, Int32 f_nSessionIndicator, String f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();

            CLINKLIST l_objList = new CLINKLIST();
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripinfo;
            Int32 l_nFTCode = 0;
            Int32 l_nSessionIndicator = f_nSessionIndicator;
            String l_strStrikePrice = "";
            double l_dStrikePrice = 0;
            String l_strOptionType = f_strOptionType;
            String l_strExchangeTempSymbol = "";
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            // The instrument for the portfolio key is fixed, because the caller does not pass one.
            String l_strInstrument = "CUR-FAO";
            String l_strTempFTCode;
            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                l_strTempFTCode = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                if (m_objCMECURFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strExchangeTempSymbol = m_objCMECURFAOExchangeSymbolHashTable[f_strSymbol].ToString();

                }
                else
                {
                    l_strExchangeTempSymbol = f_strSymbol;
                }
                if (l_strTempFTCode.StartsWith(l_strExchangeTempSymbol))
                {
                    l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;
                    if (l_objTempFTCodeHashtable.Contains(l_nFTCode.ToString()) == false)
                    {
                        l_objTempFTCodeHashtable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }

                }
            }
            if (l_objTempFTCodeHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objTempFTCodeHashtableEnum = l_objTempFTCodeHashtable.GetEnumerator();
            while (l_objTempFTCodeHashtableEnum.MoveNext())
            {
                Int32 l_nTempFTCode = (Int32)l_objTempFTCodeHashtableEnum.Value;

                String l_strTempPortfolioKey = "";

                if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strTempPortfolioKey))
                {
                    CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", 34);
                    continue;
                }

                String l_strFilteredScrpInfo = "";

                if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                {
                    CCMECURFAOScripDetail l_objTempScripDetail = new CCMECURFAOScripDetail();
                    if (1 == IsKeyExist(l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                    }
                    Hashtable l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();
                    if (m_objCMECURFAOFilteredHashTable.Contains(l_strTempPortfolioKey))
                    {
                        l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strTempPortfolioKey];
                    }
                    if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                    {
                        Byte[] l_btfilteredCode = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                        l_objTickerPlantCMEScripinfo = new CTickerPlantCMEScripInfo();

                        if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btfilteredCode, l_objTickerPlantCMEScripinfo))
                        {

                            String l_strtempSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                            Int32 l_nExpirydate = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                            String l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                            String l_strtempExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                            // When the given strike has no dot, the raw stored integer text is
                            // compared, so 7250 becomes 7250.
                            if (f_strStrikePrice.Contains(".") == false)
                            {
                                l_strStrikePrice = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();
                            }
                            else
                            {
                                if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                                {
                                    // When the given strike has a dot, the stored value is used
                                    // unscaled, or multiplied by the multiplier when that is
                                    // non-zero. A stored 125 with multiplier 2 gives 250.0000, and
                                    // 7250 with multiplier 0 gives 7250.0000.
                                    l_dStrikePrice = l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
                                    if (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                                    {
                                        l_dStrikePrice = Math.Round((l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 4) * (l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier);
                                    }

                                    l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                                }
                            }
                            if ((l_strtempSymbol.Equals(l_strExchangeTempSymbol) && l_strStrikePrice == f_strStrikePrice && l_nSessionIndicator == (Int32)(l_objTickerPlantCMEScripinfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && l_strInstrument == "CUR-IRD" && l_strtempExchangeSymbol.StartsWith("O") && l_strOptionType == l_strTempOptionType))
                            {
                                // The last two characters of f_strSymbol must appear in the
                                // exchange symbol, so ABZ4 needs Z4. A symbol shorter than two
                                // characters makes Substring throw.
                                String l_strUsedforSymbol = f_strSymbol.Substring(f_strSymbol.Length-2);
                              
                                if (l_strtempExchangeSymbol.Contains(l_strUsedforSymbol))
                            {
                                if (f_nArrayExpiryDates.Contains(l_nExpirydate) == false)
                                {
                                    f_nArrayExpiryDates.Add(l_nExpirydate);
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
        /// Finds one record for the given instrument, symbol or tail, option type, strike text,
        /// expiry and session, and returns it through the ref parameter. If nothing matches, it
        /// still returns 0 and leaves the caller's object as passed in. A break leaves only the
        /// inner loop, so a later match under another code overwrites an earlier one.
        /// </summary>
        public Int16 GetCMECURFAOQuickWatch(String f_strInstrument, String f_strSymbol, String f_strOptionType, String f_strStrikePrice, Int32 f_nExpiryDate, Int32 f_nSessionIndicator, ref CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            Hashtable l_objTempFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objExchangeSymbolHashTableEnum = m_objCMECURFAOExchangeSymbolHashTable.GetEnumerator();
            CLINKLIST l_objList = new CLINKLIST();
            CTickerPlantCMEScripInfo l_objScripInfo;
            Int32 l_nFTCode = 0;
            Int32 l_nSessionIndicator = 0;
            double l_dStrikePrice = 0;
            String l_strOptionType = f_strOptionType;
            String l_strExchangeTempSymbol = "";
            // Both N/A and an empty string mean no option type and are mapped to XX.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
                l_strOptionType = "XX";
            while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
            {
                String l_strTempFTCode = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                if (m_objCMECURFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strExchangeTempSymbol = m_objCMECURFAOExchangeSymbolHashTable[f_strSymbol].ToString();

                }
                else
                {
                    l_strExchangeTempSymbol = f_strSymbol;
                }
                if (l_strTempFTCode.StartsWith(l_strExchangeTempSymbol))
                {
                    l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;
                    if (l_objTempFTCodeHashtable.Contains(l_nFTCode.ToString()) == false)
                    {
                        l_objTempFTCodeHashtable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }
            if (l_objTempFTCodeHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objTempExchangeSimulatorHashTableEnum = l_objTempFTCodeHashtable.GetEnumerator();
            while (l_objTempExchangeSimulatorHashTableEnum.MoveNext())
            {
                Int32 l_nTempFTCode = (Int32)l_objTempExchangeSimulatorHashTableEnum.Value;

                String l_strTempPortfolioKey = "";

                // A key failure here aborts with -1 instead of skipping the code.
                if (-1 == CreatePortfolioKey(49, 1, l_nTempFTCode, f_strInstrument, f_nSessionIndicator, l_strOptionType, ref l_strTempPortfolioKey))
                {
                    CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOQuickWatch()", "CreatePortfolioKey() Failed.", 34);
                    return -1;
                }

                String l_strFilteredScrpInfo = "";

                if (-1 != CreateKey(49, 1, l_nTempFTCode, ref l_strFilteredScrpInfo))
                {
                    CCMECURFAOScripDetail l_objTempScripDetail = new CCMECURFAOScripDetail();
                    if (1 == IsKeyExist(l_strFilteredScrpInfo))
                    {
                        l_objTempScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strFilteredScrpInfo];
                    }

                    CLINKLIST l_objTempLinkListCMECURFAOScripMaster = new CLINKLIST();
                    Hashtable l_objTempFilteredSymbolAndFTCodeHashTable = new Hashtable();

                    if (m_objCMECURFAOFilteredHashTable.Contains(l_strTempPortfolioKey))
                    {
                        l_objTempFilteredSymbolAndFTCodeHashTable = (Hashtable)m_objCMECURFAOFilteredHashTable[l_strTempPortfolioKey];
                    }

                    if (l_objTempFilteredSymbolAndFTCodeHashTable.Count == 0)
                    {
                        continue;
                    }

                    IDictionaryEnumerator l_objTempFilteredSymbolAndFTCodeHashTableEnum = l_objTempFilteredSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objTempFilteredSymbolAndFTCodeHashTableEnum.MoveNext())
                    {
                        Byte[] l_btfilteredCode = (Byte[])l_objTempFilteredSymbolAndFTCodeHashTableEnum.Value;

                        l_objScripInfo = new CTickerPlantCMEScripInfo();
                        if (-1 != l_objTempScripDetail.GetCMECURFAOScripDetail(l_nTempFTCode, l_btfilteredCode, l_objScripInfo))
                        {
                            String l_strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                            Int32 l_nExpirydate = l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                            String l_strTempOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                            String l_strExchangesymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);
                            l_nSessionIndicator = (Int32)l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;

                            // A FUTURE with no strike is matched on symbol, session, option type
                            // XX, expiry and upper-cased display symbol. The strike tests that
                            // follow are then skipped by continue.
                            if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                            {
                                if (l_strScripSymbol.Equals(l_strExchangeTempSymbol) && f_nSessionIndicator == l_nSessionIndicator && l_strOptionType == "XX" && f_nExpiryDate == l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate && l_strExchangesymbol.ToUpper() == f_strSymbol.ToUpper())
                                {
                                    f_objTickerPlantCMEScripInfo = l_objScripInfo;
                                    break;
                                }
                                continue;
                            }
                            double l_dStrikeprice = 0;
                            if (f_strStrikePrice != "")
                            {
                                l_dStrikeprice = Convert.ToDouble(f_strStrikePrice);

                                l_dStrikePrice = 0;
                                if (l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                                {
                                    // The stored strike is read afresh for each record, so a record
                                    // with a zero strike is compared as zero.
                                    l_dStrikePrice = l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
                                }
                                if (l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                                {
                                    // The typed strike is scaled up to the stored integer form, so
                                    // 72.5 with multiplier 3 gives 72.5 × 1000 = 72500, which
                                    // equals a stored 72500. With multiplier 0, the typed value is
                                    // compared unscaled.
                                    l_dStrikeprice = Math.Round((l_dStrikeprice * Math.Pow(10, l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier)));
                                }
                            }
                            // The option type uses StartsWith, so a typed prefix matches any
                            // stored type that begins with it. An empty strike leaves both values
                            // at 0, so any stored strike passes.
                            if (l_strScripSymbol.Equals(l_strExchangeTempSymbol) && l_strTempOptionType.StartsWith(l_strOptionType) && l_dStrikePrice == l_dStrikeprice && f_nExpiryDate == l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate && f_nSessionIndicator == l_nSessionIndicator && l_strExchangesymbol.ToUpper() == f_strSymbol.ToUpper())
                            {
                                f_objTickerPlantCMEScripInfo = l_objScripInfo;
                                break;
                            }
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Lists distinct strikes, as six-decimal text sorted numerically, for the option records
        /// of one tail, option type, session and expiry. Only OPTION is handled. f_strSymbol must
        /// be a tail in the display-tail table, and the first symbol equal to that tail's symbol
        /// supplies the single code used. When no code is found, the list is only sorted, and only
        /// if it already holds entries.
        /// </summary>
        public Int16 GetCMECURFAOStrikePrice(String f_strSymbol, String f_strInstrument, String f_strOptionType, Int32 f_nSessionIndicator, Int32 f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            Int32 l_nFTCode = 0;

            String l_strTempSymbol = "";
            // There is no fallback, so an unknown tail leaves the symbol empty, which matches only
            // an empty symbol key.
            if (m_objCMECURFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                l_strTempSymbol = m_objCMECURFAOExchangeSymbolHashTable[f_strSymbol].ToString();
            }
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator l_objSymbolAndFTCodeHashTableEnum = m_objCMECURFAOSymbolAndFTCodeHashTable.GetEnumerator();
                String l_strCodeSymbol = "";
                while (l_objSymbolAndFTCodeHashTableEnum.MoveNext())
                {
                    l_strCodeSymbol = (String)l_objSymbolAndFTCodeHashTableEnum.Key;
                    if (l_strCodeSymbol.Equals(l_strTempSymbol))
                    {
                        l_nFTCode = (Int32)l_objSymbolAndFTCodeHashTableEnum.Value;
                        break;
                    }
                }
            }
            // A code of 0 is taken to mean that no code was found.
            if (l_nFTCode != 0)
            {
                CLINKLIST l_objCMECURFAOScripDetailLinkList = new CLINKLIST();
                String l_strTemp = "";
                if (-1 == CreateKey(49, 1, l_nFTCode, ref l_strTemp))
                {
                    return -1;
                }
                // The indexer returns null for a missing key, and the call on the next line would
                // then throw NullReferenceException.
                CCMECURFAOScripDetail l_objScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strTemp];
                l_objScripDetail.GetCMECURFAODetailRecords(l_objCMECURFAOScripDetailLinkList);
                {
                    String l_strDSymbol = "";
                    String l_strexSymbol = "";
                    String l_stroption = "";
                    Int32 l_nSesnInd;
                    CTickerPlantCMEScripInfo l_objScripInfo;
                    for (Int32 l_nLoopCtr = 0; l_nLoopCtr < l_objCMECURFAOScripDetailLinkList.GetNoOfNodes(); l_nLoopCtr++)
                    {
                        l_objScripInfo = new CTickerPlantCMEScripInfo();
                        l_objScripInfo = (CTickerPlantCMEScripInfo)l_objCMECURFAOScripDetailLinkList.GetNode(l_nLoopCtr);

                        l_strDSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
                        l_strexSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                        l_strexSymbol = l_strexSymbol.Substring(l_strexSymbol.LastIndexOf(':') + 1);
                        l_stroption = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);

                        if (f_strOptionType == l_stroption)
                        {
                            l_nSesnInd = (Int32)l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
                            // The display symbol is upper-cased, so f_strSymbol must be upper case
                            // to match. The option type is compared exactly.
                            if (f_nSessionIndicator == l_nSesnInd && f_nExpiryDate == l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate && f_strSymbol == l_strDSymbol)
                            {
                                // Divides the stored strike by 10 to the power of the multiplier
                                // and rounds to that many digits. A stored 72500 with multiplier 3
                                // gives 72.5, written as 72.500000; multiplier 0 gives
                                // 72500.000000.
                                double l_dStrikePrice = Math.Round(Math.Round(l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0, (Int32)l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier) * (1 / Math.Pow(10, l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier)), (Int32)l_objScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier);
                                String l_strstrike = l_dStrikePrice.ToString("0.000000");
                                if (f_nArrayStrikePrices.Contains(l_strstrike) == false)
                                {
                                    f_nArrayStrikePrices.Add(l_strstrike);
                                }
                            }
                        }
                    }
                }
            }
            if (f_nArrayStrikePrices.Count > 0)
            {
                // Strikes are sorted by numeric value, so "95.000000" sorts before "100.000000".
                f_nArrayStrikePrices.Sort(new CStrikePriceComparer());
            }
            return 0;
        }
        internal class CStrikePriceComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
            }
        }
        /// <summary>
        /// Reverses ConvertStructToClassInfo for writing. Each byte field gets a new array of its
        /// exact width before the copy, so the struct never shares arrays with the class. The class
        /// arrays must be at least those widths, or Buffer.BlockCopy throws.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo, ref tagInfoFeedCMEScripInfo f_stInfoFeedCMECURFAOScripinfo)
        {
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCMECURFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.FTCode = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExchangeDescription = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.ExchangeDescription, 0, 101);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedCMECURFAOScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedCMECURFAOScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate;
            return 0;
        }
        /// <summary>
        /// Runs the record numbering and time tracking of LoadCMECURFAOScripMasterFileInfo over
        /// every node, without the real-time flag filter and without touching any index table. FULL
        /// numbers the nodes 1, 2, 3 and so on by position; INCREMENTAL sets each number to 0 and
        /// the counter to -1.
        /// </summary>
        public Int16 ModifyTimeParameterForCMECURFAOScripMasterFileInfo(CLINKLIST f_objCMECURFAOScripMasterList, TransferType f_enumtransferType)
        {

            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = null;
            Int32 l_nTotalCnt = 0;
            l_nTotalCnt = f_objCMECURFAOScripMasterList.GetNoOfNodes();

            if (f_enumtransferType == TransferType.FULL)
            {
                m_nRecordNo = 0;
            }

            for (Int32 l_nCount = 0; l_nCount < l_nTotalCnt; l_nCount++)
            {
                if (l_nCount == 0)
                {
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURFAOScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantCMEScripInfo != null)
                {
                    if (l_nCount == 0)
                    {
                        // The minimum restarts at the first node's time and then falls to any
                        // smaller time below, while the maximum is only ever raised.
                        m_nMinTime = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumtransferType == TransferType.FULL)
                    {
                        l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = (l_nCount + 1);
                        m_nRecordNo++;
                    }
                    else if (f_enumtransferType == TransferType.INCREMENTAL)
                    {
                        l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    if (l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                        m_nMaxLastUpdatetime = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;

                    if (l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime < m_nMinTime)
                        m_nMinTime = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
                }
            }
            return 0;
        }

        /// <summary>
        /// Queues each node for WriteCMECURFAOScrip under a key that
        /// CCMECURFAOScripDetail.CreateKey builds from the code and the exchange-symbol bytes. A
        /// key already queued keeps its first object until the queue is cleared. A key failure
        /// returns -1, with the earlier nodes already queued.
        /// </summary>
        public Int16 AddInChangeRecordsHash(CLINKLIST f_objCMECURFAOScripMasterList)
        {
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = null;
            Int32 l_nnoofnodes = f_objCMECURFAOScripMasterList.GetNoOfNodes();
            for (Int32 l_nCount = 0; l_nCount < l_nnoofnodes; l_nCount++)
            {
                if (l_nCount == 0)
                {
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURFAOScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantCMEScripInfo != null)
                {
                    String l_strKey = "";
                    if (-1 == CCMECURFAOScripDetail.CreateKey(49, 1, l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, ref l_strKey))
                    {
                        CErrorLog.WriteLog("CMEScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", 34);
                        return -1;
                    }
                    if (!m_objUpdatedKeyHashTable.Contains(l_strKey))
                    {
                        m_objUpdatedKeyHashTable.Add(l_strKey, l_objTickerPlantCMEScripInfo);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes every queued record back into its slot in the master file through the shared
        /// stream. The slot starts at (record number − 1) × record size, with the number taken from
        /// the detail object for the record's key. The queue is cleared only after every entry has
        /// been processed. An unknown code or any exception returns -1 and leaves the queue as it
        /// was, including entries already written.
        /// </summary>
        public Int16 WriteCMECURFAOScrip()
        {
            try
            {
                FileStream l_ReadFileCMECURFAO;
                String l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\CMECURFAOScripMaster.dat";
                l_ReadFileCMECURFAO = CGetCMECURFAOScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURFAO;

                IDictionaryEnumerator l_objEnum = m_objUpdatedKeyHashTable.GetEnumerator();

                while (l_objEnum.MoveNext())
                {
                    // The queue key is the detail-level key, while the contract table is reached
                    // through the code-only key built below.
                    String l_strkey = l_objEnum.Key.ToString();
                    CTickerPlantCMEScripInfo l_objTickerPlantCMECURFAOScripInfo = new CTickerPlantCMEScripInfo();
                    l_objTickerPlantCMECURFAOScripInfo = (CTickerPlantCMEScripInfo)l_objEnum.Value;

                    String l_strKey = "";
                    if (-1 == CreateKey(49, 1, l_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, ref l_strKey))
                    {
                        CErrorLog.WriteLog("CMEScripInfo.cs", " WriteCMECURFAOScrip()", " CreateKey() Failed.", 34);
                        return -1;
                    }

                    if (m_objCMECURFAOScripInfoHashtable.ContainsKey(l_strKey))
                    {
                        CCMECURFAOScripDetail l_objScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strKey];
                        Int32 l_nRecordNumber = 0;
                        // The detail reports the record's current slot number. A failed lookup
                        // skips the record without a log entry, and the final Clear still removes
                        // it from the queue.
                        if (-1 != l_objScripDetail.GetCMECURFAOScripDetail(l_strkey, ref l_nRecordNumber))
                        {
                            // The stored number is replaced so that the write goes to the slot the
                            // detail reports.
                            if (l_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo != l_nRecordNumber)
                            {
                                l_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = l_nRecordNumber;
                            }

        
                            tagInfoFeedCMEScripInfo l_stInfoFeedCMECURFAOScripinfo = new tagInfoFeedCMEScripInfo();
                            ConvertClassToStructInfo(l_objTickerPlantCMECURFAOScripInfo,ref l_stInfoFeedCMECURFAOScripinfo);
                            // The packet size equals the record size used when reading, so the
                            // slots line up; record 3 is written at offset 2 × size.
                            Int32 l_PacketSize = Marshal.SizeOf(l_stInfoFeedCMECURFAOScripinfo);
                            byte[] SendPacketBuffer = new byte[l_PacketSize];
                            System.IntPtr Ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(SendPacketBuffer.Length);
                            Marshal.StructureToPtr(l_stInfoFeedCMECURFAOScripinfo, Ptr, true);
                          
                            Marshal.Copy(Ptr, SendPacketBuffer, 0, SendPacketBuffer.Length);
                            // Freeing up for next Structure
                            Marshal.FreeCoTaskMem(Ptr);
                      

                            // A record number of 0 would give a negative offset, which makes Seek
                            // throw; the catch then turns that into -1.
                            l_ReadFileCMECURFAO.Seek((l_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo - 1) * l_PacketSize, SeekOrigin.Begin);

                            l_ReadFileCMECURFAO.Write(SendPacketBuffer, 0, l_PacketSize);
                        
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("CMEScripInfo.cs", "  WriteCMECURFAOScrip()", "Key does not exist in Hash", 34);
                        return -1;
                    }
                }
                // The queue is cleared only after the loop completes, so an early return keeps
                // every entry queued.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Copies the first and last delivery dates of the record with this code and exact exchange
        /// symbol into the caller's object, and the first match ends the scan. An unknown code, or
        /// no match, returns 0 and leaves the object unchanged. A key failure is only logged.
        /// </summary>
        public Int16 GetCMEGetQuoteScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            IDictionaryEnumerator l_objScripInfoHashtableEnum = m_objCMECURFAOScripInfoHashtable.GetEnumerator();

            CLINKLIST l_objCMECURFAOEntityLinkList = new CLINKLIST();
            String l_strExchangesymbol = CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            String l_strkey = "";
            if (-1 == CreateKey(49, 1, f_nFTCode, ref l_strkey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", "  GetCMEGetQuoteScripInfo()", "CreateKey() Failed.", 34);
            }
            CCMECURFAOScripDetail objCMECURFAOScripDetail = new CCMECURFAOScripDetail();
            String l_strExchangeSymbol = "";
            if (m_objCMECURFAOScripInfoHashtable.ContainsKey(l_strkey))
            {
                objCMECURFAOScripDetail = new CCMECURFAOScripDetail();
                objCMECURFAOScripDetail = (CCMECURFAOScripDetail)m_objCMECURFAOScripInfoHashtable[l_strkey];

                Int32 l_nRecordNo = -1;
                objCMECURFAOScripDetail.GetCMECURFAODetailRecords(l_objCMECURFAOEntityLinkList);
            }
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
            {

                for (Int32 l_nLoopCtr = 0; l_nLoopCtr < l_objCMECURFAOEntityLinkList.GetNoOfNodes(); l_nLoopCtr++)
                {
                    l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
                    l_objTickerPlantCMEScripInfo = (CTickerPlantCMEScripInfo)l_objCMECURFAOEntityLinkList.GetNode(l_nLoopCtr);
                    if (l_objTickerPlantCMEScripInfo != null)
                    {
                        l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                        // Both the code and the trimmed exchange symbol must match, and the symbol
                        // comparison is case-sensitive.
                        if (f_nFTCode == l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode && l_strExchangesymbol == l_strExchangeSymbol)
                        {
                            f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate;
                            f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = l_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate;
                            break;

                        }
                    }

                }
            }
            return 0;
        }

    }
}
