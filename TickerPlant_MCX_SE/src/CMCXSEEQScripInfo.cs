/*
 * Keeps the MCXSXEQScripMaster table in step with fixed-length binary scrip records and answers
 * lookups against that table. Incremental files are read one marshalled record at a time, and each
 * record replaces its older row through a delete followed by an insert, while the lowest and
 * highest update times seen are kept for the caller to read afterwards. Lookup methods build SQL
 * text, run it through the shared CDataLayer instance and copy row columns into
 * CTickerPlantMCXSEEQScripInfo objects, linked lists, array lists or the shared symbol search
 * index. Scrip keys from CreateKey join segment id, instrument type, FTCode, market type and
 * series with '|', and one lookup overload caches its results under that key. The class holds one
 * query string and one reader field; each query method overwrites both and closes the reader when
 * the data layer gave one.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using TickerPlant_Common;
namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Instance state is shared across calls: the last query text, the current reader, a
    /// key-to-object cache used only by the object-returning GetMCXSEEQScrip overload, and the time
    /// range of the last incremental file load.
    /// </summary>
    public class CMCXSEEQScripInfo
    {
        //Declare
        string m_strQueryString = "";
        /// <summary>
        /// Every query method reassigns this one field, so a call made while another call on the
        /// same instance is still reading replaces the reader that the first call is using.
        /// </summary>
        OleDbDataReader m_objDataReader = null;
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer member when the object is built. ExecuteQuery
        /// results are cast to OleDbDataReader and ExecuteQueryWithAdapter results to DataSet, so
        /// any other non-null type coming back would throw InvalidCastException at the cast.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Caches scrip objects under the CreateKey string. Only the second GetMCXSEEQScrip
        /// overload reads or fills it, and nothing in this class removes entries, so a cached key
        /// keeps answering from memory even after the incremental update rewrites that row in the
        /// table.
        /// </summary>
        Hashtable m_objMCXEQScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Highest LastUpdateTime seen in the last incremental file load. It is reset to 0 at the
        /// start of each load and read back through GetMCXSEEQTempMaxLastUpdateTime.
        /// </summary>
        int m_nMaxTempLastUpdatetime = 0;
        /// <summary>
        /// Lowest LastUpdateTime of that load. It stays 0 until the first record is read, so
        /// loading an empty file leaves both this value and the maximum at 0.
        /// </summary>
        int m_nMinTempLastUpdatetime = 0;

        #region MCXSEEQScripMasterInfo Functions

        /// <summary>
        /// Returns the largest nLstUpdTim in the table. MAX over an empty table yields one NULL
        /// row, which the IsDBNull check skips, so an empty table and a null reader both give 0.
        /// GetInt32 throws if the provider does not hand the value back as a 32-bit integer.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdatetime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSXEQScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Closing and disposing here releases the reader before the field is reused by the
                // next query method.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdatetime;
        }

        /// <summary>
        /// To Check the file size integrity with the defined structure length
        /// </summary>
        /// <param name="f_nFileSize">File Size</param>
        /// <returns> Return 0 on success, otherwise -1</returns>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // The size must be a whole number of records. With a record size of 400 bytes, 1200
            // bytes gives 0 and 1300 bytes gives -1. A zero-length file also gives 0, since 0 % n
            // is 0. Marshal.SizeOf measures the unmanaged layout, which is the same size the
            // incremental loader reads per record.
            if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedMCXSEEQScripInfo()) == 0)
            {
                return (Int16)0;
            }
            else
            {
                return (Int16)(-1);
            }
        }

        /// <summary>
        /// Meaningful only after UpdateMCXSEEQScripMasterIncrementalFileInfo has run on this
        /// instance; before that it returns 0.
        /// </summary>
        public int GetMCXSEEQTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

        /// <summary>
        /// Like the maximum, this is set only by the incremental load on the same instance, and it
        /// is 0 if that load read no record.
        /// </summary>
        public int GetMCXSEEQTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// To update the MCXSEEQScripMaster table from the Incremental File.
        /// </summary>
        /// <param name="f_strFileName">Incremental File name.</param>
        /// <returns>Returns 0</returns>
        public Int16 UpdateMCXSEEQScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Both temp times are reset first so that they describe only this file and not a
            // previous load.
            Int16 nReturn = 0;
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            string strTableName = "MCXSXEQScripMaster";
            string strFilepath = "";
            m_strQueryString = "";
            FileStream objFileStream = null;
            // The folder is a relative path, so it resolves against the process's current
            // directory. It is created when absent so that the file creation and open below can
            // succeed.
            string strMasterDataFileName = "MarketViewTerminalMasters";

            if (strMasterDataFileName != null)
            {
                if (!Directory.Exists(strMasterDataFileName))
                {
                    Directory.CreateDirectory(strMasterDataFileName);
                }
            }

            // A trailing backslash is added before the file name is appended, so a file name
            // abc.dat yields MarketViewTerminalMasters\abc.dat.
            if (!strMasterDataFileName.EndsWith(@"\"))
            {
                strMasterDataFileName = strMasterDataFileName + @"\";
            }

            strFilepath = strMasterDataFileName + f_strFileName;
            // A missing file is created empty so the read-only open does not fail for that reason.
            // An empty file makes the loop below run zero times, which leaves the table untouched
            // and both temp times at 0, and the method still returns 0.
            if (!File.Exists(strFilepath))
            {
                objFileStream = new FileStream(strFilepath, FileMode.CreateNew);
                objFileStream.Close();
            }

            // The stream is closed in the outer finally block, so an exception from marshalling or
            // from the data layer still releases the file.
            objFileStream = new FileStream(strFilepath, FileMode.Open, FileAccess.Read);
            try
            {
            // One buffer of exactly one record's unmanaged size is reused for every read. The loop
            // relies on the file holding whole records, which is the condition
            // CheckFileSizeIntegrity tests.
            Byte[] tmpBytes = new Byte[Marshal.SizeOf(new tagInfoFeedMCXSEEQScripInfo())];
            tagInfoFeedMCXSEEQScripInfo objInfoFeedMCXSEEQScripInfo = new tagInfoFeedMCXSEEQScripInfo();

            // Read returns the number of bytes read and 0 at end of file, so the loop stops only
            // at end of file. Each pass handles one record.
            while (objFileStream.Read(tmpBytes, 0, tmpBytes.Length) > 0)
            {
                objInfoFeedMCXSEEQScripInfo = new tagInfoFeedMCXSEEQScripInfo();
                // The bytes are copied into unmanaged memory and marshalled back, because
                // PtrToStructure reads from a pointer, not from a managed array. FreeCoTaskMem in
                // the inner finally releases the block even if marshalling throws.
                IntPtr bufferPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedMCXSEEQScripInfo));
                try
                {
                Marshal.Copy(tmpBytes, 0, bufferPtr, Marshal.SizeOf(objInfoFeedMCXSEEQScripInfo));
                object obj = Marshal.PtrToStructure(bufferPtr, objInfoFeedMCXSEEQScripInfo.GetType());
                objInfoFeedMCXSEEQScripInfo = (tagInfoFeedMCXSEEQScripInfo)obj;

                // The minimum is seeded from the first record's time, because comparing against
                // the initial 0 would find nothing smaller for positive times. For times 500, 300
                // and 800 in that order, the minimum goes 500 then 300 and the maximum goes 500
                // then 800. A record time of 0 sets the minimum to 0, and the following record
                // then re-seeds it.
                if (m_nMinTempLastUpdatetime == 0)
                {
                    m_nMinTempLastUpdatetime = objInfoFeedMCXSEEQScripInfo.ScripDetail.LastUpdateTime;
                }

                if (objInfoFeedMCXSEEQScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = objInfoFeedMCXSEEQScripInfo.ScripDetail.LastUpdateTime;
                }

                if (objInfoFeedMCXSEEQScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = objInfoFeedMCXSEEQScripInfo.ScripDetail.LastUpdateTime;
                }

                // DestroyStructure frees any unmanaged memory that the marshalled fields point to
                // before the block itself is freed. The managed copy in
                // objInfoFeedMCXSEEQScripInfo is already complete at this point.
                Marshal.DestroyStructure(bufferPtr, objInfoFeedMCXSEEQScripInfo.GetType());
                }
                finally
                {
                    Marshal.FreeCoTaskMem(bufferPtr);
                }

                // The series, passed through RemoveTrailingNullCharAndHandleSingleQoute, decides
                // how much of the table the delete clears for this record.
                string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.InstrumentSeries);
                // Any series containing EQ, BE or DR anywhere, such as EQ or XBE, clears every row
                // for the FTCode whatever that row's series is, so these series share one row per
                // FTCode. Any other series, such as N1, clears only the row with the same FTCode
                // and series.
                if ((strSeries.Contains("EQ"))  || (strSeries.Contains("BE")) || (strSeries.Contains("DR")))
                {
                    m_strQueryString = "delete from  " + strTableName + " where nFTCode = " +
                                     objInfoFeedMCXSEEQScripInfo.ScripDetail.FTCode;
                }
                else
                {
                    // LIKE without wildcards matches the series text as given. Case rules for the
                    // comparison come from the database.
                    m_strQueryString = "delete from  " + strTableName + "  where nFTCode = " + objInfoFeedMCXSEEQScripInfo.ScripDetail.FTCode + " AND sSeries like '" + strSeries + "'";
                }
                // The delete runs through ExecuteQuery. Any reader it returns is closed at once,
                // because a delete produces no rows to read.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // The insert lists no column names, so the values must follow the table's column
                // order exactly. The literals 3 and 34 fill the first and third columns, and the
                // record's own fields fill the rest. Text fields go through
                // RemoveTrailingNullCharAndHandleSingleQoute before being quoted, while MsgVersion
                // goes through RemoveTrailingNullChar only.
                m_strQueryString = "insert into " + strTableName + " values(" + 3 + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.FTCode + "," +
               34 + "," + objInfoFeedMCXSEEQScripInfo.InfoFeedMsgHeader.MsgCategory + "," + objInfoFeedMCXSEEQScripInfo.InfoFeedMsgHeader.MsgCode + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.IssuedCapital + "," +
               objInfoFeedMCXSEEQScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",'" + CCommonFunctions.RemoveTrailingNullChar(objInfoFeedMCXSEEQScripInfo.InfoFeedMsgHeader.MsgVersion) + "'," +
               objInfoFeedMCXSEEQScripInfo.InfoFeedMsgHeader.MsgLength + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.MarketType + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.UniqueIdentifier + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.LastUpdateTime + ",'" +
               CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.InstrumentCode) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.InstrumentSeries) + "'," + objInfoFeedMCXSEEQScripInfo.ScripDetail.FaceValue + "," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.MCXSEInstrumentType + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.PermitTrading + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.ProductStartDate + "," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.LastTradingDate + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.LotSize + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.TickSize + ",'" +
               CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.InstrumentDescription) + "'," + objInfoFeedMCXSEEQScripInfo.ScripDetail.Trade2TradeIndicator + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.LastModifiedDate + "," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.MinimumLot + "," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.UnderlyingUniqueIdentifier + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.PriceQuoteUnit) + "'," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.PriceQuoteQuantity + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.TermsofDailyPriceRange + "," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.UpperDailyPriceRange + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.LowerDailyPriceRange + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.BasePrice + "," +
               objInfoFeedMCXSEEQScripInfo.ScripDetail.PriceDenominator + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.GeneralNumerator + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.GeneralDenominator + "," +
                objInfoFeedMCXSEEQScripInfo.ScripDetail.LotNumerator + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.LotDenominator + "," + objInfoFeedMCXSEEQScripInfo.ScripDetail.DecimalLocator + "," +
                objInfoFeedMCXSEEQScripInfo.ScripDetail.FreeFloatCapital + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.ISINNumber) + "','" +
                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.CreditRating) + "'," + objInfoFeedMCXSEEQScripInfo.ScripDetail.InstrumentEndDateTime +
                 ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEEQScripInfo.ScripDetail.TradingCurrency) +  "')";
                // The insert always follows the delete for the same record. After the loop, each
                // record's delete scope therefore holds one row, and when two records in the file
                // share an FTCode and scope, the later record wins.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            }
            finally
            {
                objFileStream.Close();
            }
            // Every path that returns gives 0. Failures surface instead as exceptions from the
            // file, marshal or data layer calls.
            return nReturn;
        }

        //CreateKey
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, Int16 f_nMarketType, ref string f_strMCXSEEQScripKey)
        {
            // The key joins segment id, instrument type, FTCode, market type and series in that
            // order; series comes after market type even though the parameters list it first. For
            // example, 34, 3, 500, the series bytes E, Q and two nulls, and market type 1 give
            // 34|3|500|1|EQ once the trailing nulls are removed. Each part is concatenated as
            // text, so keys match only when the series is spelled identically.
            f_strMCXSEEQScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nMarketType.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSeries);
            // Returns 0 for every input.
            return 0;
        }

        //GetMCXSEEquitySeries
        public Int16 GetMCXSEEquitySeries(ref ArrayList f_ArrayListSeries)
        {
            // The caller's list is cleared first, so it ends up holding only this table's series,
            // and it stays empty when the data layer returns no reader.
            f_ArrayListSeries.Clear();
            m_strQueryString = "select distinct sinstser from MCXSXEQScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each value is trimmed after the database has already applied DISTINCT.
                    f_ArrayListSeries.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstser")).ToString().Trim());
                }
                // ArrayList.Sort with no comparer uses the default comparer, which orders the
                // strings by the current culture.
                f_ArrayListSeries.Sort();
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Gives the series of one row with this FTCode. The query has no ORDER BY, so when there
        /// are several rows, the one chosen is whichever the provider returns first. With no rows,
        /// f_strSeries keeps its incoming value, and the return is 0 either way.
        /// </summary>
        public Int16 GetMCXSEEquitySeries(int f_nFTCode, ref string f_strSeries)
        {
            m_strQueryString = "select sinstser from MCXSXEQScripMaster where nFTCode = " + f_nFTCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstser")).ToString().Trim();
                    break;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Scans the FTCode's rows for the first series that contains EQ, BE or DR as a substring
        /// and stops there. Rows of other series are skipped, and if none qualifies, f_strSeries is
        /// left as the caller passed it. Returns 0 in all cases.
        /// </summary>
        public Int16 GetMCXSEEquitySeriesForEQ_BE_DR(int f_nFTCode, ref string f_strSeries)
        {
            m_strQueryString = "select sinstser from MCXSXEQScripMaster where nFTCode = " + f_nFTCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    string strScripseries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstser")).ToString().Trim();
                    if (strScripseries.Contains("EQ") || strScripseries.Contains("BE") || (strScripseries.Contains("DR")) )
                    {
                        f_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstser")).ToString().Trim();
                        break;
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        //GetMCXSEEQScrip
        public Int16 GetMCXSEEQScrip(int f_nFTCode, byte[] f_btSeries, Int16 f_nMarketType, ref DataSet f_dsMCXSEDataInfo, ref string f_strScripKey)
        {
            // An FTCode of 0 is rejected before any query, with a log entry and a return of -1.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEEQScrip()", " CreateKey() Failed.", 17);
                return -1;
            }
            f_strScripKey = "";
            // The segment id and instrument type are fixed for this table and form the first two
            // parts of the key.
            int nSegmentId = 34;
            int nInstrumentType = 3;
            // Only EQ, BE and DR rows are read, newest nlstupdtim first, so row 0 is the most
            // recently updated of them.
            m_strQueryString = "select * from MCXSXEQScripMaster where nFTCode = " + f_nFTCode + " AND sinstser in ('EQ','BE','DR') ORDER BY nlstupdtim desc";
            DataSet objDataSet = (DataSet)m_objDataLayer.ExecuteQueryWithAdapter(m_strQueryString);
            if (objDataSet != null)
            {
                // The caller's DataSet is replaced only when the data layer returns one; otherwise
                // the caller keeps whatever it passed in.
                f_dsMCXSEDataInfo = objDataSet;

                if (f_dsMCXSEDataInfo.Tables.Count > 0 && f_dsMCXSEDataInfo.Tables[0].Rows.Count > 0)
                {
                    // When a row exists, its series and market type override the arguments, so the
                    // key reflects the stored row. With no row, the key is built from the
                    // arguments as passed. For FTCode 500 stored with series BE and market type 1,
                    // the key becomes 34|3|500|1|BE whatever series was passed.
                    f_btSeries = Encoding.ASCII.GetBytes(f_dsMCXSEDataInfo.Tables[0].Rows[0]["sinstser"].ToString());
                    f_nMarketType = Convert.ToInt16(f_dsMCXSEDataInfo.Tables[0].Rows[0]["nmrkttype"].ToString());
                }
            }

            if (-1 == CreateKey(nSegmentId, nInstrumentType, f_nFTCode, f_btSeries, f_nMarketType, ref f_strScripKey))
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEEQScrip()", " CreateKey() Failed.", 17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's object for one scrip, first from the key cache and otherwise from the
        /// table. Returns 0 when the cache held the key or at least one row was read, and -1 when
        /// neither happened.
        /// </summary>
        public Int16 GetMCXSEEQScrip(int f_nFTCode, byte[] f_btSeries, Int16 f_nMarketType, ref CTickerPlantMCXSEEQScripInfo f_objTickerPlantMCXSEEQScripInfo)
        {
            Int16 nReturn = 0;
            string strScripKey = "";
            int nSegmentId = 34;
            int nInstrumentType = 3;
            if (-1 == CreateKey(nSegmentId, nInstrumentType, f_nFTCode, f_btSeries, f_nMarketType, ref strScripKey))
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEEQScrip()", " CreateKey() Failed.", 17);
                return -1;
            }

            // A cache hit hands back the stored entry without touching the database, so its values
            // come from the first time this key was loaded.
            if (m_objMCXEQScripInfoHashtable.Contains(strScripKey))
            {
                nReturn = 1;
                f_objTickerPlantMCXSEEQScripInfo = (CTickerPlantMCXSEEQScripInfo)m_objMCXEQScripInfoHashtable[strScripKey];
            }
            else
            {
                // This is an exact comparison. EQ, BE and DR each query all three series together,
                // so any one of them finds the FTCode's row. Any other series, such as N1, must
                // match the row's series through LIKE.
                string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSeries);
                if (strSeries == "EQ" || strSeries == "BE" || strSeries == "DR")
                {
                    m_strQueryString = "select * from MCXSXEQScripMaster where nFTCode = " + f_nFTCode + "   AND sinstser in ( 'EQ','BE','DR')";
                }
                else
                {
                    m_strQueryString = "select * from MCXSXEQScripMaster where nFTCode = " + f_nFTCode + "   AND sinstser like '" + strSeries + "'";
                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // Every matching row is written into the same object, so when there are
                    // several rows, the last one read supplies the field values.
                    while (m_objDataReader.Read())
                    {
                        // The header gets the fixed segment id and instrument type, and each scrip
                        // field is read from its column by name. GetOrdinal throws
                        // IndexOutOfRangeException if a column name is missing from the result.
                        f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = nSegmentId;
                        f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = nInstrumentType;
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.InstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));
                        // Convert.ToInt16 throws OverflowException for stored values outside
                        // -32768 to 32767. GetInt32 and GetDouble throw when a column is NULL or
                        // holds another type.
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktType")));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                        // Each text column is trimmed, encoded as ASCII and block-copied into a
                        // fixed byte array of the object. ASCII gives one byte per character, so
                        // the string length is the byte count. Buffer.BlockCopy throws
                        // ArgumentException when the text is longer than the target array, and
                        // bytes past the copied length keep whatever the array held before.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                                        f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                        nReturn = 1;
                        // Add runs only once per key, because Hashtable.Add throws
                        // ArgumentException for a key that is already present.
                        if (!m_objMCXEQScripInfoHashtable.Contains(strScripKey))
                        {
                            m_objMCXEQScripInfoHashtable.Add(strScripKey, f_objTickerPlantMCXSEEQScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // nReturn is 1 after a cache hit or after any row was read, which maps to 0; a value
            // of 0 means no row was found and maps to -1.
            if (nReturn == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        //GetMCXSEEQSectorInfoLinkList
        public Int16 GetMCXSEEQSectorInfoLinkList(ArrayList f_objFTCodeArrayList, byte[] f_btSeries, string f_strUserSearchSymbol, ref CLINKLIST f_objMCXSEEQScripMasterLinkList)
        {
            // The symbol is cleaned once, and each FTCode in the list gets its own query. An empty
            // list therefore runs no query and leaves the linked list unchanged.
            string strUserSearchSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strUserSearchSymbol);
            for (int nCount = 0; nCount < f_objFTCodeArrayList.Count; nCount++)
            {
                // Convert.ToInt32 accepts list entries held as numbers or numeric strings and
                // throws on other entries.
                int nFTCode = Convert.ToInt32(f_objFTCodeArrayList[nCount]);
                string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSeries);
                // Series and symbol are prefix matches because of the trailing %. Series EQ also
                // matches any series starting with EQ, symbol AB matches ABC, and an empty symbol
                // matches every non-null code.
                m_strQueryString = "select * from MCXSXEQScripMaster where nFTCode = " + nFTCode + " AND sinstser like '" + strSeries + "%'  and sInstCode like '" + strUserSearchSymbol + "%'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A new object is created for each row, so each node holds its own values,
                        // unlike the single-object lookups, which write into one object.
                        CTickerPlantMCXSEEQScripInfo objTickerPlantMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                        // Each node carries segment id 34 and instrument type 3 directly, the same
                        // values that the key-building paths pass to CreateKey.
                        objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                        objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.InstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktType")));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                                        objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                                       m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                        // Nodes are appended, so results build up across FTCodes in list order,
                        // and any nodes already in the caller's list are kept.
                        f_objMCXSEEQScripMasterLinkList.AddNode(objTickerPlantMCXSEEQScripInfo);
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Returns 0 whether or not anything matched; an empty result shows only through the
            // list.
            return 0;
        }

        //GetMCXSEEQAllInfoLinkList
        public Int16 GetMCXSEEQAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objFilteredLinkList)
        {
            // Lists every row whose code starts with the portfolio's symbol and whose series
            // starts with its series. With both empty, the patterns become % and every row with a
            // non-null code and series is appended.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSeries);
            m_strQueryString = "select * from MCXSXEQScripMaster where sInstCode like '" + strSymbol + "%' AND sinstser like '" + strSeries + "%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantMCXSEEQScripInfo objTickerPlantMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                    objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.InstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktType")));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                                    objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                    // Appends to the caller's list without clearing it first.
                    f_objFilteredLinkList.AddNode(objTickerPlantMCXSEEQScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Collects the distinct trimmed codes of rows whose series starts with f_strSeries and
        /// appends them to the caller's list. The list is not cleared, so codes it already held
        /// before the call are also skipped as duplicates.
        /// </summary>
        public Int16 GetMCXSEEQSymbolforQuickWatch(string  f_strSeries,ref ArrayList f_strSymbolArraylist)
        {
            string strSearchuserSymbol = "";
            string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);
            m_strQueryString = "select sInstCode from MCXSXEQScripMaster where sinstser like '" + strSeries + "%'"; ;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSearchuserSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                    // Codes are trimmed before the duplicate check, so the same code with and
                    // without trailing spaces counts once. Contains is a linear scan of the list
                    // for each row.
                    if (!f_strSymbolArraylist.Contains(strSearchuserSymbol))
                    {

                        f_strSymbolArraylist.Add(strSearchuserSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short InitializeMCXSEEQScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch()", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch() Failed.", 17);
                return -1;
            }
            string strScripKey = "";
            string strSymbol = "";
            int nFTCode;
            string strScripCode = "";
            string strSeries = "";
            m_strQueryString = "select * from MCXSXEQScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    strScripCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                    strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstser")).ToString().Trim();
                    // Market type is read as Int32 and narrowed to Int16, which throws
                    // OverflowException outside that range. It becomes part of the key.
                    Int16 nMarketType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nmrkttype")));
                    // The key uses the same CreateKey layout as the lookups, so an index entry
                    // lines up with the key GetMCXSEEQScrip builds for the same FTCode, series and
                    // market type.
                    if (-1 == CreateKey(34, 3, nFTCode, Encoding.ASCII.GetBytes(strSeries), nMarketType, ref strScripKey))
                    {
                        CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch()", " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch() Failed.", 17);
                        return -1;
                    }

                    // Rows with a blank code are skipped, and nothing is indexed while the shared
                    // index is null; the rows are still read and keyed in that case.
                    if (strScripCode.Trim() != "" && CCommonFunctions.m_objSymbolDescrAllEquity != null)
                    {
                        // The series is matched exactly after trimming. Code abc with EQ, BE or DR
                        // becomes ABC.SX, while code abc with series n1 becomes ABC N1.SX, both
                        // upper-cased. The value for FTCode 500, series EQ and market type 1 is
                        // 34|3|500|1|EQ@@1.
                        switch (strSeries)
                        {
                            case "EQ":
                            case "BE":
                            case "DR":
                                {
                                    strSymbol = (strScripCode.Trim() + ".SX").ToUpper();
                                    // EQ, BE and DR rows of one code all map to the same symbol,
                                    // so AddOrUpdateNode receives that symbol once per such row,
                                    // in the order the table returns the rows.
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strSymbol, strScripKey + "@@" + 1);
                                    break;
                                }
                            default:
                                {
                                    strSymbol = (strScripCode.Trim() + " " + strSeries + ".SX").ToUpper();
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strSymbol, strScripKey + "@@" + 1);
                                    break;
                                }
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even when the reader is null and nothing was indexed.
            return 0;
        }

        /// <summary>
        /// Fills one object for an exact code and series pair, using LIKE with no wildcard. If
        /// several rows match, the last one read supplies the values, and if none match, the object
        /// is left as passed. Returns 0 in every case, so an unfilled object is the only sign that
        /// nothing matched.
        /// </summary>
        public short GetMCXSEEQScripForQuickWatch(string f_strGroupSeries, string f_strSymbol, ref CTickerPlantMCXSEEQScripInfo f_objTickerPlantMCXSEEQScripInfo)
        {
            string strGroupSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strGroupSeries);
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            m_strQueryString = "select * from MCXSXEQScripMaster where sInstCode like '" + strSymbol + "' AND sinstser like '" + strGroupSeries + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.InstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktType")));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                    // When the same object is passed in again, it can keep tail bytes from a
                    // longer earlier value, since only the new text's length is copied.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                                    f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                                   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Reads the tick size, the lot size into m_nMarketLot, and the issued capital for one
        /// FTCode and series. With several matching rows the last one wins; with none, the fields
        /// keep their prior values. Returns 0 either way.
        /// </summary>
        public Int16 GetMCXSEEQGetQuoteScripDataInfo(int f_nFTCode, string f_strSeries, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);
            m_strQueryString = "select * from MCXSXEQScripMaster where nFTCode = " + f_nFTCode + " AND sInstSer like '" + strSeries + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    // GetDouble throws unless nIssuedCap comes back as a non-NULL double.
                    f_objGetQuoteScripDataInfo.m_nIssuedCapital = Convert.ToDouble(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        #endregion

    }
}
