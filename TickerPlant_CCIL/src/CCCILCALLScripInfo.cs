/*
 * Keeps the CCIL CALL scrip master table in step with a binary feed file and answers lookups
 * against it. Every query method sends SQL text through the shared data layer and reads rows into
 * CTickerPlantCCILCALLScripInfo objects, always stamping segment 24 and instrument type 5.
 * Single-scrip lookups are cached in a hashtable keyed by segment, instrument type, FT code and
 * symbol. The incremental update reads fixed-size records from a file, replaces matching rows by
 * delete-then-insert, and records the lowest and highest last-update times seen, which the two
 * CALLTemp getters return afterwards.
 */
using System;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
     /// <summary>
     /// The query methods below share one reader field and one query string, so each method
     /// overwrites whatever the previous call left in them.
     /// </summary>
     public class CCCILCALLScripInfo
    {
         /// <summary>
         /// Reassigned by every query method, which reads all its rows and then closes and disposes
         /// it, so no reader stays open from one call to the next.
         /// </summary>
         OleDbDataReader m_objDataReader ;
          /// <summary>
          /// Cache for GetCCILCALLScrip, mapping a key string from CreateKey to a scrip object;
          /// entries are only ever added here, never removed.
          /// </summary>
          Hashtable m_objScripInfoHashtable = new Hashtable();
          string m_strQueryString = "";
          CDataLayer m_objDataLayer = CDataLayer.DataLayer;
          /// <summary>
          /// Highest and lowest LastUpdateTime among type-5 records in the last file processed by
          /// UpdateScripMasterIncrementalFileInfo; both are zero before the first run and are reset
          /// to zero at the start of each run.
          /// </summary>
          int m_nMaxCALLTempLastUpdatetime;
          int m_nMinCALLTempLastUpdatetime; 

          public int GetCALLTempMaxLastUpdateTime()
        {
            return m_nMaxCALLTempLastUpdatetime;
        }
        public int GetCALLTempMinLastUpdateTime()
        {
            return m_nMinCALLTempLastUpdatetime;
        }

    /// <summary>
    /// The MAX aggregate gives exactly one row, and it is NULL when the table is empty, so the
    /// IsDBNull check makes an empty table return 0 instead of throwing.
    /// </summary>
    public int GetMaxLastUpdateTime()
    {
        int nmaxtime = 0;
        m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILCALLScripMaster";
        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
        if (m_objDataReader != null)
        {

            while (m_objDataReader.Read())
            {
                if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                    nmaxtime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
            }
            m_objDataReader.Close();
            m_objDataReader.Dispose();

        }
        return nmaxtime;
    }
    /// <summary>
    /// Works like GetMaxLastUpdateTime but with MIN, and also returns 0 for an empty table.
    /// </summary>
    public int GetMinLastUpdateTime()
    {
        int nmintime = 0;
        m_strQueryString = "select min(nLstUpdTim) as mintime from CCILCALLScripMaster";
        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
        if (m_objDataReader != null)
        {

            while (m_objDataReader.Read())
            {
                if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                    nmintime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
            }
            m_objDataReader.Close();
            m_objDataReader.Dispose();

        }
        return nmintime;
    }

        /// <summary>
        /// Builds the cache key from the four parts joined by '|', with trailing null bytes removed
        /// from the symbol; for example FT code 1001 and symbol bytes "ABC\0\0" with segment 34 and
        /// type 5 give "34|5|1001|ABC". It always returns 0.
        /// </summary>
        private static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCCILSymbol, ref string f_strCCILCALLScripKey)
        {
            f_strCCILCALLScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btCCILSymbol);            
            return 0;
        }
   
    
        /// <summary>
        /// Adds each trimmed symbol from the table to the caller's list, skipping any symbol that
        /// is already in it, including symbols that were there before the call. Contains is a
        /// linear search, so the cost grows with the square of the list length.
        /// </summary>
        public short GetCCILCALLSymbolList(ref ArrayList f_strArrayListSymbol)
        {

            string strsymbol = "";
            m_strQueryString = "select sCCILSymbl from CCILCALLScripMaster";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    strsymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl")).ToString().Trim();
                    if (f_strArrayListSymbol.Contains(strsymbol) == false)
                    {
                        f_strArrayListSymbol.Add(strsymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            return 0;
        }
        
        /// <summary>
        /// Fills the caller's object from every row matching the symbol, so with several matches
        /// the last row read wins. A null symbol becomes an empty string and single quotes are
        /// doubled so the SQL literal stays intact.
        /// </summary>
        public  short GetCCILCALLQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantCCILCALLScripInfo f_objTickerPlantCCILCALLScripInfo)
        {

            m_strQueryString = "select * from CCILCALLScripMaster where sCCILSymbl = '" + (f_strSymbol ?? "").Replace("'", "''") +"'"; 

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 5;
                    
                    f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nFTCode= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // The trimmed symbol is copied as ASCII into the existing byte array without
                    // clearing it first. BlockCopy throws ArgumentException if the symbol is
                    // longer than the array.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl"))).ToString().Trim()), 0,
                                     f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol, 0,
                                     (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl"))).ToString().Trim().Length);
                    // The multiplier column is read as an integer and stored as a double, so 100
                    // becomes 100.0.
                    f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nPriceMultiplier =  Convert.ToDouble((m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti"))));
                    f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nLastUpdateTime =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nCreationTime =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            return 0;
        }

        /// <summary>
        /// Returns 0 and sets f_nExistStatus to 1 when the scrip is found in the cache or in the
        /// table. It returns -1 and leaves f_nExistStatus unchanged when it is not found or when
        /// the FT code is zero.
        /// </summary>
        public short GetCCILCALLScrip(int f_nFTCode,byte[] f_btCCILSymbol, ref short f_nExistStatus, ref CTickerPlantCCILCALLScripInfo f_objTickerPlantCCILCALLScripInfo)
        {
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILCALLScrip()", "FTCode Zero Found ", 18);
                return -1;
            }

            short nReturnValue = 0;
            string strCCILCALLScripKey = "";

            // CreateKey only ever returns 0, so in practice this branch never runs.
            if (-1 == CreateKey(34, 5, f_nFTCode, f_btCCILSymbol, ref strCCILCALLScripKey))
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILCALLScrip()", "create key failed ", 18);
                return -1;
            }
            
            // On a cache hit the caller's reference is replaced by the cached instance, so every
            // caller that hits the same key shares one object and sees any change made to it.
            if (m_objScripInfoHashtable.Contains(strCCILCALLScripKey) == true)
            {
                nReturnValue = 1;
                f_objTickerPlantCCILCALLScripInfo = (CTickerPlantCCILCALLScripInfo)m_objScripInfoHashtable[strCCILCALLScripKey];
            }
            else
            {
                // The lookup matches on both symbol and FT code, which the key also contains, so
                // cache hits and database hits find the same scrip.
                m_strQueryString = "select * from CCILCALLScripMaster where sCCILSymbl = '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btCCILSymbol) + "' and nFTCode = " + f_nFTCode;

                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {

                    // The finally block closes the reader even if a column read or the cast throws
                    // partway through the rows.
                    try
                    {
                    while (m_objDataReader.Read())
                    {

                        f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                        f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 5;

                        f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl"))).ToString().Trim()), 0,
                                         f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol, 0,
                                         (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl"))).ToString().Trim().Length);
                        f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nPriceMultiplier = Convert.ToDouble((m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti"))));
                        f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                        nReturnValue = 1;
                        // This guard keeps Hashtable.Add from throwing when more than one row
                        // matches the same symbol and FT code. The first row's key is stored, and
                        // because it points at the caller's object, later rows overwrite that
                        // cached object's fields.
                        if (m_objScripInfoHashtable.Contains(strCCILCALLScripKey) == false)
                        {
                            m_objScripInfoHashtable.Add(strCCILCALLScripKey, f_objTickerPlantCCILCALLScripInfo);
                        }
                    }
                    }
                    finally
                    {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    }
                }
            }
            if (nReturnValue == 1)
            {
                f_nExistStatus = 1;
                return 0;
            }
            else
            {
                return -1;
            } 
        }

        /// <summary>
        /// Returns 0 when the file length is a whole number of feed records and -1 otherwise. If a
        /// record were 64 bytes, 640 would give 0 and 650 would give -1. A length of zero passes.
        /// </summary>
        public short CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedCCILCALLScripInfo()) == 0)   
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Unlike the single-scrip lookups, this creates a new object for each matching row and
        /// appends it to the caller's linked list. Nothing is cached, and rows are added in the
        /// order the reader returns them.
        /// </summary>
        public short GetCCILCALLScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILCALLScripMaster)
        {
            CTickerPlantCCILCALLScripInfo objTickerPlantCCILCALLScripInfo;
            string strSymbol = "";
            // Trailing nulls are removed from the portfolio's code symbol and its quotes are
            // handled before it is put into the SQL literal.
            strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            m_strQueryString = "select * from CCILCALLScripMaster where sCCILSymbl = '" + strSymbol + "'"; 
            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantCCILCALLScripInfo = new CTickerPlantCCILCALLScripInfo();

                    objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 5;
                    objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl"))).ToString().Trim()), 0,
                                     objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol, 0, 
                                     (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCCILSymbl"))).ToString().Trim().Length);    
                    objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nPriceMultiplier =  Convert.ToDouble((m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti"))));
                    objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nLastUpdateTime =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nCreationTime =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                     f_objLinkListCCILCALLScripMaster.AddNode(objTickerPlantCCILCALLScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public  short GetCCILCALLScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILCALLScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// The file is opened from a relative folder, so it resolves against the process working
        /// directory. Each record of instrument type 5 replaces any existing row with the same FT
        /// code and symbol. Records of any other type are skipped. It always returns 0.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            m_nMaxCALLTempLastUpdatetime = 0;
            m_nMinCALLTempLastUpdatetime = 0;
           
            bool bIsUpdateScripMaster = false;
            m_strQueryString = "";
            string f_strPath = "MarketViewTerminalMasters";
            // The folder and an empty file are created when missing, so a first run reads nothing
            // and returns with both times still zero.
            if (f_strPath != null && !System.IO.Directory.Exists(f_strPath))
            {
                System.IO.Directory.CreateDirectory(f_strPath);
            }
            if (!f_strPath.EndsWith("\\"))
            {
                f_strPath = f_strPath + "\\";
            }
            string f_strFilePath = f_strPath + f_strFileName;

            if (!System.IO.File.Exists(f_strFilePath))
            {
                System.IO.FileStream objFsTmp = new System.IO.FileStream(f_strFilePath, System.IO.FileMode.CreateNew);
                objFsTmp.Close();
            }
            System.IO.FileStream objFs = new System.IO.FileStream(f_strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // One buffer the size of the marshalled record is reused for every read, and each read
            // pulls in at most one record.
            byte[] buffer = new byte[Marshal.SizeOf(new tagInfoFeedCCILCALLScripInfo())];
            while (objFs.Read(buffer, 0, buffer.Length) > 0)
            {
                bIsUpdateScripMaster = false;
                tagInfoFeedCCILCALLScripInfo objInfoFeedCCILCALLScripInfo = new tagInfoFeedCCILCALLScripInfo();
                // Each record is copied into unmanaged memory so PtrToStructure can lay the bytes
                // out as the structure. The memory is freed on both the skip path and the normal
                // path of the loop.
                IntPtr ptrRecord = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedCCILCALLScripInfo));
                Marshal.Copy(buffer, 0, ptrRecord, Marshal.SizeOf(objInfoFeedCCILCALLScripInfo));
                object obj = Marshal.PtrToStructure(ptrRecord, objInfoFeedCCILCALLScripInfo.GetType());
                objInfoFeedCCILCALLScripInfo = (tagInfoFeedCCILCALLScripInfo)obj;
                Marshal.DestroyStructure(ptrRecord, objInfoFeedCCILCALLScripInfo.GetType());

                string strFields;
                if (5 == objInfoFeedCCILCALLScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // Zero means no type-5 record has been seen yet, so the first record sets the
                    // minimum. For times 300, 100 and 500 in that order, the minimum ends at 100
                    // and the maximum at 500.
                    if (m_nMinCALLTempLastUpdatetime == 0)
                    {
                        m_nMinCALLTempLastUpdatetime = objInfoFeedCCILCALLScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (objInfoFeedCCILCALLScripInfo.ScripDetail.LastUpdateTime > m_nMaxCALLTempLastUpdatetime)
                    {
                        m_nMaxCALLTempLastUpdatetime = objInfoFeedCCILCALLScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (objInfoFeedCCILCALLScripInfo.ScripDetail.LastUpdateTime < m_nMinCALLTempLastUpdatetime)
                    {
                        m_nMinCALLTempLastUpdatetime = objInfoFeedCCILCALLScripInfo.ScripDetail.LastUpdateTime;
                    }
                    m_strQueryString = "select * from CCILCALLScripMaster where nFTCode = " + objInfoFeedCCILCALLScripInfo.ScripDetail.FTCode +
                        " and sCCILSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILCALLScripInfo.ScripDetail.CCILSymbol) + "'";
                }
                

                // Non-type-5 records are skipped only after the min/max tracking above, which
                // itself only runs for type 5, so other types never affect the times.
                if (5 != objInfoFeedCCILCALLScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    Marshal.FreeCoTaskMem(ptrRecord);
                    continue;
                }
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
                if(m_objDataReader != null)
                { 
                    // Only the presence of a row matters here; its columns are not read.
                    while (m_objDataReader.Read())
                    {
                      bIsUpdateScripMaster = true;
                    }
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    // The existing row is deleted before the insert below, so the same file record
                    // run twice still leaves a single row.
                    if (bIsUpdateScripMaster == true)
                    {
                        if (5 == objInfoFeedCCILCALLScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            m_strQueryString = "delete from CCILCALLScripMaster where nFTCode = " + objInfoFeedCCILCALLScripInfo.ScripDetail.FTCode +
                                " and sCCILSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILCALLScripInfo.ScripDetail.CCILSymbol) + "'";
                        }
                       
                        m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
                        if (m_objDataReader != null)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    } 
                    // strFields holds the trailing column values and the closing parenthesis: FT
                    // code, quoted symbol, price multiplier, last update time and creation time.
                    strFields = objInfoFeedCCILCALLScripInfo.ScripDetail.FTCode + ",'" +
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedCCILCALLScripInfo.ScripDetail.CCILSymbol) + "'," +
                        objInfoFeedCCILCALLScripInfo.ScripDetail.PriceMultiplier +
                        "," + objInfoFeedCCILCALLScripInfo.ScripDetail.LastUpdateTime + "," + objInfoFeedCCILCALLScripInfo.ScripDetail.CreationTime + ")";
                    if (5 == objInfoFeedCCILCALLScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // The insert has no column list, so the values must follow the table's
                        // column order exactly. The fixed leading values are segment 24, zero,
                        // instrument type 5, zero, the message timestamp, a single-space string
                        // and zero, followed by strFields.
                        m_strQueryString = "insert into CCILCALLScripMaster values(" + 24 + "," + 0 + "," +
                    5 + "," + 0 + "," + objInfoFeedCCILCALLScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' '," + 0 + "," + strFields;
                    }
                   
                    // The insert goes through the same ExecuteQuery call as the selects, and any
                    // reader it returns is closed right away.
                    m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                Marshal.FreeCoTaskMem(ptrRecord);
            }
            // The stream is closed only on the normal path, after the last read returns 0 bytes at
            // end of file.
            objFs.Close();
            return 0;
            
        }  
    }
}
