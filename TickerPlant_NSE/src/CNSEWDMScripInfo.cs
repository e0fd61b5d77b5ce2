/*
 * Loads wholesale debt market scrip records from a binary master file into the NSEWDMScripMaster
 * table, and answers lookups against that table for quote, watch-list and portfolio screens. The
 * load reads one fixed-size marshalled record at a time. For each record it deletes any row with
 * the same FT code and symbol, inserts the record as a fresh row, and tracks the smallest and
 * largest last-update times, which the two temp getters then report. Lookups build SQL text, run
 * it through the shared data layer, and copy the columns into caller-supplied objects, into lists
 * the caller passes in, or into a per-instance hash table keyed by the string CreateKey builds.
 * Every method reuses the same query-string and reader fields, so calls on one instance have to
 * run one after another.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_NSE;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
namespace TickerPlant_NSE
{
    /// <summary>
    /// State is limited to the query text, the current reader, the scrip cache and the two temp
    /// update times, so a new instance starts with an empty cache and both temp times at 0.
    /// </summary>
    public class CNSEWDMScripInfo
    {
        //Query string
        string m_strQueryString = "";
        /// <summary>
        /// Every query in this class goes through this data layer. Each ExecuteQuery result is cast
        /// to OleDbDataReader, and a null result is treated by every caller as no rows.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// One reader is shared by all methods. Each method assigns it, reads to the end, then
        /// closes and disposes it before returning, so a second query on the same instance must
        /// wait until the first has released it.
        /// </summary>
        OleDbDataReader m_objDataReader;

        /*
        * EscapeSqlLiteral
        * Doubles the single quotes of a value that is placed inside a quoted SQL literal
        */
        private static string EscapeSqlLiteral(string f_strValue)
        {
            // Null is returned as null; otherwise each single quote is doubled, so O'Neil becomes
            // O''Neil and the value can sit between the quotes of a SQL literal.
            return (null == f_strValue) ? f_strValue : f_strValue.Replace("'", "''");
        }

        /*
        * GetMaxLastUpdateTime
        * This Function is used to Retrives the Max Last update time
        */
        public int GetMaxLastUpdateTime()
        {
            // The result is the largest nLstUpdTim in the table, or 0 when the data layer returns
            // no reader or the table has no rows.
            int nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from NSEWDMScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table gives a single NULL row, which is skipped, so the default
                    // of 0 applies as when ExecuteQuery returns null.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // The reader is closed and disposed before returning so the shared field is free
                // for the next query.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }
        /*
        * GetMinLastUpdateTime
        * This Function is used to Retrives the Min Last update time
        */
        public int GetMinLastUpdateTime()
        {
            // Same as GetMaxLastUpdateTime but with MIN, so it returns the oldest nLstUpdTim, or 0
            // when there is nothing to read.
            int nMinLastUpdateTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from NSEWDMScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // MIN on an empty table returns a NULL row in the same way, which is skipped.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdateTime;
        }
        /// <summary>
        /// These hold the range of LastUpdateTime values in the file last read by
        /// UpdateNSEWDMScripMasterIncrementalFileInfo. Both are reset to 0 at the start of that
        /// method and stay 0 when the file has no records.
        /// </summary>
        private int m_nMaxTempLastUpdatetime=0;
        private int m_nMinTempLastUpdatetime = 0;
        /// <summary>
        /// Returns the stored value only and reads neither the file nor the database, so it
        /// reflects the most recent load on this instance, or 0 before any load.
        /// </summary>
        public int GetNSEWDMTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }
        public int GetNSEWDMTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }
        /// <summary>
        /// Reads the named file from the masters folder and replaces each of its scrips in
        /// NSEWDMScripMaster. It returns 0 whenever it runs to the end; an exception from the file,
        /// marshalling or database code leaves the method without a return code.
        /// </summary>
        public short UpdateNSEWDMScripMasterIncrementalFileInfo(string f_strFileName)
        {
            //	LOCAL VARIABLES
            string strTableName = "NSEWDMScripMaster";
            // Reset so the min and max describe only this file. The min also uses 0 to mean not
            // yet set.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime= 0;
            m_strQueryString = "";
            FileStream fp = null;
            object objFromFile = null;
            tagInfoFeedNSEWDMScripInfo objTempstInfoFeedNSEMScripInfo;
            // This is a relative folder, so it resolves against the process's current directory,
            // and it is created on first use.
            string strPath = "MarketViewTerminalMasters";
            if (null != strPath && !Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            if (false == strPath.EndsWith(@"\"))
            {
                // MarketViewTerminalMasters becomes MarketViewTerminalMasters\ here, so the file
                // name can be appended directly.
                strPath += @"\";
            }
            string strFilePath = strPath + f_strFileName;
            // A missing file is created empty. The read loop then runs zero times and the method
            // returns 0 with both temp times still 0.
            if (false == File.Exists(strFilePath))
            {
                fp = new FileStream(strFilePath, FileMode.CreateNew);
                fp.Close();
            }
            // The file is opened read-only; the stream stays open across the whole loop and is
            // closed once the end is reached.
            fp = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            // The buffer is sized to one record's byte length, taken from the marshalled size of
            // tagInfoFeedNSEWDMScripInfo. CheckFileSizeIntegrity uses the same size to test that a
            // file length is a whole number of records.
            byte[] buffer = new byte[Marshal.SizeOf(new tagInfoFeedNSEWDMScripInfo())];
            // Each pass reads the next record's bytes, and the loop ends when Read returns 0 at
            // end of file.
            while (fp.Read(buffer, 0, buffer.Length) > 0)
            {
                objTempstInfoFeedNSEMScripInfo = new tagInfoFeedNSEWDMScripInfo();
                int nObjSize = Marshal.SizeOf(objTempstInfoFeedNSEMScripInfo);
                // Unmanaged block that holds the record bytes so PtrToStructure can lay them out
                // into the struct. It is released by FreeCoTaskMem at the end of the same pass.
                IntPtr i = Marshal.AllocCoTaskMem(nObjSize);
                Marshal.Copy(buffer, 0, i, nObjSize);
                // The struct is rebuilt from the raw bytes according to its marshalling layout, so
                // the file's byte order and field widths must match that layout.
                objFromFile = Marshal.PtrToStructure(i, objTempstInfoFeedNSEMScripInfo.GetType());
                objTempstInfoFeedNSEMScripInfo = (tagInfoFeedNSEWDMScripInfo)objFromFile;
                // Worked through for times 500, 300, 700: the first record sets min and max to
                // 500, the second lowers min to 300, and the third raises max to 700.
                if (m_nMinTempLastUpdatetime == 0)
                    m_nMinTempLastUpdatetime = objTempstInfoFeedNSEMScripInfo.ScripDetail.LastUpdateTime;

                if (objTempstInfoFeedNSEMScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = objTempstInfoFeedNSEMScripInfo.ScripDetail.LastUpdateTime;
                }
                if (objTempstInfoFeedNSEMScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = objTempstInfoFeedNSEMScripInfo.ScripDetail.LastUpdateTime;
                }
                // Releases memory the marshaller may have allocated for fields inside the
                // unmanaged copy. The managed struct already holds every value used below.
                Marshal.DestroyStructure(i, objTempstInfoFeedNSEMScripInfo.GetType());
                string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.Symbol);
                // Removes any existing row with this FT code and symbol, so the insert below
                // replaces that scrip rather than adding a second row for it.
                m_strQueryString = "delete from  " + strTableName + " where nFTCode =" + objTempstInfoFeedNSEMScripInfo.ScripDetail.FTCode + " AND sSymbol like '" + strSymbol + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // The insert has no column list, so the values must stay in the table's column
                // order: segment id, FT code, text and date fields, price multiplier, coupon
                // frequency, last update time, update flag, ISIN, face value, credit ratings,
                // company name and company FT code. Text values are quoted and numbers are written
                // in their ToString form.
                m_strQueryString = "insert into " + strTableName + " values(" + (int)E_SEGMENTID.E_WHOLESALE_DEBT_MARKET + "," + objTempstInfoFeedNSEMScripInfo.ScripDetail.FTCode +
                    ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.SecurityType) + "'," + "'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.SecurityName)
                    + "'," + "'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.IssueName)
                    + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.IssueDescription) + "'," + "'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.IssuerName) + "'," + "'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.IssuerDescription)
                    + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.Symbol) + "'," + "'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.ShortSymbol) + "'," + objTempstInfoFeedNSEMScripInfo.ScripDetail.IssueDate +
                    "," + objTempstInfoFeedNSEMScripInfo.ScripDetail.MaturityDate
                    + "," + objTempstInfoFeedNSEMScripInfo.ScripDetail.LastIPDate + "," + objTempstInfoFeedNSEMScripInfo.ScripDetail.NextIPDate
                    + "," + objTempstInfoFeedNSEMScripInfo.ScripDetail.PriceMultiplier + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.CouponFrequency) + "'," +
                    objTempstInfoFeedNSEMScripInfo.ScripDetail.LastUpdateTime + ",'" + EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(objTempstInfoFeedNSEMScripInfo.ScripDetail.UpdateFlag)) + "','" + EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(objTempstInfoFeedNSEMScripInfo.ScripDetail.ISIN)) + "'," + objTempstInfoFeedNSEMScripInfo.ScripDetail.FaceValue + ",'"
                    //Start: SR 3.8 ADD  CompanyFtCode and Company name
                    + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.CreditRatings) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTempstInfoFeedNSEMScripInfo.ScripDetail.CompanyName) + "'," + objTempstInfoFeedNSEMScripInfo.ScripDetail.CompanyFTCode + ")";
                    //End: SR 3.8 ADD  CompanyFtCode and Company name
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                // Delete and insert return no rows; any reader handed back is closed only to
                // release it.
                if (null != m_objDataReader)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Freed after the database work for this record, once the struct values have been
                // used.
                Marshal.FreeCoTaskMem(i);
            }
            // Each delete and insert has already been sent one record at a time, so the table
            // changes record by record as the file is read, not all at once at the end.
            fp.Close();
            return 0;
        }

        //HashTable for Scrip Info
        Hashtable m_objScripInfoHashtable = new Hashtable();

        /*
        * Create key using Segment id,Instrument type and FT code sent from front intreface
        * This Key is used to retrive the information from the Hash table
        */
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, Byte[] f_btSymbol, ref string f_strKey)
        {
            // The key joins segment id, instrument type, FT code and symbol with '|'. For segment
            // 1, instrument 2, FT code 1234 and symbol text ABC the key is 1|2|1234|ABC. The
            // symbol bytes pass through CCommonFunctions.RemoveTrailingNullChar before being
            // appended.
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol); 
            // Returns 0 in every case.
            return 0;
        }
        /*
        * GetNSEWDMScrip
        * This Function is used to Get the NSE Scrip Information
        * a) If Scrip Information is previoulsy requested than this scrip information is previoulsy stored in hash table
        * 
        * b) If Scrip Information is Not requested than this Information is retrived using FT code or Symbol from the Database
        *    and Stores the Information in the HashTable
        */
        public short GetNSEWDMScrip(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMScripInfo)
        {
            // Set to 1 once the scrip is found in the cache or the database. At the end it becomes
            // 0 for found and -1 for not found.
            short nFunctionReturnValue = 0;
            string strKey = "";
            // FT code 0 is rejected and logged before any key is built or query run.
            if (0 == f_nFTCode)
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEWDMScrip()", "FTCode Zero Found ", 10);
                return -1;
            }
            // The key uses the wholesale debt market segment and instrument type, so it has the
            // same layout as the keys built in GetNSEWDMScripFromCompanyFTCode.
            if (-1 == CreateKey((int)E_SEGMENTID.E_WHOLESALE_DEBT_MARKET, (int)E_INSTRUMENTTYPE.E_WHOLESALE_DEBT_MARKET, f_nFTCode, f_btSymbol, ref strKey))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEWDMScrip()", " CreateKey() Failed.", 10);
                return -1;
            }
            // On a cache hit, the caller's reference is replaced with the cached object, so the
            // caller and the cache share that instance from then on.
            if (true == m_objScripInfoHashtable.Contains(strKey))
            {
                nFunctionReturnValue = 1;
                f_objTickerPlantNSEWDMScripInfo = (CTickerPlantNSEWDMScripInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                // On a cache miss, the lookup is an exact match on FT code and symbol, unlike the
                // prefix LIKE searches further down.
                m_strQueryString = "select * from NSEWDMScripMaster where nFTCode = " + f_nFTCode + " and sSymbol = '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    // Fields are written into the caller's object in place, so it and its byte
                    // arrays must already exist. If more than one row matches, each later row
                    // overwrites the values of the earlier one.
                    while (m_objDataReader.Read())
                    {
                        // Header segment and instrument type are fixed to the wholesale debt
                        // market values rather than read from the row.
                        f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)(E_SEGMENTID.E_WHOLESALE_DEBT_MARKET);
                        f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)(E_INSTRUMENTTYPE.E_WHOLESALE_DEBT_MARKET);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // BlockCopy copies as many bytes as the trimmed text has characters, which
                        // equals its ASCII byte count. The destination array must be at least that
                        // long, or BlockCopy throws.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurType")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurType")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurName")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueName")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssueDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNam")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNam")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtSymbl")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtSymbl")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nIssueDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nMaturityDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaturDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastIPDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstIPDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nNextIPDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNxtIPDate"));
                        // The price multiplier is read as Int32 and narrowed to short. In the
                        // default unchecked context, a value outside the short range wraps around.
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nPriceMultiplier = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMult"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupnFreq")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupnFreq")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        // Face value is read with GetDouble, so the column must hold a
                        // double-typed value for this call to succeed.
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFaceValue = (Double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFaceValue"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRate")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCreditRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRate")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompnyNam")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompnyNam")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nCompanyFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCompFTCod"));
                        nFunctionReturnValue = 1;
                        // The caller's object itself is stored, not a copy, and only the first
                        // matching row adds the entry. A scrip that is not found is never cached,
                        // so each later request for it queries the database again. Entries stay
                        // for the life of the instance.
                        if (false == m_objScripInfoHashtable.Contains(strKey))
                        {
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantNSEWDMScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Found, whether from the cache or the database, gives 0; FT code 0, a failed key or
            // no matching row gives -1.
            if (1 == nFunctionReturnValue)
                return 0;
            return -1;
        }
        /*
        * GetNSEWDMScripInfo
        * This Method calls the GetNSEWDMAllInfoLinkList with Company Name ,Instrument TYpe and Symbol of the Scrip
        * to Get the NSE Scrip Information
        */
        public short GetNSEWDMScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSEWDMScripMaster)
        {
            CLINKLIST objCoverllLinkList = new CLINKLIST();
            CLINKLIST objFilteredLinkList = new CLINKLIST();
            // Matching rows are added to a fresh list, which then replaces the caller's list
            // reference. The caller's previous list is not modified.
            if (-1 == GetNSEWDMAllInfoLinkList(f_objTickerPlantPortFolioInfo, (objFilteredLinkList)))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEWDMScripInfo()", "  GetNSEWDMAllInfoLinkList() Failed.", 10);
                return -1;
            }
            f_objLinkListNSEWDMScripMaster = objFilteredLinkList;
            return 0;
        }


        /*
        * GetNSEWDMISINForSymbol
        * This Function sends the ISIN corresponding to the Issue description, Issuer and Issuer type Passed
        */
        public short GetNSEWDMISINForSymbol(string f_strIssuer, string f_strIssuerType, string f_strSymbol, ref string f_strISINNo)
        {
            string strSymbol = f_strSymbol;
            string strCompanyName = f_strIssuer;
            string strInstType = f_strIssuerType;
            // ALL in the issuer or the issuer type drops that filter, and the four branches cover
            // each combination; every remaining filter is a prefix match. For issuer ALL, type
            // BOND and symbol GS, the filter is sIssueDesc like 'GS%' and sIssuerDes like 'BOND%'.
            // Issuer and type must not be null, since Equals is called on them.
            if (!strCompanyName.Equals("ALL") && !strInstType.Equals("ALL"))
            {
                // The symbol argument is matched against sIssueDesc, not sSymbol.
                m_strQueryString = "select sISIN from NSEWDMScripMaster where sIssueDesc  like '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%' " + "and sIssuerNam like '" +
                    EscapeSqlLiteral(strCompanyName) + "%'  and sIssuerDes like '" + EscapeSqlLiteral(strInstType) + "%'";
            }
            else if (!strCompanyName.Equals("ALL") && strInstType.Equals("ALL"))
            {
                m_strQueryString = "select sISIN from NSEWDMScripMaster where sIssueDesc  like '" +
                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%' " + "and sIssuerNam like '" +
                  EscapeSqlLiteral(strCompanyName) + "%'";
            }
            else if (strCompanyName.Equals("ALL") && !strInstType.Equals("ALL"))
            {
                m_strQueryString = "select sISIN from NSEWDMScripMaster where sIssueDesc  like '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%' " + "and sIssuerDes like '" +
                    EscapeSqlLiteral(strInstType) + "%'";
            }
            else if (strCompanyName.Equals("ALL") && strInstType.Equals("ALL"))
            {
                m_strQueryString = "select sISIN from NSEWDMScripMaster where sIssueDesc  like '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%'";
            }
            // With all four combinations covered, exactly one branch has set the query text before
            // it runs.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                // When several rows match, the last one read wins. With no rows, the caller's ISIN
                // string keeps its old value and 0 is still returned.
                while (m_objDataReader.Read())
                {
                    f_strISINNo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /*
        * GetNSEWDMAllInfoLinkList
        * This function peforms the wild card search on the basis of Company Name,
        * Instrument Type and symbol and based on the wildcard serach result returns the filtered list 
        */
        public short GetNSEWDMAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantNSEWDMScripInfo objTickerPlantNSEWDMScripInfo;
            // The three filters come from the portfolio record's byte arrays and are turned into
            // text by RemoveTrailingNullChar before the ALL comparisons.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strCompanyName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btIssuerName);
            string strInstType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btIssuerDescription);
            CLINKLIST objCoverallLinkList = new CLINKLIST();
            // Uses the same ALL combinations as GetNSEWDMISINForSymbol, but the symbol prefix is
            // matched against sSymbol and whole rows are returned.
            if (!strCompanyName.Equals("ALL") && !strInstType.Equals("ALL"))
            {
                m_strQueryString = "select * from NSEWDMScripMaster where sSymbol like '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) +
                    "%' " + "and sIssuerNam like '" + EscapeSqlLiteral(strCompanyName) + "%'  and sIssuerDes like '" + EscapeSqlLiteral(strInstType) + "%'";
            }
            else if (!strCompanyName.Equals("ALL") && strInstType.Equals("ALL"))
            {
                m_strQueryString = "select * from NSEWDMScripMaster where sSymbol like '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%' "
                       + "and sIssuerNam like '" + EscapeSqlLiteral(strCompanyName) + "%'";
            }
            else if (strCompanyName.Equals("ALL") && !strInstType.Equals("ALL"))
            {
                m_strQueryString = "select * from NSEWDMScripMaster where sSymbol like '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) +
                    "%' " + "and sIssuerDes like '" + EscapeSqlLiteral(strInstType) + "%'";
            }
            else if (strCompanyName.Equals("ALL") && strInstType.Equals("ALL"))
            {
                m_strQueryString = "select * from NSEWDMScripMaster where sSymbol like '" +
                     CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%'";
            }
            // Every matching row becomes one list node, so a short symbol prefix such as a single
            // letter can return a large part of the table.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // A new object for each row, so every node holds its own values and no two
                    // nodes share arrays.
                    objTickerPlantNSEWDMScripInfo = new CTickerPlantNSEWDMScripInfo();
                    objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)(E_SEGMENTID.E_WHOLESALE_DEBT_MARKET);
                    objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)(E_INSTRUMENTTYPE.E_WHOLESALE_DEBT_MARKET);
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurType")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurType")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurName")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueName")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssueDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNam")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNam")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtSymbl")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtSymbl")).ToString().Trim().Length);
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nIssueDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nMaturityDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaturDate"));
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastIPDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstIPDate"));
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nNextIPDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNxtIPDate"));
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nPriceMultiplier = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMult"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupnFreq")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupnFreq")).ToString().Trim().Length);
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // Face value is read as a double here, as it is in the other lookups that fill
                    // scrip details.
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFaceValue = (double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFaceValue"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRate")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCreditRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRate")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompnyNam")).ToString().Trim()), 0, objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompnyNam")).ToString().Trim().Length);
                    objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nCompanyFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCompFTCod"));

                    // Nodes are appended to the list the caller passed. With no rows the list is
                    // unchanged and the method still returns 0.
                    f_objFilteredLinkList.AddNode(objTickerPlantNSEWDMScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /*
        * Check for file integrity
        */
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The record size is the same marshalled struct size that the load uses to read one
            // record.
            int nScripSize = Marshal.SizeOf(new tagInfoFeedNSEWDMScripInfo());
            // Only the length is checked, not the content. A zero-length file passes, and with a
            // 400-byte record a 1200-byte file would pass while a 1300-byte file would return -1.
            if (f_nFileSize % nScripSize != 0)
            {
                return -1;
            }

            return 0;
        }


        

        /*
        * GetNSEWDMSymbolforQuickWatch
        * This function serches the scrips in NSE Wholesale Debt Database
        * on the basis of the Issuer and Issuer type
        * and returns the list of issue descriptions
        */
        public short GetNSEWDMSymbolforQuickWatch(string f_strInstrument, string f_strIssuer, string f_strIssureTpe, ref ArrayList f_strSymbolArrayList)
        {
            string strDesc = "";

            // Exact matches on issuer name and issuer type. Each distinct issue description is
            // appended to the caller's list, which must already exist and is not cleared first.
            m_strQueryString = "select distinct(sIssueDesc) from NSEWDMScripMaster where sIssuerNam = '" + EscapeSqlLiteral(f_strIssuer) + "' and sIssuerDes = '" + EscapeSqlLiteral(f_strIssureTpe) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // Values are trimmed before being added, so padded column values come back
                    // without surrounding spaces.
                    strDesc = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim();
                    f_strSymbolArrayList.Add(strDesc);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetNSEWDMSymbolforISINNo(string f_strISINNo, ref CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            // Looks up by exact ISIN. OleDbDataReader.GetOrdinal falls back to a case-insensitive
            // match, so the lower-case names in the select list still resolve for the mixed-case
            // names used below.
            m_strQueryString = "select sissuernam,sissuerdes,sIssueDesc from NSEWDMScripMaster where sisin ='" + EscapeSqlLiteral(f_strISINNo) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // Copies the issuer type, issuer name and issue description into the portfolio
                    // record's byte arrays, each of which must be long enough for the trimmed
                    // text.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, f_objTickerPlantPortFolioInfo.m_btIssuerDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sissuernam")).ToString().Trim()), 0, f_objTickerPlantPortFolioInfo.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sissuernam")).ToString().Trim().Length);
                    // The issue description goes into m_btSymbolDetailInfo. With several rows the
                    // last one read wins; with none, the record is left unchanged and 0 is
                    // returned.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim()), 0, f_objTickerPlantPortFolioInfo.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            string strTemp = f_strBondSensitivityKey;
            char[] chSeperator = new char[1];
            chSeperator[0] = '|';
            // The key is split on '|', and its fourth part is the symbol in the layout CreateKey
            // builds. A key with fewer than four parts makes the indexing below throw.
            string[] strSplittedStr = strTemp.Split(chSeperator);
            string strSymbol = strSplittedStr[3];
            string strSymbol1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol);
            // Only the symbol is checked; the segment, instrument and FT code parts of the key
            // play no part in the match.
            m_strQueryString = "select * from NSEWDMScripMaster where sSymbol = '" + strSymbol1 + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                // Returns 0 at the first matching row after releasing the reader. -1 means no row
                // has this symbol or the data layer returned no reader.
                while (m_objDataReader.Read())
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    return 0;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return -1;
        }
        public short GetNSEWDMScripForQuickWatch(string f_strSymbol, ref CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMScripInfo)
        {
            // Any exception is logged, the shared reader is released if set, and -1 is returned.
            // Otherwise the method returns 0 even when no row matched.
            try
            {
                string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
                // Matches on symbol alone, with no FT code. If several rows share the symbol, the
                // last one read is what remains in the caller's object.
                m_strQueryString = "select * from NSEWDMScripMaster where sSymbol = '" + strSymbol + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)(E_SEGMENTID.E_WHOLESALE_DEBT_MARKET);
                        f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)(E_INSTRUMENTTYPE.E_WHOLESALE_DEBT_MARKET);
                        // As in GetNSEWDMScrip, fields are written into the caller's existing
                        // object and arrays, and the object is not added to the cache.
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurType")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurType")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurName")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecurName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueName")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssueDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNam")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNam")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtSymbl")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtSymbl")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nIssueDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nMaturityDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaturDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastIPDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstIPDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nNextIPDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNxtIPDate"));
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nPriceMultiplier = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMult"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupnFreq")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupnFreq")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFaceValue = (Double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFaceValue"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRate")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCreditRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRate")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompnyNam")).ToString().Trim()), 0, f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompnyNam")).ToString().Trim().Length);
                        f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nCompanyFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCompFTCod"));
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEWDMScripForQuickWatch()", ex.Message, 10);
                // A column read can throw while the reader is still open, so it is released here
                // before returning.
                if (null != m_objDataReader)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return -1;
            }
            return 0;
        }
        public short GetNSEWDMScripFromCompanyFTCode(int f_nCompanyFTCode, ref ArrayList f_objKeyArraylist)
        {
            // Keys gather in a new list that replaces the caller's reference at the end, so the
            // caller's original list is never changed.
            ArrayList objKeyArraylist =new ArrayList();
            m_strQueryString = "select * from NSEWDMScripMaster where nCompFTCod =" + f_nCompanyFTCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    string strKey="";
                    short nStatus= -1;
                    // Each row's FT code and trimmed symbol go back through CreateKey. This gives
                    // keys in the same segment|instrument|FT code|symbol form that GetNSEWDMScrip
                    // caches under and IsBondSensitivityKeyExist splits.
                    nStatus = (short)CreateKey((int)E_SEGMENTID.E_WHOLESALE_DEBT_MARKET,(int) E_INSTRUMENTTYPE.E_WHOLESALE_DEBT_MARKET, (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode")), Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), ref strKey);
                    // Duplicate and empty keys are skipped. Contains scans the whole list, so the
                    // cost grows with the number of keys already collected.
                    if (!(objKeyArraylist.Contains(strKey)) && strKey!="")
                    {
                        objKeyArraylist.Add(strKey);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // With no rows or no reader, the caller receives an empty list and 0.
            f_objKeyArraylist = objKeyArraylist;
            return 0;
        }
        public short GetNSEWDMGetQuoteScripDataInfo(int f_nFTCode, string f_strSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // Exact match on FT code and symbol. The issue and maturity dates become the contract
            // start and end dates, and with no row the caller's object keeps its previous values.
            m_strQueryString = "select * from NSEWDMScripMaster where nFTCode =" + f_nFTCode + " and  sSymbol= '" + strSymbol + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                    f_objGetQuoteScripDataInfo.m_nContractEndDate = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaturDate"));
                    // Face value comes from the same double-typed column read in the scrip-detail
                    // lookups.
                    f_objGetQuoteScripDataInfo.m_nFaceValue = (Double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFaceValue"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        //To retrieve unique issuer list
        public short GetNSEWDMIssuerList(ref ArrayList f_strArrayList)
        {
            string strSymbol="";
            try
            {
                // Covers every issuer in the table, with no filter applied.
                m_strQueryString = "select distinct(sIssuerNam) as IssuerNm from NSEWDMScripMaster";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    while (m_objDataReader.Read())
                    {
                        strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerNm")).ToString().Trim();
                        // Names are appended to the caller's list, which is not cleared first.
                        f_strArrayList.Add(strSymbol); 
                    }
                }

                // Exceptions here and in the query are swallowed, so 0 comes back whether or not
                // the list was filled.
                m_objDataReader.Close();
                m_objDataReader.Dispose();


            }
            catch (Exception)
            {
            }
             return 0;
        }
        /*
         * This function would retrieve the list distinct Issuer type for the Issuer selected as well as
         * the normative list contains all the elements from the NSEWDM master 
         */
        public short GetNSEWDMIssuerTypeList(string f_strIssuer, ref ArrayList f_strArrayList)
        {
            string strDescr = "";

            // Exact match on issuer name. The distinct issuer types found are appended to the
            // caller's list.
            m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEWDMScripMaster where sIssuerNam = '" + EscapeSqlLiteral(f_strIssuer) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // Each value is trimmed before being added; the list is not cleared, so
                    // repeated calls add to it.
                    strDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerDescr")).ToString().Trim();
                    f_strArrayList.Add(strDescr);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /*
    * This function would retrieve the list distinct Issuer type for all issuers
    * as well as the normative list contains all the elements from the NSEWDM master 
    */
        public short GetNSEWDMIssuerTypeList(ref ArrayList f_strArrayList)
        {
            string strDescr = "";
            
            // No filter: every distinct issuer type in the table is appended.
            m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEWDMScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    strDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerDescr")).ToString().Trim();
                    f_strArrayList.Add(strDescr);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /*
        * This function would retrieve list of symbols containes in the NSEWDM master on the 
        * basis of the scheme chosen and also retrieves the list on the basis of all the
        * scheme or bond
        */
        public short GetNSEWDMSymbolList(string f_strIssuer, string f_strIssuerType, ref ArrayList f_strArrayList)
        {
            string strSymbol = "";
            // "ALL" as the issuer type keeps the issuer filter alone; "ALL" as the issuer returns
            // every distinct issue description.
            if (f_strIssuer != "ALL" && f_strIssuerType != "ALL")
            {
                // Both values given: exact match on issuer and issuer type.
                m_strQueryString = "select distinct(sIssueDesc) as IssueDesc from NSEWDMScripMaster where sIssuerNam = '" + EscapeSqlLiteral(f_strIssuer) + "' and sIssuerDes = '" + EscapeSqlLiteral(f_strIssuerType) + "'";
            }
            else if (f_strIssuer != "ALL")
            {
                // Issuer only: the value is passed separately for the '?' placeholder instead of
                // being written into the query text.
                m_strQueryString = "select distinct(sIssueDesc) as IssueDesc from NSEWDMScripMaster where sIssuerNam = ?";
            }
            else
            {
                m_strQueryString = "select distinct(sIssueDesc) as IssueDesc from NSEWDMScripMaster";
            }
            // The overload that also passes f_strIssuer is chosen exactly when the query text ends
            // with the placeholder, which only the issuer-only branch produces.
            m_objDataReader = (OleDbDataReader)(m_strQueryString.EndsWith("?") ? m_objDataLayer.ExecuteQuery(m_strQueryString, f_strIssuer) : m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // Each distinct description is trimmed and appended to the caller's existing
                    // list.
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssueDesc")).ToString().Trim();
                    f_strArrayList.Add(strSymbol);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetNSEWDMSymbolFromDesc(string f_strIssueDesc, ref string f_strSymbol)
        {
            // The description is used as a LIKE pattern with no wildcard added, so plain text
            // matches only the same description, and any % or _ it contains act as LIKE wildcards.
            m_strQueryString = "select sSymbol from NSEWDMScripMaster where sIssueDesc like'" + EscapeSqlLiteral(f_strIssueDesc) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // With several matches the last symbol read wins; with none, the caller's
                    // string keeps its old value and 0 is returned.
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        public short GetNSEWDMISINNo(ref ArrayList f_objArrNSEWDMISINNo)
        {
            // Every row's ISIN is appended, including duplicates, since the query has no DISTINCT.
            // The caller's list is not cleared first.
            m_strQueryString = "select sisin from NSEWDMScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_objArrNSEWDMISINNo.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sisin")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
    }
}
