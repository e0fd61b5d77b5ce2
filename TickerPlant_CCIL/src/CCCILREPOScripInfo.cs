/*
 * Loads and caches CCIL REPO scrip master records from the CCILREPOScripMaster table through the
 * shared data layer, and refreshes that table from a binary incremental file. Every query method
 * reuses one query string field and one reader field, and closes the reader once it has read all
 * rows. GetCCILREPOScrip checks a hashtable cache keyed by segment, instrument type, FT code and
 * symbol, and goes to the database only on a cache miss. UpdateScripMasterIncrementalFileInfo
 * reads fixed-size records from a file and, for each REPO record, deletes any matching row and
 * inserts the new one. While doing so it tracks the lowest and highest last update times, which
 * the two REPOTemp getters return afterwards.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Text;
using System.IO;

namespace TickerPlant_CCIL
{
    public class CCCILREPOScripInfo
    {
        /// <summary>
        /// Cache of scrip objects keyed by the string CreateKey builds. Only GetCCILREPOScrip adds
        /// to it, after a database hit, and nothing here removes entries, so they stay for the life
        /// of the instance.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Scratch state shared by all query methods. Each method assigns the query and the reader
        /// before use and closes the reader afterwards, so no value carries over from one call to
        /// the next.
        /// </summary>
        private string m_strQueryString = "";
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        private OleDbDataReader m_objDataReader = null;

        /// <summary>
        /// Set only by UpdateScripMasterIncrementalFileInfo and reset to zero at its start. Both
        /// stay zero if the file held no REPO records.
        /// </summary>
        private int m_nMaxREPOTempLastUpdatetime = 0;
        private int m_nMinREPOTempLastUpdatetime = 0;

        /// <summary>
        /// Highest ScripDetail.LastUpdateTime among the REPO records of the most recent incremental
        /// file run.
        /// </summary>
        public int GetREPOTempMaxLastUpdateTime()
        {
            return m_nMaxREPOTempLastUpdatetime;
        }

        /// <summary>
        /// Lowest last update time from the same run, with zero treated as not yet set (see the
        /// tracking steps in UpdateScripMasterIncrementalFileInfo).
        /// </summary>
        public int GetREPOTempMinLastUpdateTime()
        {
            return m_nMinREPOTempLastUpdatetime;
        }

        /// <summary>
        /// Joins segment, instrument type, FT code and symbol with '|' separators, after stripping
        /// trailing null bytes from the symbol. For segment 34, FT code 101 and symbol bytes ABC
        /// followed by nulls, the key is 34|T|101|ABC, where T is the REPO instrument type number.
        /// It always returns 0.
        /// </summary>
        private static short CreateKey( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCCILSymbol,
        ref String f_strCCILREPOScripKey)
        {
            f_strCCILREPOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btCCILSymbol);
            return 0;
        }

        /// <summary>
        /// The aggregate query yields a single row. An empty table gives a NULL maximum, which
        /// leaves the result at 0, and a null reader also returns 0.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nTimeStamp = 0;

            m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILREPOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nTimeStamp;
        }

        /// <summary>
        /// Works the same way as GetMaxLastUpdateTime, using min instead of max. An empty table or
        /// a null reader returns 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nTimeStamp = 0;

            m_strQueryString = "select min(nLstUpdTim) as mintime from CCILREPOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nTimeStamp;
        }

        /// <summary>
        /// Returns 0 when the file size is a whole multiple of the marshaled record size, and -1
        /// otherwise. For a 100-byte record, a 300-byte file gives 0 and a 250-byte file gives -1.
        /// A zero-length file also gives 0.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (0 == f_nFileSize % Marshal.SizeOf(new tagInfoFeedCCILREPOScripInfo()))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Appends each trimmed symbol that the list does not already contain, including entries
        /// the caller added before the call, so duplicate rows produce one entry.
        /// ArrayList.Contains scans linearly. Always returns 0.
        /// </summary>
        public short GetCCILREPOSymbolList(ref ArrayList f_strArrayListSymbol)
        {
            String strSymbol = "";

            m_strQueryString = "select sCCILSymbl from CCILREPOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim();
                    if (!f_strArrayListSymbol.Contains(strSymbol))
                    {
                        f_strArrayListSymbol.Add(strSymbol);
                    }


                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetCCILREPOQuickWatch(String f_strInstrumentType, String f_strSymbol,
            ref CTickerPlantCCILREPOScripInfo f_objTickerPlantCCILREPOScripInfo)
        {
            // Single quotes in the symbol are doubled so the value stays inside the SQL string
            // literal, and a null symbol becomes an empty string.
            m_strQueryString = "select * from CCILREPOScripMaster where sCCILSymbl = '" + (f_strSymbol ?? "").Replace("'", "''") + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Every matching row overwrites the same caller object, so with several matches
                // the last row wins. With no match the object is left unchanged and 0 is still
                // returned.
                while (m_objDataReader.Read())
                {

                    f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = Convert.ToInt32(E_SEGMENT_TYPE.CCIL);
                    f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = Convert.ToInt32(E_INSTRUMENT_TYPE.REPO);

                    f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // Copies the symbol's ASCII bytes into the existing array from index 0. Bytes
                    // past the symbol's length keep whatever they held before. A symbol longer
                    // than the array makes Buffer.BlockCopy throw ArgumentException.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()),
                        0, f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol, 0,
                        (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()).Length);
                    // nPrcMulti is read as an int and widened to double for the price multiplier
                    // field.
                    f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 with f_nExistStatus set to 1 when the scrip is found in the cache or the
        /// database, and -1 otherwise. An FT code of 0 is rejected and logged before any lookup.
        /// The cache key uses the literal segment 34 instead of the enum value used for the header.
        /// </summary>
        public short GetCCILREPOScrip(Int32 f_nFTCode, byte[] f_btCCILSymbol, ref Int16 f_nExistStatus,
            ref CTickerPlantCCILREPOScripInfo f_objTickerPlantCCILREPOScripInfo)
        {

            // Cleared first so that every failure path reports not found.
            f_nExistStatus = 0;
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILREPOScrip()", " GetCCILREPOScrip() Failed.",
                    (Int16)E_LOGSEVERITY.IS_ERROR_TRACE);
                return (-1);
            }
            short nStatus = 0;
            string strScrip = "";
            switch (CreateKey(34, Convert.ToInt32(E_INSTRUMENT_TYPE.REPO), f_nFTCode, f_btCCILSymbol, ref strScrip))
            {

                case -1:
                    CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILREPOScrip()", "create key failed ",
                        (Int16)E_LOGSEVERITY.IS_ERROR_TRACE);
                    return (-1);
                default:
                    break;
            }
            // On a cache hit the caller's reference is replaced by the cached object. From then on
            // the caller and the cache share that one instance.
            if (m_objScripInfoHashtable.Contains(strScrip))
            {
                nStatus = 1;
                f_objTickerPlantCCILREPOScripInfo = (CTickerPlantCCILREPOScripInfo)m_objScripInfoHashtable[strScrip];
            }
            else
            {
                // Cache miss: the database is queried by both symbol and FT code, with trailing
                // nulls stripped and quotes handled by the common helper.
                m_strQueryString = "select * from CCILREPOScripMaster where sCCILSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btCCILSymbol)
                   + "' and nFTCode = " + f_nFTCode;
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {

                    while (m_objDataReader.Read())
                    {
                        f_nExistStatus = 1;

                        // These fields are written into the caller's object, and that same object
                        // is then stored in the cache. Later changes the caller makes to it
                        // therefore also change the cached entry.
                        f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = Convert.ToInt32(E_SEGMENT_TYPE.CCIL);
                        f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = Convert.ToInt32(E_INSTRUMENT_TYPE.REPO);

                        f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()),
                            0, f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol, 0,
                            (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()).Length);
                        f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                        nStatus = 1;

                        // Hashtable.Add throws on a duplicate key, so this check keeps a second
                        // matching row from failing. Because the stored object is the caller's,
                        // later rows still overwrite its fields.
                        if (!m_objScripInfoHashtable.Contains(strScrip))
                        {
                            m_objScripInfoHashtable.Add(strScrip, f_objTickerPlantCCILREPOScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // nStatus becomes 1 either on a cache hit or when the database returned at least one
            // row.
            if (nStatus == 1)
            {
                f_nExistStatus = 1;
                return (0);
            }
            return (-1);
        }

        /// <summary>
        /// Full table load. Each row gets a new object, which is appended to the caller's list. The
        /// cache is neither read nor filled here. Always returns 0.
        /// </summary>
        public short GetCCILREPOScripInfo(CLINKLIST f_objLinkListCCILREPOScripMaster)
        {
            m_strQueryString = "select * from CCILREPOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantCCILREPOScripInfo objTmpTickerPlantCCILREPOScripInfo = new CTickerPlantCCILREPOScripInfo();
                    objTmpTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = Convert.ToInt32(E_SEGMENT_TYPE.CCIL);
                    objTmpTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = Convert.ToInt32(E_INSTRUMENT_TYPE.REPO);

                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()),
                        0, objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol, 0,
                        (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()).Length);
                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    f_objLinkListCCILREPOScripMaster.AddNode(objTmpTickerPlantCCILREPOScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Same per-row mapping as the full load, restricted to rows whose symbol equals the
        /// portfolio entry's code symbol. Each match adds its own node. Always returns 0.
        /// </summary>
        public short GetCCILREPOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListCCILREPOScripMaster)
        {
            CTickerPlantCCILREPOScripInfo objTmpTickerPlantCCILREPOScripInfo = null;
            String strCCILScrip = "";
            strCCILScrip = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            m_strQueryString = "select * from CCILREPOScripMaster where sCCILSymbl = '" + strCCILScrip + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    objTmpTickerPlantCCILREPOScripInfo = new CTickerPlantCCILREPOScripInfo();
                    objTmpTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = Convert.ToInt32(E_SEGMENT_TYPE.CCIL);
                    objTmpTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = Convert.ToInt32(E_INSTRUMENT_TYPE.REPO);

                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()),
                        0, objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol, 0,
                        (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim()).Length);
                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTmpTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));


                    f_objLinkListCCILREPOScripMaster.AddNode(objTmpTickerPlantCCILREPOScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        public short GetCCILREPOScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListCCILREPOScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// Resolves the file under MarketViewTerminalMasters relative to the current working
        /// directory. The folder and an empty file are created when missing, so a missing file is
        /// processed as empty and the method returns 0.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(String f_strFileName)
        {
            m_nMaxREPOTempLastUpdatetime = 0;
            m_nMinREPOTempLastUpdatetime = 0;

            bool bIsInDataBase = false;
            m_strQueryString = "";
            FileStream objFileStream;

            //read the binary memory dump	
            String strPath = "MarketViewTerminalMasters";
            if (strPath != null && !Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            // The Windows path separator is added so that the file name can be appended directly.
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            String strFileName = strPath + f_strFileName;
            if (!File.Exists(strFileName))
            {
                objFileStream = new FileStream(strFileName, FileMode.CreateNew);
                objFileStream.Close();
            }

            objFileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

            //Read the info feed file and populate the scip master
            byte[] btInfoFeedMsg;
            IntPtr ptrInfoFeedMsg;
            Object objTmp;
            tagInfoFeedCCILREPOScripInfo tagStructInfoMsg;

            // The buffer holds exactly one marshaled record, so each Read asks for one record.
            btInfoFeedMsg = new byte[Marshal.SizeOf(new tagInfoFeedCCILREPOScripInfo())];
            // At the end of a file whose size is not a whole multiple of the record size, Read
            // returns fewer bytes. The rest of the buffer then still holds bytes from the previous
            // record. CheckFileSizeIntegrity's size test rules this case out.
            while (objFileStream.Read(btInfoFeedMsg, 0, btInfoFeedMsg.Length) > 0)
            {
                bIsInDataBase = false;
                //Convert bytes to structure
                tagStructInfoMsg = new tagInfoFeedCCILREPOScripInfo();
                // The bytes are copied into unmanaged memory and marshaled into the struct.
                // DestroyStructure releases memory the struct's fields may reference. The block
                // itself is freed by FreeCoTaskMem, both on the skip path and at the end of each
                // loop pass.
                ptrInfoFeedMsg = Marshal.AllocCoTaskMem(Marshal.SizeOf(tagStructInfoMsg));
                Marshal.Copy(btInfoFeedMsg, 0, ptrInfoFeedMsg, Marshal.SizeOf(tagStructInfoMsg));
                objTmp = Marshal.PtrToStructure(ptrInfoFeedMsg, tagStructInfoMsg.GetType());
                tagStructInfoMsg = (tagInfoFeedCCILREPOScripInfo)objTmp;
                Marshal.DestroyStructure(ptrInfoFeedMsg, tagStructInfoMsg.GetType());

                // Only REPO records go further. Any other record frees its block and moves on to
                // the next read.
                if (Convert.ToInt32(E_INSTRUMENT_TYPE.REPO) ==
                   tagStructInfoMsg.InfoFeedMsgHeader.InstrumentType)
                {

                    // Zero counts as unset, so the first REPO record seeds the minimum. Times 300,
                    // 200, 400 give a minimum of 200 and a maximum of 400. Times 0, 500 give a
                    // minimum of 500, because the zero looks unset when the 500 arrives.
                    if (m_nMinREPOTempLastUpdatetime == 0)
                    {
                        m_nMinREPOTempLastUpdatetime = tagStructInfoMsg.ScripDetail.LastUpdateTime;
                    }

                    if (tagStructInfoMsg.ScripDetail.LastUpdateTime > m_nMaxREPOTempLastUpdatetime)
                    {
                        m_nMaxREPOTempLastUpdatetime = tagStructInfoMsg.ScripDetail.LastUpdateTime;
                    }

                    if (tagStructInfoMsg.ScripDetail.LastUpdateTime < m_nMinREPOTempLastUpdatetime)
                    {
                        m_nMinREPOTempLastUpdatetime = tagStructInfoMsg.ScripDetail.LastUpdateTime;
                    }

                    // Existence check on the FT code and symbol pair, with trailing nulls stripped
                    // and quotes handled.
                    m_strQueryString = "select * from CCILREPOScripMaster where nFTCode = " +
                                tagStructInfoMsg.ScripDetail.FTCode + " and sCCILSymbl = '" +
                            CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagStructInfoMsg.ScripDetail.CCILSymbol) + "'";
                }
                else
                {
                    Marshal.FreeCoTaskMem(ptrInfoFeedMsg);
                    continue;
                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {

                    // Any returned row marks the scrip as already present. The reader must be
                    // closed before the delete runs through the same field.
                    while (m_objDataReader.Read())
                    {
                        bIsInDataBase = true;
                    }
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    // Deleting the existing row and then inserting the new one means the table
                    // ends up holding the file's version of the record.
                    if (bIsInDataBase)
                    {
                        if (Convert.ToInt32(E_INSTRUMENT_TYPE.REPO) ==
                            tagStructInfoMsg.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from CCILREPOScripMaster where nFTCode = " +
                                tagStructInfoMsg.ScripDetail.FTCode + " and sCCILSymbl = '" +
                                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagStructInfoMsg.ScripDetail.CCILSymbol) + "'";

                        }
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        if (m_objDataReader != null)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }

                    }

                    //insert scrip data into database
                    String strInsertValues;
                    // These values fill the trailing columns: FT code, symbol, price multiplier,
                    // last update time and creation time. The insert has no column list, so this
                    // order must match the table's column order.
                    strInsertValues = tagStructInfoMsg.ScripDetail.FTCode + ",'" +
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagStructInfoMsg.ScripDetail.CCILSymbol) + "'," +
                        tagStructInfoMsg.ScripDetail.PriceMultiplier + "," + tagStructInfoMsg.ScripDetail.LastUpdateTime + "," +
                        tagStructInfoMsg.ScripDetail.CreationTime + ")";

                    if (Convert.ToInt32(E_INSTRUMENT_TYPE.REPO) ==
                        tagStructInfoMsg.InfoFeedMsgHeader.InstrumentType)
                    {

                        // The leading columns are the CCIL segment, 0, the REPO instrument type,
                        // 0, the message timestamp, a single-space string and 0. After them come
                        // the values built above, and those values supply the closing parenthesis.
                        m_strQueryString = "insert into CCILREPOScripMaster values(" + Convert.ToInt32(E_SEGMENT_TYPE.CCIL) +
                     "," + 0 + "," + Convert.ToInt32(E_INSTRUMENT_TYPE.REPO) + "," +
                     0 + "," +
                     tagStructInfoMsg.InfoFeedMsgHeader.MsgTimeStamp +
                      ",' ',0,"
                        + strInsertValues;
                    }

                    // The insert runs through ExecuteQuery like the selects do. Any reader it
                    // returns is closed so that the shared field can be reused.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                Marshal.FreeCoTaskMem(ptrInfoFeedMsg);
            }
            // The stream is closed after the last record. Every path that reaches this point
            // returns 0.
            objFileStream.Close();
            return 0;
        }
    }
}
