/*
 * Keeps the mutual-fund scrip master in the MFScripMaster database table and answers lookups on
 * it. UpdateMFScripMasterIncrementalFileInfo reads fixed-size binary records from a file and, for
 * each one, deletes and reinserts the matching row. While doing so it tracks the smallest and
 * largest last-trade timestamp it sees, which the two GetTemp methods then return.
 * InitializeMFcripMasterFileInfoForSymbolSearch reads the whole table back, feeds scheme names
 * into the shared symbol search tree and groups scheme rows per fund name into DataSets that
 * GetHashtable hands out. The other getters run their own queries, and GetMFScripInfo also caches
 * found records by key. Every method reuses one query string field and one reader field, opening
 * and closing the reader within its call, so calls must not overlap.
 */
namespace TickerPlant_MutualFund
{
    using System;
    using System.IO;
    using System.Data;
    using System.Data.OleDb;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Text;

    public class CMFScripInfo
    {
        /// <summary>
        /// Maps a first-level key (segment|instrument type|fund name) to a DataSet holding one
        /// MutualFundMaster table with a row per scheme of that fund. It is filled by
        /// InitializeMFcripMasterFileInfoForSymbolSearch and entries are only ever added.
        /// </summary>
        private Hashtable m_objHashTableMutualFundNameandSchemeDetail = new Hashtable();
        /// <summary>
        /// Cache for GetMFScripInfo, keyed as CreateKey builds keys. It holds the caller's object
        /// from the first database hit, so later hits return that same instance.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Shared by all methods; each sets it just before running its query.
        /// </summary>
        private String m_strQueryString = "";
        /// <summary>
        /// Every query runs through this data layer. ExecuteQuery's result is cast to
        /// OleDbDataReader and may be null, which every caller tests.
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        /// <summary>
        /// Shared reader, closed and disposed before each method returns normally.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Largest and smallest LastTradeTimeStamp seen by the last
        /// UpdateMFScripMasterIncrementalFileInfo call; both are reset to 0 when it starts.
        /// </summary>
        private Int32 m_nMaxTempLastUpdatetime;
        private Int32 m_nMinTempLastUpdatetime;

        /// <summary>
        /// Returns the highest nLstTraTim in the table. It returns 0 when the table is empty, when
        /// every value is NULL (MAX then yields NULL) or when the query gives no reader.
        /// </summary>
        public Int32 GetMaxLastUpdateTime()
        {
            Int32 l_nMaxTime = 0;
            m_strQueryString = "select max(nLstTraTim) as maxtime from MFScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The aggregate returns a single row; the DBNull test keeps an empty table
                    // from making GetInt32 throw.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nMaxTime;
        }
        /// <summary>
        /// Works like GetMaxLastUpdateTime but for the lowest value. Since 0 also means no data, a
        /// real minimum of 0 cannot be told apart from an empty table.
        /// </summary>
        public Int32 GetMinLastUpdateTime()
        {
            Int32 l_nMinTime = 0;
            m_strQueryString = "select min(nLstTraTim) as mintime from MFScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        l_nMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nMinTime;
        }

        /// <summary>
        /// Returns the value left by the last UpdateMFScripMasterIncrementalFileInfo, or 0 before
        /// any call and after a file with no records.
        /// </summary>
        public Int32 GetTempMFMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

	    /// <summary>
	    /// Counterpart for the smallest timestamp, with the same 0 cases.
	    /// </summary>
	    public Int32 GetTempMFMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Applies an incremental master file to MFScripMaster one record at a time and returns 0.
        /// Exceptions from file or database access are not caught here and pass to the caller.
        /// </summary>
        public Int16 UpdateMFScripMasterIncrementalFileInfo(String f_strFileName)
        {
            String l_strMFTableName = "MFScripMaster";
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";
            FileStream l_objFileStream;
            Object l_objRecord;
            tagInfoFeedMFScripInfo l_objInfoFeedMFScripInfo;
            // Files are looked for only in this folder under the startup path. f_strFileName is
            // appended to it, so it has to be a bare file name.
            String l_strIncrementalMasterFileDirectory = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";

            if (l_strIncrementalMasterFileDirectory != null && Directory.Exists(l_strIncrementalMasterFileDirectory) == false)
            {
                Directory.CreateDirectory(l_strIncrementalMasterFileDirectory);
            }

            // A trailing backslash is ensured so that appending the file name gives a proper path.
            if (l_strIncrementalMasterFileDirectory.EndsWith(@"\") == false)
            {
                l_strIncrementalMasterFileDirectory = l_strIncrementalMasterFileDirectory + @"\";
            }
            String l_strFilePath = l_strIncrementalMasterFileDirectory + f_strFileName;

            // A missing file is created empty so the open below succeeds. The read loop then gets
            // no bytes, nothing is written and both temp timestamps stay 0.
            if (File.Exists(l_strFilePath) == false)
            {
                l_objFileStream = new FileStream(l_strFilePath, FileMode.CreateNew);
                l_objFileStream.Close();
            }

            l_objFileStream = new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read);

            // One buffer of exactly one marshalled record is reused for every read.
            // CheckFileSizeIntegrity tests whether a file length is a whole number of such
            // records.
            Byte[] l_btArrayRecord = new Byte[Marshal.SizeOf(typeof(tagInfoFeedMFScripInfo))];
            while (l_objFileStream.Read(l_btArrayRecord, 0, l_btArrayRecord.Length) > 0)
            {
                l_objInfoFeedMFScripInfo = new tagInfoFeedMFScripInfo();

                // PtrToStructure needs a pointer, so the bytes are first copied into unmanaged
                // memory; the block is freed at the end of each iteration.
                IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedMFScripInfo));
                Marshal.Copy(l_btArrayRecord, 0, l_ptrRecord, Marshal.SizeOf(l_objInfoFeedMFScripInfo));
                l_objRecord = (Object)Marshal.PtrToStructure(l_ptrRecord, l_objInfoFeedMFScripInfo.GetType());
                l_objInfoFeedMFScripInfo = (tagInfoFeedMFScripInfo)l_objRecord;
                // The minimum is seeded from the first record. Example: stamps 500, 300, 800 move
                // the minimum 500 → 300 and the maximum 500 → 500 → 800, ending at 300 and 800.
                // Because the seed test is on 0, a record stamped 0 drops the minimum to 0 and the
                // next record seeds it afresh.
                if (m_nMinTempLastUpdatetime == 0)
                {
                    m_nMinTempLastUpdatetime = l_objInfoFeedMFScripInfo.ScripDetail.LastTradeTimeStamp;
                }

                // The maximum starts at 0, so it stays 0 when all stamps are 0 or negative.
                if (l_objInfoFeedMFScripInfo.ScripDetail.LastTradeTimeStamp > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = l_objInfoFeedMFScripInfo.ScripDetail.LastTradeTimeStamp;
                }

                if (l_objInfoFeedMFScripInfo.ScripDetail.LastTradeTimeStamp < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = l_objInfoFeedMFScripInfo.ScripDetail.LastTradeTimeStamp;
                }

                // This frees any marshaller allocations inside the unmanaged block. The managed
                // struct already read keeps its own arrays for the queries below.
                Marshal.DestroyStructure(l_ptrRecord, l_objInfoFeedMFScripInfo.GetType());

                // The scheme code is cleaned the same way for the delete and the insert, so a
                // reinserted row is matched by the next delete for the same record.
                String l_strTPSCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.TPSchemeCode);

                // Delete then insert acts as an upsert on FTCode plus the cleaned TP scheme code.
                // A record already in the table is replaced, a new one is added, and duplicates
                // within one file leave only the last.
                this.m_strQueryString = "delete from  " + l_strMFTableName + "  where nFTCode = " + l_objInfoFeedMFScripInfo.ScripDetail.FTCode + " and sTPSchCode ='" + l_strTPSCode + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Values are listed without column names, so their order must match
                // MFScripMaster's column order. The order is: segment, 0, instrument type, 0,
                // header timestamp, a blank string, 0, then the scheme fields from FTCode through
                // the unique symbol. Text fields pass through
                // RemoveTrailingNullCharAndHandleSingleQoute before being quoted.
                this.m_strQueryString = "insert into " + l_strMFTableName + " values(" + (Int16)TickerPlant_Common.CMarketSegment.MFSCHEME + "," + 0 + "," + (Int16)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND + "," + 0 + "," + l_objInfoFeedMFScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' '," + 0 + "," + l_objInfoFeedMFScripInfo.ScripDetail.FTCode + "," + l_objInfoFeedMFScripInfo.ScripDetail.SchemeCode + ",'" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.MutualFundName) + "'," + "'" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.SchemeName) + "'," + l_objInfoFeedMFScripInfo.ScripDetail.SchemeType + "," + l_objInfoFeedMFScripInfo.ScripDetail.SchemeCategory + "," + l_objInfoFeedMFScripInfo.ScripDetail.LaunchDate + ",'" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.MinimumSubscriptionAmount) + "'," + l_objInfoFeedMFScripInfo.ScripDetail.PriceMultiplier + "," + l_objInfoFeedMFScripInfo.ScripDetail.LastTradeTimeStamp + "," + "'" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.SourceSiteName) + "','" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.TPSchemeCode) + "','" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.ISINCode) + "'," + l_objInfoFeedMFScripInfo.ScripDetail.AMFCode + ",'" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMFScripInfo.ScripDetail.UniqueSymbol) + "')";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Released once per record, after both queries.
                Marshal.FreeCoTaskMem(l_ptrRecord);
            }
            l_objFileStream.Close();
            return 0;
        }

        /// <summary>
        /// Loads every row of MFScripMaster into the symbol search tree and the per-fund DataSets.
        /// The file named by f_strFileName is only checked for existence, not read. Returns -1 when
        /// that file is missing and 0 otherwise.
        /// </summary>
        public Int16 InitializeMFcripMasterFileInfoForSymbolSearch(String f_strFileName)
        {
            if (TickerPlant_Common.CCommonFunctions.CheckFileExists(f_strFileName) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("MFScripInfo.cs", " CheckFileExists()", "File doesn't exists.", (Int16)23);
                return -1;
            }
            // These locals carry across rows, but each is overwritten for every row before use.
            String l_ScripKey = "", l_FirstLevelScripKey = "", l_SchemeName = "", l_MFName = "", l_QueryName = "";
            Int32 l_nSchemeType = -1;
            Int32 l_nSchemeCategory = -1;
            m_strQueryString = "select  nFTCode, nSchCode, sMFName,sSchName,nSchType,nSchCat,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,sSrcSitNam,sTPSchCode,sTPISINCod,nAMFCOde,sUniqSym  from MFScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    String l_strTPSCode = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode"))).ToString().Trim();
                    l_SchemeName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName"))).ToString().Trim();
                    Int32 l_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_nSchemeType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchType"));
                    l_nSchemeCategory = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCat"));
                    String l_strMFName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName"))).ToString().Trim();
                    // The key is segment|instrument|FTCode|TP scheme code, the same form
                    // GetMFScripInfo uses for its cache, so search tree entries point at keys that
                    // lookup can rebuild.
                    if (CreateKey((Int32)TickerPlant_Common.CMarketSegment.MFSCHEME, (Int32)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND, l_nFTCode, Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim()), ref l_ScripKey) == -1)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("MFScripInfo.cs", " InitializeMFcripMasterFileInfoForSymbolSearch()", "CreateKey() Failed.", (Int16)23);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }

                    // Rows with a blank scheme name stay out of the search tree, and nothing is
                    // added while the shared tree is null. Example: scheme "Growth Plan" gives the
                    // search text "GROWTH PLAN.MF", mapped to the row's key followed by "@@1".
                    if (l_SchemeName.Trim() != "" && TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllMutualFund != null)
                    {
                        l_QueryName = (l_SchemeName + ".MF").ToUpper();
                        TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllMutualFund.AddOrUpdateNode(l_QueryName, l_ScripKey + "@@" + 1);
                    }

                    // The first-level key leaves out FTCode and scheme code, so all schemes of one
                    // fund name collect under one entry.
                    if (CreateKeyFirstLevel((Int32)TickerPlant_Common.CMarketSegment.MFSCHEME, (Int32)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND, l_strMFName, ref l_FirstLevelScripKey) == -1)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("MutualFundScripInfo.cs", " AddOrUpdateMutualFundScripDetail()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CMarketSegment.MFSCHEME);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }

                    DataSet l_objTemp;
                    // A known fund gets one more row in its existing table, and a new fund gets a
                    // new DataSet with one four-column table. Columns.Add with only a name makes
                    // string columns, so scheme type and category are stored as text.
                    if (m_objHashTableMutualFundNameandSchemeDetail.ContainsKey(l_FirstLevelScripKey))
                    {
                        l_objTemp = (DataSet)this.m_objHashTableMutualFundNameandSchemeDetail[l_FirstLevelScripKey];

                        DataTable l_objDataTable = l_objTemp.Tables["MutualFundMaster"];
                        l_objDataTable.Rows.Add(new object[] { l_strMFName, l_SchemeName, l_nSchemeType, l_nSchemeCategory });
                    }
                    else
                    {
                        DataTable l_objDataTable = new DataTable();
                        l_objDataTable.TableName = "MutualFundMaster";
                        l_objDataTable.Columns.Add("MutualFundName");
                        l_objDataTable.Columns.Add("SchemeName");
                        l_objDataTable.Columns.Add("SchemeType");
                        l_objDataTable.Columns.Add("SchemeCategory");
                        l_objDataTable.Rows.Add(new object[] { l_strMFName, l_SchemeName, l_nSchemeType, l_nSchemeCategory });

                        DataSet l_objMutualFund = new DataSet();
                        l_objMutualFund.Tables.Add(l_objDataTable);
                        if (!this.m_objHashTableMutualFundNameandSchemeDetail.ContainsKey(l_FirstLevelScripKey))
                        {
                            this.m_objHashTableMutualFundNameandSchemeDetail.Add(l_FirstLevelScripKey, l_objMutualFund);
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Also returns 0 when the query gives no reader.
            return 0;
        }
        /// <summary>
        /// Joins the parts with '|', taking the scheme code bytes through RemoveTrailingNullChar.
        /// For example, segment 7, type 2 and FTCode 101 give "7|2|101|" followed by the scheme
        /// code text. It always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId,
                               Int32 f_nInstrumentType,
                               Int32 f_nFTCode,
                               Byte[] f_btTPSchemeCode,
                               ref String f_strMFScripKey)
        {
            f_strMFScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btTPSchemeCode);
            return 0;
        }
        /// <summary>
        /// Builds the same form without FTCode and scheme code: segment 7, type 2 and fund "Fund A"
        /// give "7|2|Fund A". The name is used as given, and
        /// InitializeMFcripMasterFileInfoForSymbolSearch passes it trimmed. It always returns 0.
        /// </summary>
        public static Int16 CreateKeyFirstLevel(Int32 f_nSegmentId,
                               Int32 f_nInstrumentType,
                               String f_strMFName,
                               ref String f_strMFScripKey)
        {
            f_strMFScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_strMFName;
            return 0;
        }
        public Int16 Cleanup()
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 when the length divides evenly by the marshalled record size, including a
        /// length of 0, and -1 otherwise. With a record size of N, a 3N-byte file passes and a 3N +
        /// 1 byte file fails.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedMFScripInfo)) == 0)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Fills the caller's object from the rows whose fund and scheme names match, so with
        /// several matches the last row wins. Returns 0 even when nothing matched and the object is
        /// untouched; -1 comes only from an exception while reading.
        /// </summary>
        public Int16 GetMFForQuickWatch(String f_strMFCompany, String f_strSchemeName, ref CTickerPlantMFScripInfo f_objTickerPlantMFScripInfo)
        {
            String l_strScheme = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSchemeName);
            String l_strMFName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strMFCompany);

            m_strQueryString = "select  nFTCode, nSchCode, sMFName,sSchName,nSchType,nSchCat,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,sSrcSitNam,sTPSchCode,sTPISINCod,nAMFCOde,sUniqSym  from MFScripMaster where sMFName ='" + l_strMFName + "' and sSchName ='" + l_strScheme + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            try
            {
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // Segment and instrument type are set per row, so they are written only
                        // when at least one row matched.
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int16)TickerPlant_Common.CMarketSegment.MFSCHEME;
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int16)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND;

                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCode"));
                        // Encoding.ASCII yields one byte per character, so the count equals the
                        // byte array's length. Only that many bytes are overwritten, and later
                        // bytes keep what the destination held before. Text longer than the
                        // destination array makes BlockCopy throw, which ends in -1.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName")).ToString().Trim().Length);

                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeType = (Int16)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchType")));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCategory = (Int16)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCat")));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLaunchDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLaunchDat"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMinimumSubscriptionAmount, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim().Length);
                        // nPrcMulti is read as a double, matching the Double field.
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nPriceMultiplier = (Double)(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLastTradeTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraTim"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSrcSitNam")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSourceSiteName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSrcSitNam")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPISINCod")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btISINCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPISINCod")).ToString().Trim().Length);
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nAMFCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAMFCOde"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim().Length);
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
                // The exception skips the close inside the try, so the reader is closed here as
                // well.
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Looks up one record by FTCode and scheme code, first in m_objScripInfoHashtable and then
        /// in MFScripMaster. Returns 0 when it is found in either place and -1 otherwise.
        /// </summary>
        public Int16 GetMFScripInfo(Int32 f_nFTCode, Byte[] f_btSchemeCode, ref CTickerPlantMFScripInfo f_objTickerPlantMFScripInfo)
        {
            String l_strScripKey = "";
            // This cleaned text goes into the SQL, while the cache key below is built from the raw
            // bytes through CreateKey.
            String l_scripIdentifier = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSchemeCode);
            Int16 l_nRetvalue = 0;
            if (CreateKey((Int32)TickerPlant_Common.CMarketSegment.MFSCHEME, (Int32)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND, f_nFTCode, f_btSchemeCode, ref l_strScripKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("MFScripInfo.cs", " InitializeMFcripMasterFileInfoForSymbolSearch()", "CreateKey() Failed.", (Int16)23);
                return -1;
            }

            // A cache hit replaces the caller's reference with the cached instance. From then on
            // the caller and the cache share one object, so a change through either shows in the
            // other.
            if (this.m_objScripInfoHashtable.Contains(l_strScripKey))
            {
                l_nRetvalue = 1;
                f_objTickerPlantMFScripInfo = ((CTickerPlantMFScripInfo)(this.m_objScripInfoHashtable[l_strScripKey]));
            }
            else
            {
                // Exceptions while reading rows are not caught here and pass to the caller with
                // the reader open.
                m_strQueryString = "select  nFTCode, nSchCode, sMFName,sSchName,nSchType,nSchCat,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,sSrcSitNam,sTPSchCode,sTPISINCod,nAMFCOde,sUniqSym  from MFScripMaster where nFTCode =" + f_nFTCode + " and sTPSchCode ='" + l_scripIdentifier + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int16)TickerPlant_Common.CMarketSegment.MFSCHEME;
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int16)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND;
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName")).ToString().Trim().Length);
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeType = (Int16)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchType")));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCategory = (Int16)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCat")));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLaunchDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLaunchDat"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMinimumSubscriptionAmount, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim().Length);
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nPriceMultiplier = (Double)(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLastTradeTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraTim"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSrcSitNam")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSourceSiteName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSrcSitNam")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPISINCod")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btISINCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPISINCod")).ToString().Trim().Length);
                        f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nAMFCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAMFCOde"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim()), 0, f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim().Length);

                        // The caller's own object goes into the cache on the first matching row.
                        // Further matching rows overwrite that same object, so the cache ends up
                        // with the last row's values.
                        l_nRetvalue = 1;
                        if (!this.m_objScripInfoHashtable.Contains(l_strScripKey))
                        {
                            this.m_objScripInfoHashtable.Add(l_strScripKey, f_objTickerPlantMFScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // Also -1 when the reader is null or no row matched; the caller's object is then left
            // as it was.
            if (l_nRetvalue == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Appends one new CTickerPlantMFScripInfo per matching row to the caller's list and
        /// returns 0. If a row fails to read it returns -1, and rows added before the failure stay
        /// in the list.
        /// </summary>
        public Int16 GetMFScripInfoRecords(String f_strMFCompany, String f_strSchemeName, TickerPlant_Common.CLINKLIST f_objLinkListRecords)
        {
            CTickerPlantMFScripInfo l_objTickerPlantMFScripInfo;
            String l_strScheme = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSchemeName);
            String l_strMFName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strMFCompany);

            // Passing "ALL" as the scheme name makes the second test true on every row, so fund
            // "Fund A" with scheme "ALL" returns every Fund A scheme.
            m_strQueryString = "select  nFTCode, nSchCode, sMFName,sSchName,nSchType,nSchCat,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,sSrcSitNam,sTPSchCode,sTPISINCod,nAMFCOde,sUniqSym  from MFScripMaster where sMFName ='" + l_strMFName + "' and (sSchName ='" + l_strScheme + "' or 'ALL' = '" + l_strScheme + "')";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            try
            {
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A new object is made for each row, so list entries never share state.
                        l_objTickerPlantMFScripInfo = new CTickerPlantMFScripInfo();
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int16)TickerPlant_Common.CMarketSegment.MFSCHEME;
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int16)TickerPlant_Common.CInstrumentName.INSTR_MUTUALFUND;

                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchName")).ToString().Trim().Length);

                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeType = (Int16)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchType")));
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCategory = (Int16)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCat")));
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLaunchDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLaunchDat"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMinimumSubscriptionAmount, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim().Length);
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nPriceMultiplier = (Double)(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti")));
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLastTradeTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraTim"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSrcSitNam")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSourceSiteName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSrcSitNam")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPSchCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPISINCod")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btISINCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPISINCod")).ToString().Trim().Length);
                        l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nAMFCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAMFCOde"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim()), 0, l_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim().Length);
                        f_objLinkListRecords.AddNode((object)l_objTickerPlantMFScripInfo);
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Adds the fund's distinct, trimmed scheme names to the caller's list, skipping names it
        /// already holds, so repeated calls accumulate without duplicates. It always returns 0.
        /// </summary>
        public Int16 GetMFSchemeListForCompany(String f_strMFCompany, ref ArrayList f_objMFSchemeList)
        {
            String l_strScheme = "";
            String l_strMFName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strMFCompany);
            m_strQueryString = "select distinct(sSchName) as SchName  from MFScripMaster where sMFName ='" + l_strMFName + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strScheme = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("SchName"))).ToString().Trim();
                    if (!f_objMFSchemeList.Contains(l_strScheme))
                    {
                        f_objMFSchemeList.Add(l_strScheme);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends each distinct ISIN text exactly as returned, untrimmed and without checking what
        /// the list already holds. It always returns 0.
        /// </summary>
        public Int16 GetMutualFundISIN(ref ArrayList f_strArrayListISIN)
        {
            String l_strISINValue = "";
            m_strQueryString = "Select distinct (stpisincod) as ISIN from MFScripMaster where stpisincod != '' or stpisincod != null";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strISINValue = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ISIN"))).ToString();
                    f_strArrayListISIN.Add(l_strISINValue);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Sets the output to the fund name of the last row with this ISIN and leaves it unchanged
        /// when no row matches. Single quotes in the ISIN are doubled, and a null ISIN is treated
        /// as empty. It always returns 0.
        /// </summary>
        public Int16 GetMutualFundNameForISIN(String f_strISIN, ref String f_strMFName)
        {
            m_strQueryString = "select * from MFScripMaster where stpisincod = '" + (f_strISIN ?? "").Replace("'", "''") + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    String l_strMFName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMFName"))).ToString().Trim();
                    f_strMFName = l_strMFName;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Follows the same pattern, giving the scheme name of the last row with this ISIN.
        /// </summary>
        public Int16 GetMutualFundSchemeForISIN(String f_strISIN, ref String f_strSchemeName)
        {
            m_strQueryString = "select * from MFScripMaster where stpisincod = '" + (f_strISIN ?? "").Replace("'", "''") + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    String l_strSchemeName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sschname"))).ToString().Trim();
                    f_strSchemeName = l_strSchemeName;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Follows the same pattern in reverse, giving the trimmed ISIN of the last row with this
        /// scheme name.
        /// </summary>
        public Int16 GetMutualFundISINForSchemeName(String f_strSchemeName, ref String f_strISINNo)
        {
            m_strQueryString = "select * from MFScripMaster where sschname = '" + (f_strSchemeName ?? "").Replace("'", "''") + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    String l_strSchemeName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("stpisincod"))).ToString().Trim();
                    f_strISINNo = l_strSchemeName;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Adds distinct, trimmed fund names that the caller's list does not yet hold. It always
        /// returns 0.
        /// </summary>
        public Int16 GetMFCompanyList(ref ArrayList f_objMFCompanyList)
        {
            String l_strMFName = "";
            m_strQueryString = "select distinct(sMFName) as MFName  from MFScripMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strMFName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("MFName"))).ToString().Trim();
                    if (!f_objMFCompanyList.Contains(l_strMFName))
                    {
                        f_objMFCompanyList.Add(l_strMFName);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Hands out a shallow copy: the table itself is new, but its DataSets are the ones this
        /// instance holds, so editing their rows changes them here too.
        /// </summary>
        internal void GetHashtable(ref Hashtable l_objHashTableMutualFundNameandschemeDetail)
        {
            l_objHashTableMutualFundNameandschemeDetail = ((Hashtable)(m_objHashTableMutualFundNameandSchemeDetail.Clone()));
        }
    }
}
