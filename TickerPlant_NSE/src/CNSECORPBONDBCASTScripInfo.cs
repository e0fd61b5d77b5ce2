/*
 * Loads fixed-size binary corporate bond scrip records from a file into the
 * NSECORPBONDBCASTScripMaster table, and answers lookups against that table and NSEDEBTScripMaster
 * for search screens, symbol and ISIN lists, and scrip detail objects. Each query method builds
 * its SQL into the shared m_strQueryString field and runs it through the shared data layer. It
 * then walks the shared m_objDataReader field, copying column values into caller-supplied lists,
 * tables or objects. Because the query text and the reader live in fields, one instance runs one
 * query at a time. The import sets per-run minimum and maximum update times that the two temp
 * getters report, so those getters are meaningful only after an import. GetNSECORPBONDScrip keeps
 * loaded scrips in a per-instance Hashtable keyed by the string that CreateKey builds.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// The lookup cache and the import statistics are per instance. Every instance takes its data
    /// layer from the same static member.
    /// </summary>
    public class CNSECORPBONDBCASTScripInfo
    {
        /// <summary>
        /// Holds the SQL text most recently built. Every query method overwrites it before calling
        /// ExecuteQuery, so its value after a call is that call's last statement.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Reader shared by every method. Each method assigns it from ExecuteQuery, reads it, then
        /// closes and disposes it before the next method reuses the field.
        /// </summary>
        private OleDbDataReader m_objDataReader = null;
        /// <summary>
        /// Comes from the static CDataLayer.DataLayer member. Each ExecuteQuery result is cast to
        /// OleDbDataReader and checked for null before use.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Maps a key string built by CreateKey to a CTickerPlantNSECORPBONDScripInfo object. Only
        /// GetNSECORPBONDScrip adds entries, and nothing in this class removes them.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Largest LastUpdateTime seen in the last import. It is reset to 0 at the start of each
        /// import and stays 0 when the file holds no complete record.
        /// </summary>
        private int m_nMaxTempLastUpdatetime = 0;
        /// <summary>
        /// Smallest non-zero LastUpdateTime seen in the last import, or 0 if none was seen. It is
        /// seeded from the first record, because it starts at 0 and no smaller time would replace
        /// 0.
        /// </summary>
        private int m_nMinTempLastUpdatetime = 0;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. A null input is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string f_strValue)
        {
            return f_strValue == null ? f_strValue : f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Parses with invariant culture and float number style, and writes the number back in
        /// invariant form. For example, "12.5" gives "12.5" and "abc" gives the literal NULL. A
        /// comparison against NULL is not true in SQL, so a bound that fails to parse excludes rows
        /// rather than raising an error.
        /// </summary>
        private static string ToSqlNumber(string f_strValue)
        {
            double dblValue;
            if (double.TryParse(f_strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue))
            {
                return dblValue.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        /// <summary>
        /// Returns the largest nLUT stored in the corporate bond master. It returns 0 when the
        /// table is empty (max yields NULL) or when the data layer returns no reader.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLUT) as maxtime from NSECORPBONDBCASTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMaxLastUpdateTime;

        }
        /// <summary>
        /// Mirror of GetMaxLastUpdateTime using min(nLUT). It gives 0 for an empty table or a null
        /// reader.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinLastUpdateTime = 0;
            m_strQueryString = "select min(nLUT) as mintime from NSECORPBONDBCASTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMinLastUpdateTime;

        }

        /// <summary>
        /// Reports the maximum update time found by the latest
        /// UpdateNSECORPBONDScripMasterIncrementalFileInfo call on this instance, or 0 before any
        /// import.
        /// </summary>
        public int GetNSECORPBONDTempMaxLastUpdateTime()
        {

            return m_nMaxTempLastUpdatetime;
        }


        /// <summary>
        /// Reports the minimum update time found by the latest import on this instance, or 0 before
        /// any import or after an import of an empty file.
        /// </summary>
        public int GetNSECORPBONDTempMinLastUpdateTime()
        {

            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Reads the named file from the MarketViewTerminalMasters folder one record at a time. For
        /// each record it updates the min/max update times, deletes any row with the same FTCode
        /// and FIM symbol, and inserts the record as a new row. The delete-then-insert order means
        /// that re-importing a record replaces its row instead of duplicating it. The method
        /// returns 0 whenever it finishes, and file or database exceptions propagate to the caller.
        /// </summary>
        public short UpdateNSECORPBONDScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string strTableName = "NSECORPBONDBCASTScripMaster";
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";
            FileStream objFileStream = null;

            tagInfoFeedNSECORPBONDScripInfo objTickerPlantFeedNSECORPBONDScripInfo;

            Object obj;

            // A relative folder name, so it resolves against the process's current working
            // directory.
            String strRootDirectoryToAppend = "MarketViewTerminalMasters";

            if (strRootDirectoryToAppend != null && !Directory.Exists(strRootDirectoryToAppend))
            {
                Directory.CreateDirectory(strRootDirectoryToAppend);
            }

            // A backslash separator is appended before the file name is joined on.
            if (!strRootDirectoryToAppend.EndsWith("\\"))
            {
                strRootDirectoryToAppend = strRootDirectoryToAppend + "\\";
            }

            string strFileName = strRootDirectoryToAppend + f_strFileName;

            // A missing file is created empty so the read-only open below succeeds. The loop then
            // reads nothing, the min/max times stay 0, and the method returns 0.
            if (!File.Exists(strFileName))
            {

                objFileStream = new FileStream(strFileName, FileMode.CreateNew);
                objFileStream.Close();

            }

            objFileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            // The buffer is exactly one marshalled record long, and CheckFileSizeIntegrity uses
            // the same size.
            byte[] arrBytFeedScrip = new byte[Marshal.SizeOf(typeof(tagInfoFeedNSECORPBONDScripInfo))];
            // Each pass reads one fixed-size record sized by the marshalled layout of
            // tagInfoFeedNSECORPBONDScripInfo. A short final read ends the loop, so a file whose
            // length is not a whole number of records has its incomplete tail ignored.
            while (objFileStream.Read(arrBytFeedScrip, 0, arrBytFeedScrip.Length) == arrBytFeedScrip.Length)
            {
                objTickerPlantFeedNSECORPBONDScripInfo = new tagInfoFeedNSECORPBONDScripInfo();
                // Unmanaged scratch memory of the record size. The record bytes are copied in and
                // turned back into the struct, and the memory is freed at the end of the same
                // iteration.
                IntPtr pScripFeedInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf((object)objTickerPlantFeedNSECORPBONDScripInfo));
                Marshal.Copy(arrBytFeedScrip, 0, pScripFeedInfo, Marshal.SizeOf((object)objTickerPlantFeedNSECORPBONDScripInfo));

                obj = Marshal.PtrToStructure(pScripFeedInfo, objTickerPlantFeedNSECORPBONDScripInfo.GetType());
                objTickerPlantFeedNSECORPBONDScripInfo = (tagInfoFeedNSECORPBONDScripInfo)obj;


                // A record with time 0 leaves the minimum at 0, and the next non-zero record seeds
                // it. For times 0, 50, 30: after the first record min is 0, the second sets it to
                // 50, and the third lowers it to 30, while max ends at 50.
                if (m_nMinTempLastUpdatetime == 0)
                {
                    m_nMinTempLastUpdatetime = objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.LastUpdateTime;

                }

                // Max starts at 0, so only positive times raise it.
                if (objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                {

                    m_nMaxTempLastUpdatetime = objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.LastUpdateTime;
                }
                if (objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                {

                    m_nMinTempLastUpdatetime = objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.LastUpdateTime;
                }
                // Runs after PtrToStructure has already produced the managed copy, so the struct
                // used by the queries below is unaffected.
                Marshal.DestroyStructure(pScripFeedInfo, objTickerPlantFeedNSECORPBONDScripInfo.GetType());
                string strFIMSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMSymbol);
                // Matches the row by FTCode and the cleaned symbol, so the insert that follows
                // leaves one row per FTCode/symbol pair.
                m_strQueryString = "delete from  " + strTableName + " where nFTCode =" + objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FTCode + " AND " + "sFIMsymbol like '" + strFIMSymbol + "'";

                // ExecuteQuery is used for statements that return no rows as well. Any reader it
                // returns is closed so the field can be reused.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Values are positional with no column list, so their order must match the table's
                // column order: FTCode, symbol, ISIN, descriptor, symbol description, short
                // description, index name, index identifier, tenor, frequency, maturity date,
                // coupon rate, company name, price multiplier, last update time.
                m_strQueryString = "insert into " + strTableName + " values("
                                    + objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FTCode + ",'" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMSymbol) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.ISIN) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.Descriptor) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMSymbolDescription) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMShortSymbolDescription) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMIndexName) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMIndexIdentifier) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMTenor) + "','" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMFrequency) + "'," +
                                    objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMMaturityDate + "," +
                                    objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMCouponRate + ",'" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.FIMCompanyName) + "'," +
                                    objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.PriceMultiplier + "," +
                                    objTickerPlantFeedNSECORPBONDScripInfo.ScripDetail.LastUpdateTime + ")";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Freed only after both statements for this record have run. An exception from
                // either statement propagates before this line is reached.
                Marshal.FreeCoTaskMem(pScripFeedInfo);

            }
            objFileStream.Close();



            // Returns 0 whether the file held many records or none.
            return 0;

        }

        /// <summary>
        /// A zero-length file passes, since 0 modulo any size is 0. With a record size of 200
        /// bytes, for example, 600 returns 0 and 650 returns -1.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The size check uses the corporate bond record layout read above.
            // A file passes only when its length is an exact multiple of that struct's size.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedNSECORPBONDScripInfo)) == 0)
            {
                return 0;
            }
            else
            {

                return -1;
            }
        }
        /// <summary>
        /// Takes a key shaped like CreateKey's output (segment|instrument|FTCode|symbol) and checks
        /// the symbol field against NSEWDMScripMaster, not the corporate bond table. A key with
        /// fewer than four '|' fields makes strArrTemp[3] throw IndexOutOfRangeException, which
        /// reaches the caller.
        /// </summary>
        public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            string strBondSensitivityKey = f_strBondSensitivityKey;
            // For example, "12|3|456|ABC" splits into four parts, and index 3 gives "ABC".
            string[] strArrTemp = strBondSensitivityKey.Split('|');
            string strSymbol = strArrTemp[3];


            string strTemp = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol);

            m_strQueryString = "select * from NSEWDMScripMaster where sSymbol = '" + strTemp + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                // Returning from inside the loop on the first row closes the reader first.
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
        /// <summary>
        /// Same key parsing as IsBondSensitivityKeyExist, but the symbol is matched exactly against
        /// the sfimsymbol column of NSECORPBONDBCASTScripMaster.
        /// </summary>
        public short IsBondSensitivityKeyExistForCorpBond(string f_strBondSensitivityKey)
        {
            string strBondSensitivityKey = f_strBondSensitivityKey;
            string[] strArrTemp = strBondSensitivityKey.Split('|');
            string strSymbol = strArrTemp[3];


            string strTemp = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol);

            m_strQueryString = "select * from NSECORPBONDBCASTScripMaster where sfimsymbol = '" + strTemp + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                // Any matching row closes the reader and returns 0 at once, and -1 means no
                // row matched.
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

        /// <summary>
        /// Looks up one corporate bond by its symbol description and fills the caller's object in
        /// place. The object must already exist with its byte arrays allocated. The target arrays
        /// are written from index 0 and are not cleared first. When several rows match, each row
        /// overwrites the object and the last row's values remain.
        /// </summary>
        public short GetNSECORPBONDScripForQuickWatch(string f_strSymbol, ref CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {
            try
            {
                string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

                // The suffix lets the caller pass the description without it. For example, "XYZ"
                // is matched against a stored sFIMsymbds of "XYZFIM".
                strSymbol = strSymbol + "FIM";

                m_strQueryString = "select * from NSECORPBONDBCASTScripMaster where sFIMsymbds = '" + strSymbol + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        #region PopulateScripDetails
                        // The segment and instrument header is fixed for every row, whatever the
                        // row contains.
                        f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumTickerPlantExchangeSegmentId.NSECDS;
                        f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enumTickerPlantNSEBOND.CORPBOND;
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // The length passed is the character count. This equals the byte count
                        // only for ASCII text. BlockCopy throws if the trimmed text is longer than
                        // the target array, and the catch below then returns -1.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFimsymbol"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFimsymbol"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btISIN, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btDescriptor, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDescr"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMsymbds"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbolDescription, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMsymbds"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMstsyds"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMShortSymbolDescription, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMstsyds"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMinname"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexName, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMinname"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMindxid"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexIdentifier, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMindxid"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMtenor"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMTenor, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMtenor"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMfreq"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMFrequency, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMfreq"))).ToString().Trim().Length);
                        // GetInt32 requires an integer-typed, non-null column. Any other value
                        // throws, and the catch turns that into -1.
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFIMmatydt"));
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFIMcpnrte"));
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nPriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrimultip"));
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlut"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMcompnm"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMCompanyName, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMcompnm"))).ToString().Trim().Length);
                        #endregion

                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
                return -1;
            }
            // Returns 0 whether a row was found or none was found, and -1 when an exception
            // occurs.
            return 0;
        }

        /// <summary>
        /// Runs a bond search described by a '|'-separated filter string and appends one row per
        /// match to the caller's DataTable. The string needs at least eight fields even for an ISIN
        /// search, because index 7 is read unconditionally. Field 5 chooses criteria mode ("0") or
        /// ISIN mode (field 6). The table needs at least six columns. Exceptions from parsing or
        /// querying reach the caller, and otherwise the method returns 0.
        /// </summary>
        public short GetNSECorporateBondsBondSearch(string f_strFilters, ref DataTable f_strArrayListSymbol)
        {

            string strFilters, strCouponRate, strMaturityPeriod, strYield, strMaturityDates;
            string[] strMaturityDatesArr, strYieldArr;
            DataRow objEQScrip;
            string strSymbol;
            strSymbol = "";

            string[] strTemp = f_strFilters.Split('|');
            strFilters = strTemp[1];
            // Despite its name, this value is used as the LIKE pattern on UPPER(sfimsymbds) in
            // criteria mode, so the caller supplies any wildcards.
            strCouponRate = strTemp[2];
            // Compared against "%%" to mean no filter. Any other value is parsed as a number and
            // used as a coupon rate filter.
            strMaturityPeriod = strTemp[3];
            strYield = strTemp[4];

            // Field 4 serves both as strYield, for the "0~0" check, and as the first maturity
            // range split on '~'. Field 7 supplies the second range.
            strMaturityDates = strTemp[4];
            strMaturityDatesArr = strMaturityDates.Split('~');
            strMaturityDates = strTemp[7];
            strYieldArr = strMaturityDates.Split('~');
            // The category is mapped to an index-name value, which the search-by-criteria query
            // matches against sfiminname.
            if (strFilters == "ALL")
            {

                // With LIKE, "%%" matches any index name. Category values other than the four
                // listed pass through unchanged as the pattern.
                strFilters = "%%";
            }

            else if (strFilters == "CG")
            {

                strFilters = "GOI(D)";
            }

            else if (strFilters == "SG")
            {

                strFilters = "SDL(D)";
            }

            else if (strFilters == "Corp.Bonds")
            {

                strFilters = "CBATS";
            }

            // Only the exact text "0" selects the criteria search. Any other value searches by the
            // ISIN in field 6.
            if (strTemp[5] == "0")
            {

                // Requires Daily frequency and a positive coupon. In standard LIKE syntax '_'
                // matches one character, so the three identifier patterns exclude any sfimindxid
                // that contains Y after its first character, starts with Y and has two or more
                // characters, or contains "Y(". Only identifiers without a Y, or exactly "Y",
                // remain.
                m_strQueryString = "select *  from NSECORPBONDBCASTScripMaster where sfimfreq = 'Daily' and sfimindxid not like '%_Y%' and sfimindxid not like 'Y_%' and sfimindxid not like '%Y(%' and nfimcpnrte > 0  and UPPER(sfimsymbds) like '" + EscapeSqlValue(strCouponRate) + "' and sfiminname like '" + EscapeSqlValue(strFilters) + "'";

                // "0~0" in field 4 means no maturity range. Any other value adds both ranges,
                // parsed from fields 4 and 7.
                if (strYield != "0~0")
                {


                    // Bounds are exclusive, and the parentheses keep the OR inside the AND chain.
                    // For example, field 4 "100~200" and field 7 "300~400" keep rows whose
                    // nfimmatydt is strictly between 100 and 200, or strictly between 300 and 400.
                    // A range missing its '~' makes index 1 throw.
                    m_strQueryString = m_strQueryString + "and (nfimmatydt > " + ToSqlNumber(strMaturityDatesArr[0]) + " and nfimmatydt < " + ToSqlNumber(strMaturityDatesArr[1]) + " or nfimmatydt > " + ToSqlNumber(strYieldArr[0]) + " and nfimmatydt < " + ToSqlNumber(strYieldArr[1]) + ")";
                }

                if (strMaturityPeriod != "%%")
                {

                    m_strQueryString = m_strQueryString + "and nfimcpnrte = " + (Convert.ToDouble(strMaturityPeriod) * 10000);
                }

            }

            else
            {

                // ISIN mode keeps the same base filters and matches the ISIN exactly, ignoring the
                // category, pattern and ranges.
                m_strQueryString = "select *  from NSECORPBONDBCASTScripMaster where sfimfreq = 'Daily' and sfimindxid not like '%_Y%' and sfimindxid not like 'Y_%' and sfimindxid not like '%Y(%' and nfimcpnrte > 0 and sIsin = '" + EscapeSqlValue(strTemp[6]) + "'";

            }


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);


            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    // Column positions are fixed: 0 exchange, 1 ISIN, 2 symbol description, 3
                    // coupon rate, 4 maturity text, 5 scrip key.
                    objEQScrip = f_strArrayListSymbol.NewRow();
                    strSymbol = "";
                    objEQScrip[0] = "NSE";
                    objEQScrip[1] = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin"))).ToString().Trim();
                    objEQScrip[2] = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbds"))).ToString().Trim();
                    // Converts the stored integer back to a rate. For example, 75000 / 10000.0
                    // gives 7.5, shown as "7.5".
                    objEQScrip[3] = ((Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nfimcpnrte"))) )/ 10000.0).ToString().Trim();
                    // The stored maturity value is treated as seconds after 1 Jan 1980. The
                    // "CBATS" argument is not used by ConvertToDateTime.
                    objEQScrip[4] = ConvertToDateTime(Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nfimmatydt"))), "CBATS");


                    // Has the same segment|type|FTCode|symbol shape as CreateKey's output.
                    // GetNSECORPBONDScrip builds its key with enumNSE_Debt_BondType.CORPORATE as
                    // the second field, so the two keys agree only when that value equals
                    // enumTickerPlantInstrumentType.NSECORPBOND.
                    strSymbol = (((int)enumExchangeSegmentId.NSEDebt).ToString().Trim())
                            + '|'
                            + (((int)enumTickerPlantInstrumentType.NSECORPBOND).ToString().Trim())
                            + '|'
                            + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nftcode")).ToString().Trim()
                            + '|'
                            + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbol")).ToString().Trim();

                    objEQScrip[5] = strSymbol;
                    f_strArrayListSymbol.Rows.Add(objEQScrip);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Converts seconds after midnight on 1 Jan 1980 into upper-case ddMMMyyyy text. For
        /// example, 86400 gives "02JAN1980". The month abbreviation follows the current culture.
        /// f_strIndexName is not used. Any exception, such as a seconds value that takes the date
        /// out of DateTime's range, yields an empty string.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds, string f_strIndexName)
        {
            string strOrderTime;

            try
            {
                string strBaseDateTime = "01/01/1980 00:00:00";
                // Day and month are both 01, so the parse gives 1 Jan 1980 whether the culture
                // reads dates day-first or month-first.
                DateTime dtBaseDateTime = DateTime.Parse(strBaseDateTime);
                Double dblSeconds = Convert.ToDouble(f_dblSeconds);

                string strOrderDateTime;
                strOrderDateTime = "";
                strOrderDateTime = dtBaseDateTime.AddSeconds(dblSeconds).ToString("ddMMMyyyy").ToUpper();

                strOrderTime = strOrderDateTime.Trim();

            }
            catch (Exception)
            {
                strOrderTime = "";
            }

            return strOrderTime;

        }

        /// <summary>
        /// Appends each distinct sInst value from the debt master to the caller's list without
        /// clearing it, so repeated calls add the values again. Any exception inside the try is
        /// swallowed, and the method returns 0 in every case.
        /// </summary>
        public short GetNSEDEBTInstrumentList(ref ArrayList f_strArrayList)
        {
            try
            {
                string strInstrument = "";
                m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {

                    while (m_objDataReader.Read())
                    {

                        strInstrument = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrument"))).ToString().Trim();
                        f_strArrayList.Add(strInstrument);

                    }
                }


                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// The placeholder " -SELECT- " and the empty string both count as "ALL". The four branches
        /// cover every ALL/non-ALL pairing of ISIN and symbol, and a non-ALL value is used as a
        /// prefix. For example, ISIN "INE0" with symbol ALL matches sISIN like 'INE0%'. Results are
        /// appended, and exceptions are swallowed with 0 returned.
        /// </summary>
        public short GetNSEDEBTISINInstrumentList(string f_strISIN, string f_strSymbol, ref ArrayList f_strArrayList)
        {
            try
            {
                if (f_strISIN == " -SELECT- " || f_strISIN == "")
                    f_strISIN = "ALL";
                if (f_strSymbol == " -SELECT- " || f_strSymbol == "")
                    f_strSymbol = "ALL";

                string strInstrument = "";
                if (f_strISIN != "ALL" && f_strSymbol == "ALL")
                {
                    m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster where sISIN like '" + EscapeSqlValue(f_strISIN) + "%'";

                }
                else if (f_strISIN == "ALL" && f_strSymbol != "ALL")
                {

                    m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster where sUSymbol like '" + EscapeSqlValue(f_strSymbol) + "%'";


                }


                else if (f_strISIN != "ALL" && f_strSymbol != "ALL")
                {

                    m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster where sISIN like '" + EscapeSqlValue(f_strISIN) + "%' and sUSymbol like '" + EscapeSqlValue(f_strSymbol) + "%'";


                }

                else if (f_strISIN == "ALL" && f_strSymbol == "ALL")
                {

                    m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster";

                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {

                    while (m_objDataReader.Read())
                    {

                        strInstrument = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrument"))).ToString().Trim();
                        f_strArrayList.Add(strInstrument);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            catch (Exception)
            {
            }
            return 0;
        }
        /// <summary>
        /// Lists distinct issuer names, limited to one instrument by exact match unless "ALL" is
        /// passed. It appends to the caller's list and returns 0 even when an exception is
        /// swallowed.
        /// </summary>
        public short GetNSEDEBTIssuerList(string f_strInstrument, ref ArrayList f_strArrayList)
        {
            try
            {
                string strIssuerName = "";
                if (f_strInstrument != "ALL")
                {
                    m_strQueryString = "select distinct(sIssuerN) as sIssuerN from NSEDEBTScripMaster where sInst ='" + EscapeSqlValue(f_strInstrument) + "'";
                }
                else
                {
                    m_strQueryString = "select distinct(sIssuerN) as sIssuerN from NSEDEBTScripMaster";

                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {

                    while (m_objDataReader.Read())
                    {

                        strIssuerName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerN"))).ToString().Trim();
                        f_strArrayList.Add(strIssuerName);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();


            }
            catch (Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// Lists distinct issuer descriptions under up to two exact filters, where "ALL" drops the
        /// matching filter. This method has no try block, so database exceptions reach the caller.
        /// </summary>
        public short GetNSEDEBTIssuerDescList(string f_strIssuer, string f_strInstrument, ref ArrayList f_strArrayList)
        {

            string strIssuerDesc = "";
            if (f_strInstrument != "ALL")
            {

                if (f_strIssuer != "ALL")
                {

                    m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster where sIssuerN = '" + EscapeSqlValue(f_strIssuer) + "' and sInst = '" + EscapeSqlValue(f_strInstrument) + "'";

                }
                else
                {

                    m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster where sInst = '" + EscapeSqlValue(f_strInstrument) + "'";

                }
            }
            else
            {

                if (f_strIssuer != "ALL")
                {

                    m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster where sIssuerN = '" + EscapeSqlValue(f_strIssuer) + "'";

                }
                else
                {

                    m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster";

                }

            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    strIssuerDesc = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerDescr"))).ToString().Trim();
                    f_strArrayList.Add(strIssuerDesc);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();


            }

            return 0;

        }

        /// <summary>
        /// Unfiltered form of the issuer description list, equivalent to passing "ALL" for both
        /// filters to the other overload.
        /// </summary>
        public short GetNSEDEBTIssuerDescList(ref ArrayList f_strArrayList)
        {

            string strIssuerDesc = "";
            m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    strIssuerDesc = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerDescr"))).ToString().Trim();
                    f_strArrayList.Add(strIssuerDesc);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }

            return 0;

        }


        /// <summary>
        /// Builds a fresh list through GetNSECORPBONDAllInfoLinkList and replaces the caller's
        /// reference with it. The list the caller passed in is not modified. A -1 from the helper
        /// returns -1 and leaves the caller's reference unchanged.
        /// </summary>
        public short GetNSECORPBONDScripInfo
            (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListNSECORPBONDScripMaster)
        {

            CLINKLIST objLinkListNSECORPBONDScripMaster = new CLINKLIST();
            CLINKLIST objFilteredLinkList = new CLINKLIST();
            if (GetNSECORPBONDAllInfoLinkList(f_objTickerPlantPortFolioInfo, objFilteredLinkList) == -1)
            {

                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEWDMScripInfo()", "  GetNSEWDMAllInfoLinkList() Failed."
                    , (short)enumErrorCode.eCouldNotAccessFile);

                return -1;
            }

            f_objLinkListNSECORPBONDScripMaster = objFilteredLinkList;

            return 0;
        }

        /// <summary>
        /// Adds one new CTickerPlantNSECORPBONDScripInfo to the supplied list for each row whose
        /// upper-cased symbol description starts with the portfolio's code symbol. A row that
        /// throws while its fields are copied is skipped, and reading continues with the next row.
        /// Returns 0 once the rows are read.
        /// </summary>
        public short GetNSECORPBONDAllInfoLinkList
            (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            CLINKLIST f_objFilteredLinkList)
        {


            CTickerPlantNSECORPBONDScripInfo objTickerPlantNSECORPBONDScripInfo;

            // The symbol is used as given, not upper-cased, so it can match only through its
            // upper-case characters.
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            CLINKLIST objFilteredLinkList = new CLINKLIST();


            m_strQueryString = "select * from NSECORPBONDBCASTScripMaster where UPPER(sFIMsymbds) like '" + strCodeSymbol + "%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    try
                    {
                        // A new object for each row keeps list nodes from sharing fields.
                        objTickerPlantNSECORPBONDScripInfo = new CTickerPlantNSECORPBONDScripInfo(); ;
                        objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumTickerPlantExchangeSegmentId.NSECDS;
                        objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enumTickerPlantNSEBOND.CORPBOND;
                        objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbol"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbol"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sisin"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btISIN, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sisin"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdescr"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btDescriptor, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdescr"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbds"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbolDescription, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbds"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimstsyds"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMShortSymbolDescription, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimstsyds"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfiminname"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexName, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfiminname"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimindxid"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexIdentifier, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimindxid"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimtenor"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMTenor, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimtenor"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimfreq"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMFrequency, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimfreq"))).ToString().Trim().Length);
                        objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfimmatydt"));
                        objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfimcpnrte"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimcompnm"))).ToString().Trim())), 0, objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMCompanyName, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimcompnm"))).ToString().Trim().Length);
                        // Price multiplier is read here through Convert.ToDouble, which accepts
                        // either numeric column type, while GetNSECORPBONDScripForQuickWatch reads
                        // the same column with GetInt32.
                        objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nprimultip")));
                        objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlut"));
                        f_objFilteredLinkList.AddNode(objTickerPlantNSECORPBONDScripInfo);

                    }
                    catch (Exception)
                    {
                    }

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            return 0;
        }

        /// <summary>
        /// Joins the four parts with '|'. For example, segment 5, type 2 and FTCode 1234 give
        /// "5|2|1234|" followed by the symbol text from RemoveTrailingNullChar. Returns 0 in every
        /// case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strKey)
        {


            f_strKey = f_nSegmentId.ToString()
                + '|' +
                f_nInstrumentType.ToString()
                + '|' +
                f_nFTCode.ToString()
                + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

            return 0;

        }


        /// <summary>
        /// Returns the corporate bond for an FTCode and symbol, from the cache when present and
        /// otherwise from the database. Returns 0 when found and -1 when FTCode is 0 or no row
        /// matches. On a miss with no rows, the caller's reference is left as it was.
        /// </summary>
        public short GetNSECORPBONDScrip(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {

            short nFound = 0;

            string strKey = "";

            // FTCode 0 is rejected and logged before any key is built or query run.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEDEBTScrip()", "FTCode Zero Found "
                    , (short)enumErrorCode.eCouldNotAccessFile);
                return -1;

            }
            if (CreateKey((int)enumExchangeSegmentId.NSEDebt, (int)enumNSE_Debt_BondType.CORPORATE
                , f_nFTCode, f_btSymbol, ref strKey) == -1)
            {

                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEDEBTScrip()", " CreateKey() Failed."
                    , (short)enumErrorCode.eCouldNotAccessFile);
                return -1;


            }
            // The cache holds a new object created and filled by the first successful load. A
            // later hit replaces the caller's reference with that shared instance, so a change
            // through one reference shows through all of them.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nFound = 1;
                // A cache hit runs no query, so database changes after the first load, for example
                // by a later import, are not seen through this path.
                f_objTickerPlantNSECORPBONDScripInfo = (CTickerPlantNSECORPBONDScripInfo)(m_objScripInfoHashtable[strKey]);

            }
            else
            {

                // The first select-list item is the description with its last three characters
                // removed (for example "XYZFIM" becomes "XYZ"), aliased sfimsymbds and placed
                // before the full row.
                m_strQueryString = "select distinct SUBSTR(sfimsymbds,1,len(sfimsymbds)-3) sfimsymbds,* from NSECORPBONDBCASTScripMaster where nFTCode = " + f_nFTCode + " and sFIMsymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A new object is created only for the first row. Later rows overwrite
                        // that same object, which is also the one placed in the cache.
                        if (nFound == 0)
                        {
                            f_objTickerPlantNSECORPBONDScripInfo = new CTickerPlantNSECORPBONDScripInfo();
                        }
                        #region PopulateScripDetails
                        f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumTickerPlantExchangeSegmentId.NSECDS;
                        f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enumTickerPlantNSEBOND.CORPBOND;
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbol")))).ToString().Trim()), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbol"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sisin"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btISIN, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sisin"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdescr"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btDescriptor, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdescr"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbds"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbolDescription, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimsymbds"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimstsyds"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMShortSymbolDescription, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimstsyds"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfiminname"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexName, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfiminname"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimindxid"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexIdentifier, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimindxid"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimtenor"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMTenor, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimtenor"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimfreq"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMFrequency, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimfreq"))).ToString().Trim().Length);
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfimmatydt"));
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfimcpnrte"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimcompnm"))).ToString().Trim())), 0, f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMCompanyName, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfimcompnm"))).ToString().Trim().Length);
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nprimultip")));
                        f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlut"));
                        #endregion

                        nFound = 1;
                        // Hashtable.Add throws on an existing key. The check lets later rows of
                        // the same result set run without re-adding the entry.
                        if (!m_objScripInfoHashtable.Contains(strKey))
                        {

                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantNSECORPBONDScripInfo);

                        }

                    }


                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            if (nFound == 1)
            {

                return 0;

            }
            else
            {

                return -1;

            }


        }

        //Get the ISIN NO from DB
        public short GetNSEDEBTISINNo(ref ArrayList f_objArrNSEDEBTISINNo)
        {

            // Appends every ISIN in the debt master, without DISTINCT, to the caller's list. An
            // ISIN stored on several rows appears several times. Returns 0.
            m_strQueryString = "select sISIN from NSEDEBTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    f_objArrNSEDEBTISINNo.Add((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN"))).ToString().Trim());

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// f_strInstrument and f_strIssuerName are not used in the query. The result form depends
        /// on the ISIN: with a specific ISIN prefix, full descriptions such as "XYZFIM" are
        /// returned. With ALL or the " -SELECT- " placeholder, every distinct description is
        /// returned with its last three characters removed, such as "XYZ". Results are appended to
        /// the caller's list.
        /// </summary>
        public short GetNSECORPBONDBCASTSymbolList(string f_strInstrument, string f_strIssuerName, string f_strISIN, ref ArrayList f_strArrayList)
        {
            string strSymbol = "";
            string strIsin = "";

            if (f_strISIN == " -SELECT- ")
                strIsin = "ALL";
            else
                strIsin = f_strISIN;

            if (!strIsin.Equals("ALL"))
            {
                m_strQueryString = "select distinct sFIMsymbds from NSECORPBONDBCASTScripMaster where  sISIN like '" + EscapeSqlValue(strIsin) + "%'";
            }

            else
            {
                m_strQueryString = "select distinct SUBSTR(sFIMsymbds,1,len(sFIMsymbds)-3) sFIMsymbds from  NSECORPBONDBCASTScripMaster";

            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMsymbds"))).ToString().Trim();

                    f_strArrayList.Add(strSymbol);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }



            return 0;

        }

        /// <summary>
        /// A symbol other than "ALL" is used as a prefix on sFIMsymbds without DISTINCT, so an ISIN
        /// on several matching rows is appended more than once. "ALL" returns each ISIN once.
        /// f_strInstrument is not used.
        /// </summary>
        public short GetNSECORPBONDBCASTISINForSymbol(string f_strInstrument, string f_strSymbol, ref ArrayList f_objArrNSEDEBTISINNo)
        {

            string strSymbol = f_strSymbol;
            if (!strSymbol.Equals("ALL"))
            {

                m_strQueryString = "select sISIN from NSECORPBONDBCASTScripMaster where sFIMsymbds  like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%'";



            }
            else if (strSymbol.Equals("ALL"))
            {
                m_strQueryString = "select distinct sISIN from NSECORPBONDBCASTScripMaster ";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    f_objArrNSEDEBTISINNo.Add((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN"))).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Sets f_strSymbol to the trimmed description (last three characters removed) of the
        /// matching row. With several rows the last one wins, and with none f_strSymbol keeps its
        /// value. f_strSeries is never assigned.
        /// </summary>
        public short GetNSECORPBONDBCASTSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            CTickerPlantNSEEQScripInfo objTickerPlantScripInfo = new CTickerPlantNSEEQScripInfo();
            m_strQueryString = "select distinct SUBSTR(sfimsymbds,1,len(sfimsymbds)-3) sfimsymbds,* from  NSECORPBONDBCASTScripMaster where sISIN = '" + EscapeSqlValue(f_strISIN) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    #region Populate Scrip Details
                    f_strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMsymbds"))).ToString().Trim();
                    #endregion
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Same query as the single-value overload, but every matching row's trimmed description is
        /// appended to the caller's list.
        /// </summary>
        public short GetNSECORPBONDBCASTSymbolForISIN(string f_strISIN, ref ArrayList f_objArrSymbolList)
        {
            CTickerPlantNSEEQScripInfo objTickerPlantScripInfo = new CTickerPlantNSEEQScripInfo();
            m_strQueryString = "select distinct SUBSTR(sfimsymbds,1,len(sfimsymbds)-3) sfimsymbds,* from  NSECORPBONDBCASTScripMaster where sISIN = '" + EscapeSqlValue(f_strISIN) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    #region Populate Scrip Details
                    string strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFIMsymbds"))).ToString().Trim();
                    f_objArrSymbolList.Add(strSymbol);
                    #endregion
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// The "FIM" suffix is added before the exact match, so the caller passes the description
        /// without it. The last matching ISIN is stored. If no row matches, f_strISIN keeps its
        /// value and 0 is still returned.
        /// </summary>
        public short GetNSECORPBONDBCASTISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {

            f_strSymbol = f_strSymbol + "FIM";
            m_strQueryString = "select distinct sISIN from NSECORPBONDBCASTScripMaster where sFIMsymbds='" + EscapeSqlValue(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {

                    f_strISIN = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN"))).ToString().Trim();

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            return 0;
        }


    }

}
