/*
 * Keeps an equity scrip master table current and answers lookups against it.
 * UpdateNSEEQScripMasterIncrementalFileInfo reads fixed-size binary records from a file, replaces
 * each matching row with a delete followed by an insert, and records the lowest and highest
 * LastUpdateTime it saw. The other methods build SQL text, run it through the singleton data
 * layer, and copy column values into caller-supplied objects, lists or ref strings. Every method
 * shares the m_strQueryString and m_objDataReader fields and closes the reader before it returns,
 * so calls on one instance must not overlap. Most methods return NOERROR even when no row matched,
 * and in that case they leave their outputs unchanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.IO;
//For using FILESTREAM
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Each instance keeps its own lookup cache and its own copy of the last file's time range, but
    /// all instances share the same data layer.
    /// </summary>
    public class CNSEEQScripInfo
    {
        /// <summary>
        /// Holds the SQL text built by the most recent call. Every method overwrites it, so it
        /// never carries state from one call to the next.
        /// </summary>
        private string m_strQueryString = ""; //To store SQL query string
        /// <summary>
        /// All statements, including deletes and inserts, go through ExecuteQuery. A null result is
        /// treated as having no rows to read.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// This single reader is reused by every method. Each method drains it, then closes and
        /// disposes it before returning, so an exception in the middle of a read leaves it open
        /// until the next assignment.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache used only by the GetNSEEQScrip overload that fills a CTickerPlantNSEEQScripInfo.
        /// Keys come from the five-part static CreateKey and values are the objects the callers
        /// passed in. Nothing in this class ever removes an entry.
        /// </summary>
        private Hashtable m_objNSEEQScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Highest LastUpdateTime seen in the last processed file. It is 0 before any file is
        /// processed and after an empty file.
        /// </summary>
        private int m_nMaxTempLastUpdatetime;
        /// <summary>
        /// Lowest non-zero LastUpdateTime seen in the last processed file. Here 0 means "not yet
        /// set" (see the seeding step in the update loop).
        /// </summary>
        private int m_nMinTempLastUpdatetime;

        //Doubles single quotes of a value pasted into a SQL string literal
        private static string HandleSingleQuote(string f_strValue)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal: O'NEIL
            // becomes O''NEIL. A null value stays null, and C# string concatenation then adds
            // nothing for it.
            return f_strValue == null ? null : f_strValue.Replace("'", "''");
        }

        //To Get MAX Last Update Time in Database
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 when the reader is null or the table is empty, because MAX over no rows
            // yields a single NULL.
            int l_nMaxTempLastUpdatetime = 0;

            //Getting The Details From NSEEQScripMaster
            m_strQueryString = "select max(nLstUpdTim) as maxtime from NSEEQScripMaster";
            // The query returns one aggregate row, so the loop below runs at most once in
            // practice.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 would throw on a NULL value, and an empty table makes the value
                    // NULL, so it is checked first. The column must hold a 32-bit integer for the
                    // read to succeed.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxTempLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                //Close Dataobject
                m_objDataReader.Close();
                // The reader is released here so that the next method can assign m_objDataReader
                // again.
                m_objDataReader.Dispose();
            }

            // The result comes from the table, whereas GetNSEEQTempMaxLastUpdateTime reports the
            // file that was just loaded.
            return l_nMaxTempLastUpdatetime;
        }

        //To Get Min Last Update Time in Database
        public int GetMinLastUpdateTime()
        {
            // Stays 0 when the table is empty or the reader is null, matching the behaviour of
            // GetMaxLastUpdateTime.
            int l_nMinTempLastUpdatetime = 0;

            //Getting The Details From NSEEQScripMaster
            m_strQueryString = "select min(nLstUpdTim) as mintime from NSEEQScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // MIN over an empty table yields NULL, so the value is only read when it is
                    // non-null.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        l_nMinTempLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // A return of 0 cannot be told apart from a stored minimum of 0.
            return l_nMinTempLastUpdatetime;
        }

        //To Get InComing NSeEQ Scrip File Max Last Update Time
        public int GetNSEEQTempMaxLastUpdateTime()
        {
            // Meaningful only after UpdateNSEEQScripMasterIncrementalFileInfo has run. That method
            // resets the value at its start and recomputes it record by record.
            return m_nMaxTempLastUpdatetime;
        }

        //To Get InComing NSeEQ Scrip File Min Last Update Time
        public int GetNSEEQTempMinLastUpdateTime()
        {
            // Reports the minimum from the last processed file. It is 0 if that file had no
            // records or if every record had a time of 0.
            return m_nMinTempLastUpdatetime;
        }

        //Incremental Download of NseEQ Scrip
        public Int16 UpdateNSEEQScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The same table name is used by the delete and the insert below, so both always act
            // on NSEEQScripMaster.
            string l_strTableName = "NSEEQScripMaster";
            // Resetting both values at the start means the range always describes only the file
            // being processed now, never a mix with an earlier file.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";

            FileStream l_objReadStructure;

            object l_objStructure;
            tagInfoFeedNSEEQScripInfo l_tagInfoFeedScripInfo = new tagInfoFeedNSEEQScripInfo();


            //CSV path change at the start of message processing 
            string l_strCSVFilePath = "MarketViewTerminalMasters";

            // The null test always passes for this literal. The relative folder is resolved
            // against the process working directory and is created when missing, so the file path
            // below always has a parent folder.
            if ((null != l_strCSVFilePath) && (!Directory.Exists(l_strCSVFilePath)))
            {
                Directory.CreateDirectory(l_strCSVFilePath);
            }

            // Ensures the separator is present so that the folder and the file name join into one
            // path.
            if (!l_strCSVFilePath.EndsWith(@"\"))
            {
                l_strCSVFilePath = l_strCSVFilePath + "\\";
            }

            //Get the TKD File
            string l_strTKDFileName = l_strCSVFilePath + f_strFileName;

            //Check the file existance else create it
            if (!File.Exists(l_strTKDFileName)) //If File Not Exists
            {
                //Create the File
                l_objReadStructure = new FileStream(l_strTKDFileName, FileMode.CreateNew);
                // Creating and closing an empty file when none exists lets the read-only open
                // below succeed. An empty file makes the loop run zero times, and the method
                // returns NOERROR with both times still 0.
                l_objReadStructure.Close();
            }

            // Read access only. The stream is closed at the end, but an exception thrown in the
            // loop leaves it open.
            l_objReadStructure = new FileStream(l_strTKDFileName, System.IO.FileMode.Open,
                                                 System.IO.FileAccess.Read);

            //Get the structure Size 
            int l_nStructureLength = Marshal.SizeOf(l_tagInfoFeedScripInfo);
            // Both the record size and this buffer come from the marshalled layout of
            // tagInfoFeedNSEEQScripInfo. CheckFileSizeIntegrity uses the same size, so a file that
            // passes that check divides into whole records.
            byte[] l_btBuffer = new byte[l_nStructureLength];

            int nLength = 0;


            // Each pass treats the whole buffer as one record. The bytes are copied into a block
            // of unmanaged memory of exactly one record's size, and PtrToStructure builds the
            // managed struct from that block according to the struct's layout. nLength only
            // decides when the loop stops.
            while ((nLength = l_objReadStructure.Read(l_btBuffer, 0, l_btBuffer.Length)) > 0)
            {
                //Get the Struct format
                l_tagInfoFeedScripInfo = new tagInfoFeedNSEEQScripInfo();

                //Get from Hglobal memory.
                //Allocates an alloc that holds the maximum Structure Length
                IntPtr l_ptrStructure = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_tagInfoFeedScripInfo));

                //Copy the byte array into Hglobal memory.
                Marshal.Copy(l_btBuffer, 0, l_ptrStructure, Marshal.SizeOf(l_tagInfoFeedScripInfo));

                //Get ptr to Structure                
                l_objStructure = Marshal.PtrToStructure(l_ptrStructure, l_tagInfoFeedScripInfo.GetType());

                //Converting the structure object to  specific Feed structure
                l_tagInfoFeedScripInfo = (tagInfoFeedNSEEQScripInfo)l_objStructure;

                //Get the Min,Max Last Update Time of Incoming file
                if (m_nMinTempLastUpdatetime == 0)
                {
                    // The first record seeds the minimum, and so does any later record read while
                    // the minimum is still 0. Example: times 0, 500 and 300 give min 0 and then
                    // 500 (re-seeded), then 300; max becomes 500. The final range is 300 to 500.
                    m_nMinTempLastUpdatetime = l_tagInfoFeedScripInfo.ScripDetail.LastUpdateTime;
                }

                // The maximum starts at 0, so any positive time raises it. Negative times never
                // change it.
                if (l_tagInfoFeedScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = l_tagInfoFeedScripInfo.ScripDetail.LastUpdateTime;
                }

                // Lowers the minimum once it has been seeded. A later record with a time of 0 sets
                // the minimum back to 0.
                if (l_tagInfoFeedScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = l_tagInfoFeedScripInfo.ScripDetail.LastUpdateTime;
                }

                //Freeing the used Alloc
                Marshal.DestroyStructure(l_ptrStructure, l_tagInfoFeedScripInfo.GetType());
                // DestroyStructure frees any unmanaged memory that the record's fields point to,
                // and FreeCoTaskMem then frees the block itself. Both calls come after the struct
                // has been read, so the managed copy stays valid.
                Marshal.FreeCoTaskMem(l_ptrStructure);

                //Get Series
                string l_strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                                    l_tagInfoFeedScripInfo.ScripDetail.Series);

                // Contains matches substrings. A series that contains EQ, BE, DR or BZ therefore
                // deletes every row for this FTCode whatever that row's series. Example: an
                // incoming BE record removes an existing EQ row for the same code, so these series
                // replace one another under a single code.
                if (l_strSeries.Contains("EQ") || l_strSeries.Contains("BE") || l_strSeries.Contains("DR") || l_strSeries.Contains("BZ"))
                {
                    // Any other series deletes only its own row, so several non-matching series
                    // can coexist under one FTCode.
                    m_strQueryString = "delete from  " + l_strTableName +
                                       " where nFTCode = " +
                                       l_tagInfoFeedScripInfo.ScripDetail.FTCode;
                }
                else
                {
                    // LIKE with no wildcard in the value acts as an equality test on the series.
                    // The series text was already quote-doubled by the helper call above.
                    m_strQueryString = "delete from  " + l_strTableName +
                                       "  where nFTCode = " +
                                       l_tagInfoFeedScripInfo.ScripDetail.FTCode +
                                       " AND sSeries like '" + l_strSeries + "'";
                }

                //Execute Query
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                // A delete produces no rows, but any reader that came back is still closed so the
                // field is free for the insert.
                if (null != m_objDataReader)
                {
                    //Close Dataobject
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // The values are positional, so the table's column order must match this list
                // exactly: partition id 1, FTCode, Token, Symbol, Series, IssuedCapital, the two
                // normal-market flags, RegularLot, PriceTick, FreezePercent, LastUpdateTime,
                // DeleteFlag, FaceValue, SecurityDesc and Isin. Because the delete always runs
                // first, reloading the same file does not add duplicate rows.
                m_strQueryString = "insert into " + l_strTableName + " values(" +
                                   1 + "," + //nPartitionId
                                   l_tagInfoFeedScripInfo.ScripDetail.FTCode + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.Token + ",'" +
                                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_tagInfoFeedScripInfo.ScripDetail.Symbol) + "','" +
                                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_tagInfoFeedScripInfo.ScripDetail.Series) + "'," +
                                   l_tagInfoFeedScripInfo.ScripDetail.IssuedCapital + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.NormalSecurityStatus + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.NormalMarketAllowed + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.RegularLot + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.PriceTick + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.FreezePercent + "," +
                                   l_tagInfoFeedScripInfo.ScripDetail.LastUpdateTime + ",'" +
                                    HandleSingleQuote(CCommonFunctions.RemoveTrailingNullChar(l_tagInfoFeedScripInfo.ScripDetail.DeleteFlag)) + "'," +
                                   l_tagInfoFeedScripInfo.ScripDetail.FaceValue + ",'" +
                                   HandleSingleQuote(CCommonFunctions.RemoveTrailingNullChar(l_tagInfoFeedScripInfo.ScripDetail.SecurityDesc)) + "','" +
                                   HandleSingleQuote(CCommonFunctions.RemoveTrailingNullChar(l_tagInfoFeedScripInfo.ScripDetail.Isin)) + "')";


                //Execute Query
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                // Closes any reader returned by the insert before the next record reuses the
                // field.
                if (null != m_objDataReader)
                {
                    //Close Dataobject
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

            }
            // Closed only on the normal path. Exceptions from the file read or from the database
            // leave this method without closing it.
            l_objReadStructure.Close();

            // Always NOERROR once the loop finishes. Failures surface only as exceptions.
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        //For InMemoryMasterInitialization
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, ref string f_strKey)
        {
            // The key joins segment, instrument, code and series with '|' and ends with 'N'.
            // Example: 3, 1, 2885 and the series bytes of "EQ" give "3|1|2885|EQ|N". The series is
            // part of the key, so the same code under EQ and BE gives two different keys.
            f_strKey = f_nSegmentId.ToString() + '|' +
                       f_nInstrumentType.ToString() + '|' +
                       f_nFTCode.ToString() + '|' +
                       CCommonFunctions.RemoveTrailingNullChar(f_btSeries) + '|' +
                       'N';

            // Returns NOERROR on every call.
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        //For InMemoryMasterInitialization
        //Initialize InMemory NSE EQ Scrip Info With The NSE EQ File
        public Int16 InitializeNSEEQScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            //Check the File  Existance
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                //Log
                CErrorLog.WriteLog(@"NSEScripInfo.cs", " InitializeNSEEQScripMasterFileInfoForSymbolSearch()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", (int)CCommonFunctions.LOGLEVEL.MINOR);
                // A missing file stops the method before any query runs, so the tree is left as it
                // was.
                return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
            }

            string l_strKey = "";
            string l_strSymbol = "";

            string l_strSeries = "";
            int l_nFtCode = 0;
            string l_strSymbolAdd = "";

            // Reads every row. All keys are built with the NSE_FO segment and the EQUITIES
            // instrument type, whatever the row's series.
            m_strQueryString = "select * from NSEEQScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // nFTCode must be a non-null 32-bit integer, or GetInt32 throws.
                    l_nFtCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    l_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();

                    //Key Generation From Incoming Feed
                    short l_nRetVal = CreateKey((int)enumSegmentID.NSE_FO,
                                                (int)InstrumentType.EQUITIES,
                                                l_nFtCode,
                                                Encoding.ASCII.GetBytes(l_strSeries),
                                                ref l_strKey);

                    // Encoding.ASCII turns the trimmed series into bytes for the key. Characters
                    // outside ASCII become '?'.
                    if (-1 == l_nRetVal)
                    {
                        //Log
                        CErrorLog.WriteLog(@"NSEScripInfo.cs", " InitializeNSEEQScripMasterFileInfoForSymbolSearch()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", (int)CCommonFunctions.LOGLEVEL.MINOR);
                        return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
                    }

                    // Rows with a blank symbol build a key but add nothing to the tree.
                    if (l_strSymbol.Trim() != "")
                    {
                        // When the shared tree has not been created, every row is skipped and the
                        // method still returns NOERROR.
                        if (null != CCommonFunctions.m_objSymbolDescrAllEquity)
                        {
                            // Exact comparison, unlike the substring test in the update method.
                            // Only these four series get the short display name.
                            if (l_strSeries.Trim() == "EQ" || l_strSeries.Trim() == "BE" || l_strSeries.Trim() == "DR" || l_strSeries.Trim() == "BZ")
                            {
                                // Example: symbol "abc" with series EQ is stored as "ABC.NSE".
                                // Rows for the same symbol under EQ and BE produce the same name,
                                // so AddOrUpdateNode and the row order decide which key is kept.
                                l_strSymbolAdd = (l_strSymbol.Trim() + ".NSE").ToUpper();
                                // The stored value is the scrip key, then "@@", then the numeric
                                // EQUITIES type, giving a form such as "3|1|2885|EQ|N@@1".
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(l_strSymbolAdd, l_strKey + "@@" + ((int)InstrumentType.EQUITIES).ToString());
                            }
                            else
                            {
                                // Other series keep the series inside the name. Example: symbol
                                // abc with series N1 becomes "ABC N1.NSE", so different series of
                                // one symbol stay separate.
                                l_strSymbolAdd = (l_strSymbol.Trim() + " " + l_strSeries + ".NSE").ToUpper();
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(l_strSymbolAdd, l_strKey + "@@" + ((int)InstrumentType.EQUITIES).ToString());
                            }
                        }
                    }
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // NOERROR even when the reader was null or no rows were added.
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Loads the newest EQ, BE or DR rows for a code into a DataSet and builds the scrip key
        /// for that code. When no series is given, the key uses the series of the newest row.
        /// </summary>
        public Int16 GetNSEEQScrip(int f_nFTCode, byte[] f_btSeries, ref DataSet f_dsNSEDataInfo, ref string f_strScripKey)
        {
            // Code 0 is rejected before any query runs. The DataSet and the key are left as the
            // caller passed them.
            if (f_nFTCode == 0)
            {
                //Log
                CErrorLog.WriteLog(@"NSEScripInfo.cs", " GetNSEEQScrip()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", (int)CCommonFunctions.LOGLEVEL.MINOR);
                return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
            }

            // The key is cleared first, so a caller never sees a key left over from an earlier
            // request.
            f_strScripKey = "";
            // BZ is not in this list. Sorting by nlstupdtim descending puts the most recently
            // updated row first, and the null-series branch below relies on that order.
            m_strQueryString = "select * from NSEEQScripMaster where nFTCode = " +
                                f_nFTCode + " AND sseries in ('EQ','BE','DR') ORDER BY nlstupdtim desc";
            // The caller receives this DataSet object itself. When the result is null,
            // f_dsNSEDataInfo keeps the value the caller passed in.
            DataSet l_objDataset = (DataSet)m_objDataLayer.ExecuteQueryWithAdapter(m_strQueryString);
            if (null != l_objDataset)
            {
                f_dsNSEDataInfo = l_objDataset;
                // A null series is resolved from the first row. That requires at least one
                // matching row, because Rows[0] throws on an empty table.
                if (null == f_btSeries)
                {
                    // Example: if the newest row for the code has series BE, the key ends in
                    // "|BE|N".
                    f_btSeries = Encoding.ASCII.GetBytes(f_dsNSEDataInfo.Tables[0].Rows[0]["sseries"].ToString());
                }
            }


            //Key Generation For the Incoming Packet
            short l_nRetValKey = CreateKey((int)enumSegmentID.NSE_FO,
                            (int)InstrumentType.EQUITIES,
                            f_nFTCode,
                            f_btSeries,
                            ref f_strScripKey);

            //Some Errors Occoured
            if (-1 == l_nRetValKey)
            {
                //Log
                CErrorLog.WriteLog(@"NSEScripInfo.cs", " GetNSEEQScrip()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", (int)CCommonFunctions.LOGLEVEL.MINOR);
                return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
            }

            // The key is built even when no DataSet came back, using the series the caller
            // supplied.
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Fills the caller's scrip object for a code and series, first from the cache and
        /// otherwise from the table. Rows found in the table are then added to the cache under the
        /// five-part key.
        /// </summary>
        public Int16 GetNSEEQScrip(int f_nFTCode, byte[] f_btSeries, byte f_btMarketType, ref CTickerPlantNSEEQScripInfo f_objTickerPlantNSEEQScripInfo)
        {
            // Set to 1 on a cache hit or on any row read. Otherwise it keeps CreateKey's return
            // value, and the final test compares it with 1.
            short l_nRetVal = 0;
            string l_strNSEEQScripKey = "";

            //Key Generation From Incoming Feed
            l_nRetVal = CreateKey((int)enumSegmentID.NSE_FO,
                                        (int)InstrumentType.EQUITIES,
                                        f_nFTCode,
                                        f_btSeries,
                                        ref l_strNSEEQScripKey);

            // This check never fires while CreateKey returns NOERROR.
            if (-1 == l_nRetVal)
            {
                //Log
                CErrorLog.WriteLog(@"NSEScripInfo.cs", " GetNSEEQScrip()", " InitializeNSEEQScripMasterFileInfoForSymbolSearch() Failed.", (int)CCommonFunctions.LOGLEVEL.MINOR);
                return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
            }

            // The cache key includes the series, so a hit needs the same code and the same series
            // bytes as the earlier lookup.
            if (m_objNSEEQScripInfoHashtable.Contains(l_strNSEEQScripKey))   //To Check Scrip Exists in hash
            {
                l_nRetVal = 1;
                // The caller's reference is replaced with the cached object, which is the object
                // some earlier caller passed in.
                f_objTickerPlantNSEEQScripInfo = (CTickerPlantNSEEQScripInfo)m_objNSEEQScripInfoHashtable[l_strNSEEQScripKey];
            }
            else //Scrip not there in Hash
            {
                //Get String Series
                string l_strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSeries);

                // An exact match on any of the four series selects rows for all four. Example:
                // asking for EQ on a code that only has a BE row still fills the object from the
                // BE row, but caches it under the EQ key.
                if (l_strSeries == "EQ" || l_strSeries == "BE" || l_strSeries == "DR" || l_strSeries == "BZ")
                {
                    //Getting The Details From NSEEQScripMaster
                    m_strQueryString = "select * from NSEEQScripMaster where nFTCode = " +
                                        f_nFTCode +
                                        "   AND sSeries in ( 'EQ','BE','DR','BZ')";
                }
                else
                {
                    // Other series must match the requested series exactly.
                    m_strQueryString = "select * from NSEEQScripMaster where nFTCode = " +
                                        f_nFTCode +
                                        "   AND sSeries like '" + l_strSeries + "'";
                }

                // The caller's object must already exist with its byte arrays allocated, because
                // its fields are written directly.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (null != m_objDataReader)
                {
                    while (m_objDataReader.Read())
                    {
                        //GetValue:
                        //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                        //GetOrdinal:
                        //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                        //Update Table Scrip Details
                        f_objTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumSegmentID.NSE_FO;
                        // Every row writes into the same object, so when several rows match, the
                        // last row's values remain.
                        f_objTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)InstrumentType.EQUITIES;
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFreezePercent = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfrezPerc"));
                        // nIssuedCap is read as a double and rounded to Int64 by Convert, which
                        // rounds halves to even: 2.5 becomes 2 and 3.5 becomes 4.
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nIssuedCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap")));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nNormalMarketAllowed = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw")));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nNormalSecurityStatus = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorSecSta")));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceTick"));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegulrLot"));
                        f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        // ASCII byte count equals character count, so the length argument is the
                        // number of bytes copied. A value longer than the destination array
                        // throws, and bytes past the copied length keep whatever the array held
                        // before.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecDesc")).ToString().Trim()), 0, f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSecurityDesc, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        string l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        // Marks success for the final test, even if later rows fail to change
                        // anything.
                        l_nRetVal = 1;

                        //Add Scrip Info To Hash
                        if (!m_objNSEEQScripInfoHashtable.Contains(l_strNSEEQScripKey))   //To Check Scrip Exists in hash
                        {
                            // Added only for the first row, so the cache holds this object under
                            // this key from then on. Later rows still change the same object.
                            m_objNSEEQScripInfoHashtable.Add(l_strNSEEQScripKey, f_objTickerPlantNSEEQScripInfo);
                        }
                    }
                    //Close Dataobject
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // 1 means the object was filled from the cache or from at least one row.
            if (l_nRetVal == 1)
            {
                return (int)CCommonFunctions.COMMONERROR.NOERROR;
            }
            else
            {
                return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
            }
        }

        /// <summary>
        /// Builds a three-part key of segment, instrument and code, for example "3|1|2885". It has
        /// no series and no trailing N, so it never equals a key from the static overload and
        /// cannot hit m_objNSEEQScripInfoHashtable.
        /// </summary>
        public Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEEQScripKey)
        {
            f_strNSEEQScripKey = f_nSegmentId.ToString() + '|' +
                       f_nInstrumentType.ToString() + '|' +
                       f_nFTCode.ToString();

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Appends to the caller's list, without clearing it, each distinct symbol whose series
        /// starts with the given text.
        /// </summary>
        public Int16 GetNSEEQSymbolforQuickWatch(string f_strSeries, ref ArrayList f_strSymbolArraylist)
        {
            string l_strSymbol = "";

            // A trailing '%' turns the series into a prefix match: "E" matches EQ and any other
            // series beginning with E. Empty text matches every non-null series.
            string l_strNewURLSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);
            //Getting The Details From NSEEQScripMaster
            m_strQueryString = "select * from NSEEQScripMaster where sSeries like '" + l_strNewURLSeries + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();

                    // ArrayList.Contains is a linear scan, so filtering out duplicates grows with
                    // the square of the list size.
                    if (!f_strSymbolArraylist.Contains(l_strSymbol))
                    {
                        f_strSymbolArraylist.Add(l_strSymbol);
                    }
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Appends entries of the form "symbol series description" for a series prefix, or for the
        /// whole debenture group when the series is "ALL". GetNSEDebenturesISINForSymbol later
        /// splits this format on spaces.
        /// </summary>
        public Int16 GetNSEDebenturesSymbolforQuickWatch(string f_strSeries, ref ArrayList f_strSymbolArraylist)
        {
            string l_strSymbol = "";

            string l_strNSEDebanturesSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);
            // In SQL, AND binds tighter than OR. The ALL subquery therefore reads as N%, or Y%, or
            // (D% except DR, DE, DL, DT), or U%, or (M% except MF, ME, MB), or S%. Example: DR and
            // MF are left out, while D1 and N5 are included.
            if (l_strNSEDebanturesSeries != "ALL")
            {
                //Getting The Details From NSEEQScripMaster
                m_strQueryString = "select * from NSEEQScripMaster where sSeries like '" + l_strNSEDebanturesSeries + "%'";
            }
            else
            {
                //Getting The Details From NSEEQScripMaster
                m_strQueryString = "select * from NSEEQScripMaster where sSeries in (SELECT distinct sSeries FROM NSEEQScripMaster where sSeries like  'N%'or sSeries like 'Y%'or sSeries like 'D%'and sSeries not like 'DR' and sSeries not like 'DE' and sSeries not like 'DL' and sSeries not like 'DT'or sSeries like 'U%'or sSeries like 'M%' and sSeries not like 'MF' and sSeries not like 'ME' and sSeries not like 'MB'or sSeries  like 'S%')";
            }


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx
                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() + " " + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim() + " " + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecdesc")).ToString().Trim();

                    // The description is part of each entry, so two rows differ whenever their
                    // symbol, series or description differ.
                    if (!f_strSymbolArraylist.Contains(l_strSymbol))
                    {
                        f_strSymbolArraylist.Add(l_strSymbol);
                    }
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Same prefix search as the equity quick-watch method: distinct symbols are appended to
        /// the caller's list, which is not cleared.
        /// </summary>
        public Int16 GetNSEWarrantSymbolforQuickWatch(string f_strSeries, ref ArrayList f_strSymbolArraylist)
        {
            string l_strSymbol = "";

            // The incoming series has trailing nulls removed and quotes doubled, and '%' is then
            // added to make a prefix match.
            string l_strNSEWarrrantSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);
            //Getting The Details From NSEEQScripMaster
            m_strQueryString = "select * from NSEEQScripMaster where sSeries like '" + l_strNSEWarrrantSeries + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();

                    if (!f_strSymbolArraylist.Contains(l_strSymbol))
                    {
                        f_strSymbolArraylist.Add(l_strSymbol);
                    }
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Same prefix search for a series group. Only the symbol is added, so equal symbols under
        /// different series appear once.
        /// </summary>
        public Int16 GetNSEPreferenceSymbolforQuickWatch(string f_strSeries, ref ArrayList f_strSymbolArraylist)
        {
            string l_strSymbol = "";

            // The list gathers symbols across calls, because it is never cleared here.
            string l_strNSEPreferenceSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);
            //Getting The Details From NSEEQScripMaster
            m_strQueryString = "select * from NSEEQScripMaster where sSeries like '" + l_strNSEPreferenceSeries + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();

                    if (!f_strSymbolArraylist.Contains(l_strSymbol))
                    {
                        f_strSymbolArraylist.Add(l_strSymbol);
                    }
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Sets IsSymbolExists to true when any symbol starts with the given text. It never sets it
        /// to false, so the caller must initialise it.
        /// </summary>
        public Int16 GetSymbolForCorporateInfo(byte[] f_btSymbol, ref bool IsSymbolExists)
        {
            // Prefix match: "ABC" also finds "ABCD", so a true result does not mean an exact
            // symbol exists.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);
            //Getting The Details From NSEEQScripMaster
            m_strQueryString = "select * from NSEEQScripMaster where  sSymbol like '" + l_strSymbol + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx
                    IsSymbolExists = true;
                    // The first row is enough, so reading stops there.
                    break;
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// For each code in the list, adds to the caller's linked list one new scrip object per row
        /// that matches the series prefix and the symbol prefix and whose series is EQ, BE or DR.
        /// </summary>
        public Int16 GetNSEEQSectorInfoLinkList(ArrayList f_objFTCodeArrayList, byte[] f_btSeries, string f_strUserSearchSymbol, ref CLINKLIST f_objNSEEQScripMasterLinkList)
        {
            // The symbol prefix is the same for every code, so it is prepared once. An empty list
            // of codes runs no queries and returns NOERROR.
            string l_strUserSearchSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strUserSearchSymbol);
            //Exchange cm        
            for (int l_nFTCodeCounter = 0; l_nFTCodeCounter < (f_objFTCodeArrayList.Count); l_nFTCodeCounter++)
            {
                CTickerPlantNSEEQScripInfo l_objTickerPlantScripInfo;
                // Convert.ToInt32 accepts both integer and numeric-string list entries. Any other
                // entry throws.
                int l_nFTcode = Convert.ToInt32(f_objFTCodeArrayList[l_nFTCodeCounter]);

                // The series prefix is the same each time but is recomputed for every code. Its
                // prefix match and the fixed EQ/BE/DR list must both hold, so an "N" prefix
                // returns nothing.
                string l_strNewURLSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSeries);
                //Getting The Details From NSEEQScripMaster
                m_strQueryString = "select * from NSEEQScripMaster where nFTCode = " + l_nFTcode + " AND sSeries like '" + l_strNewURLSeries + "%'" + "  and sSymbol like '" + l_strUserSearchSymbol + "%' AND sSeries in ('EQ','BE','DR')";

                // One query per code, so a list of 50 codes means 50 round trips to the database.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (null != m_objDataReader)
                {
                    while (m_objDataReader.Read())
                    {
                        // A new object for every row, so appended nodes never share state.
                        l_objTickerPlantScripInfo = new CTickerPlantNSEEQScripInfo();

                        //GetValue:
                        //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                        //GetOrdinal:
                        //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                        //Update Table Scrip Details
                        l_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumSegmentID.NSE_FO;
                        l_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)InstrumentType.EQUITIES;
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nFreezePercent = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfrezPerc"));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nIssuedCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap")));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nNormalMarketAllowed = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw")));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nNormalSecurityStatus = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorSecSta")));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceTick"));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegulrLot"));
                        l_objTickerPlantScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, l_objTickerPlantScripInfo.m_objScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        string l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        // Unlike the single-scrip lookup, this method does not copy the security
                        // description into these objects.
                        f_objNSEEQScripMasterLinkList.AddNode(l_objTickerPlantScripInfo);
                    }
                    //Close Dataobject
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Adds one new scrip object for each row whose symbol and series start with the portfolio
        /// entry's symbol and series bytes.
        /// </summary>
        public Int16 GetNSEEQAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objFilteredLinkList)
        {
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSeries);

            // Empty symbol and series bytes give LIKE '%', which matches every row that has a
            // non-null symbol and series.
            m_strQueryString = "select * from NSEEQScripMaster where sSymbol like '" + l_strCodeSymbol + "%'" + " AND sSeries like '" + l_strSeries + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantNSEEQScripInfo l_objTickerPlantScripInfo;

                    // A fresh object per row, so each appended node is separate.
                    l_objTickerPlantScripInfo = new CTickerPlantNSEEQScripInfo();

                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                    //Update Table Scrip Details
                    l_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumSegmentID.NSE_FO;
                    l_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)InstrumentType.EQUITIES;
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nFreezePercent = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfrezPerc"));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nIssuedCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap")));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nNormalMarketAllowed = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw")));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nNormalSecurityStatus = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorSecSta")));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceTick"));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegulrLot"));
                    l_objTickerPlantScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, l_objTickerPlantScripInfo.m_objScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    string l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    // The list is appended to, not cleared, so repeated calls gather results.
                    f_objFilteredLinkList.AddNode(l_objTickerPlantScripInfo);
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Writes the symbol of the last row with the requested code, whatever its series. When no
        /// row matches, f_strSymbol is left unchanged.
        /// </summary>
        public Int16 GetNSEEQSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, ref string f_strSymbol)
        {
            m_strQueryString = "select * from NSEEQScripMaster where nFTCode =" + f_nFTCodeRequested;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                // Several series under one code return several rows, and the last one read wins.
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Fills the given scrip object from the row matching a quick-watch symbol and a group
        /// series.
        /// </summary>
        public Int16 GetNSEEQScripForQuickWatch(string f_strGroupSeries, string f_strSymbol, CTickerPlantNSEEQScripInfo f_objTickerPlantNSEEQScripInfo)
        {
            string l_strQuickWatchGroupSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strGroupSeries);
            string l_strQuickWatchSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            // Splits on spaces. Example: "ABC N1 desc" gives ABC as the symbol and N1 as the
            // series. Symbols that contain spaces are split apart here.
            string[] l_strSymbolArray = l_strQuickWatchSymbol.Split(' ');

            // For the ALL group, the series comes from the second word of the entry, so the entry
            // needs at least two words, or index 1 throws.
            if (l_strQuickWatchGroupSeries == "ALL")
            {
                m_strQueryString = "select * from NSEEQScripMaster where sSymbol like '" + l_strSymbolArray[0] + "' AND sSeries like '" + l_strSymbolArray[1] + "'";
            }
            else
            {
                // For a named group, the group series itself is used and any other words in the
                // entry are ignored.
                m_strQueryString = "select * from NSEEQScripMaster where sSymbol like '" + l_strSymbolArray[0] + "' AND sSeries like '" + l_strQuickWatchGroupSeries + "'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                // The same object is overwritten for each row, so the last matching row's values
                // remain.
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                    //Update Table Scrip Details
                    f_objTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enumSegmentID.NSE_FO;
                    f_objTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)InstrumentType.EQUITIES;
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFreezePercent = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfrezPerc"));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nIssuedCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap")));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nNormalMarketAllowed = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw")));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nNormalSecurityStatus = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorSecSta")));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceTick"));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegulrLot"));
                    f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    string l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Accepts a length that is a whole multiple of the marshalled record size. Example: with a
        /// 200-byte record, 1000 bytes passes and 1050 fails. A zero-length file also passes.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            int l_nStructureLength = Marshal.SizeOf(new tagInfoFeedNSEEQScripInfo());

            // To Check If . File Packet Integrity Is Correct,Then the File Size Should Be An Exact Multiple Of The Structure Length       
            if (f_nFileSize % (l_nStructureLength) == 0)
            {
                return (int)CCommonFunctions.COMMONERROR.NOERROR;
            }
            return (int)CCommonFunctions.COMMONERROR.GENERALERROR;
        }
        public Int16 GetNSEEQSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

            // Rows are fetched by exact ISIN. Rows with an equity-like series are preferred, as
            // the loop below shows.
            m_strQueryString = "select * from NSEEQScripMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    string l_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    // Exact match on the four series stops the loop at the first such row.
                    // Example: rows N1 then EQ give series EQ with the EQ row's symbol.
                    if (l_strSeries == "EQ" || l_strSeries == "BE" || l_strSeries == "DR" || l_strSeries == "BZ")
                    {
                        f_strSeries = l_strSeries;
                        break;
                    }
                    // With no equity-like row, the last row's series and symbol are kept. Example:
                    // N1 then N2 gives N2.
                    f_strSeries = l_strSeries;
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Returns in f_strSymbolInfo the symbol, or the index name, of a code. The table name
        /// picks both the column and the table that are queried.
        /// </summary>
        public Int16 GetNSEEQSymbolInfoforShortcutChart(int f_nFTCode, string f_strTableName, string f_strSeries, ref string f_strSymbolInfo)
        {

            string l_strQuery = "";
            string l_strTable = f_strTableName;

            // Only the exact text NSEEQScripMaster reads symbols. Every other value is used
            // directly as the name of a table that must have nftcode and sindexname columns.
            switch (l_strTable)
            {
                case "NSEEQScripMaster":

                    string l_tempStr = "";
                    string l_strSeries = f_strSeries;

                    // distinct removes duplicates, but several different symbols can still come
                    // back, and the last one read is kept.
                    l_strQuery = "select distinct(ssymbol ) as Symbol from " + l_strTable + " where nftcode = " + f_nFTCode + " and sSeries like '" + HandleSingleQuote(l_strSeries) + "'";

                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

                    if (null != m_objDataReader)
                    {
                        while (m_objDataReader.Read())
                        {
                            l_tempStr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                            // When no row is read, the ref output keeps the caller's value.
                            f_strSymbolInfo = l_tempStr;
                        }
                        //Close Dataobject
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    break;

                default:
                    string l_tempStr1 = "";

                    // No series filter applies here, only the code.
                    l_strQuery = "select distinct(sindexname) as Symbol from " + l_strTable + " where nftcode = " + f_nFTCode + "";

                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

                    if (null != m_objDataReader)
                    {
                        while (m_objDataReader.Read())
                        {
                            l_tempStr1 = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                            f_strSymbolInfo = l_tempStr1;
                        }
                        //Close Dataobject
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    break;
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }


        /// <summary>
        /// Looks up an ISIN only among the debenture series and returns a "symbol series
        /// description" string, the same format as the debenture quick-watch list.
        /// </summary>
        public Int16 GetNSEDebenturesSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

            // The subquery uses the same AND/OR grouping as the debenture series list, so an
            // equity row with this ISIN is excluded.
            m_strQueryString = "select * from NSEEQScripMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "' and  sSeries in (SELECT distinct sSeries FROM NSEEQScripMaster where sSeries like  'N%'or sSeries like 'Y%'or sSeries like 'D%'and sSeries not like 'DR' and sSeries not like 'DE' and sSeries not like 'DL' and sSeries not like 'DT'or sSeries like 'U%'or sSeries like 'M%' and sSeries not like 'MF' and sSeries not like 'ME' and sSeries not like 'MB'or sSeries  like 'S%')";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    string l_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();

                    // The last matching row wins for both outputs.
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() + " " + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim() + " " + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecdesc")).ToString().Trim();
                    f_strSeries = l_strSeries;
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Exact-ISIN lookup with no series filter. The last row read sets both outputs.
        /// </summary>
        public Int16 GetNSEWarrantSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

            m_strQueryString = "select * from NSEEQScripMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    string l_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();

                    // An ISIN with rows under several series reports whichever row the database
                    // returns last.
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    f_strSeries = l_strSeries;
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Exact-ISIN lookup with no series filter. The last row read sets the symbol and the
        /// series.
        /// </summary>
        public Int16 GetNSEPreferenceSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

            // The outputs are unchanged when no row matches.
            m_strQueryString = "select * from NSEEQScripMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    string l_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    f_strSeries = l_strSeries;
                }

                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }


        /// <summary>
        /// Same exact-ISIN lookup, run against NSEEQMarketBreadthMaster instead of the scrip
        /// master.
        /// </summary>
        public Int16 GetNSEEQ_MB_IV_SymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            CTickerPlantNSEEQScripInfo l_objTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

            // This table must have sISIN, sSeries and sSymbol columns. The last row read wins.
            m_strQueryString = "select * from NSEEQMarketBreadthMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    f_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();

                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Copies tick size, lot, issued capital and freeze value for a code and an exact series
        /// into the caller's quote object.
        /// </summary>
        public Int16 GetNSEEQGetQuoteScripDataInfo(int f_nFTCode, string f_strSeries, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            string l_strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSeries);

            // LIKE without wildcards in the value acts as an exact series match.
            m_strQueryString = "select * from NSEEQScripMaster where nFTCode = " +
                               f_nFTCode +
                               " AND sSeries like '" + l_strSeries + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx

                    //Update Table Scrip Details
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceTick"));
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegulrLot"));
                    f_objGetQuoteScripDataInfo.m_nIssuedCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap")));
                    // The nfrezPerc column is stored in m_nQuantityFreezed. As elsewhere, issued
                    // capital is rounded from a double.
                    f_objGetQuoteScripDataInfo.m_nQuantityFreezed = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nfrezPerc"));
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Finds the first EQ, BE or DR series of an exact symbol whose nNorMktAlw is 1.
        /// </summary>
        public Int16 GetSeriesForSymbol(ref string f_strSeries, string f_strSymbol)
        {
            // LIKE with no wildcard in the symbol acts as an exact symbol match. The nNorMktAlw =
            // 1 filter drops rows whose flag has any other value.
            m_strQueryString = "select sSeries from NSEEQScripMaster where sSymbol like '" + HandleSingleQuote(f_strSymbol) + "' and ( sSeries like 'EQ' or sSeries like 'BE' or sSeries like 'DR') and nNorMktAlw = 1";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    f_strSeries = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSeries"));
                    // Takes the first row only. The value is used as stored, through GetString and
                    // without Trim, so the column must be text.
                    break;
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the caller's list with the sorted distinct equity series. As written, these
        /// predicates and those of the debenture, warrant and preference methods put each non-null
        /// series into exactly one of the four groups.
        /// </summary>
        public Int16 GetNSEEquitySeries(ref ArrayList f_ArrayListSeries)
        {
            // The list is cleared first, so a null reader returns an empty list.
            f_ArrayListSeries.Clear();
            //Getting The All Series From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sSeries FROM NSEEQScripMaster where sSeries not like  'N%' and  sSeries not like  'Y%' and  sSeries not like  'D%' and  sSeries not like  'U%' and  sSeries not like  'M%' and  sSeries not like  'S%'and  sSeries not like  'P%' and  sSeries not like  'Q%' and  sSeries not like  'O%' and  sSeries not like  'F%'and  sSeries not like  'W%' and  sSeries not like  'K%' union SELECT distinct sSeries FROM NSEEQScripMaster where sSeries in ('MF','ME','DR','DE','DL','DT','MB')";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // The first part drops series starting with N, Y, D, U, M, S, P, Q, O, F, W or
                    // K. The UNION then adds back MF, ME, DR, DE, DL, DT and MB. Example: EQ and
                    // DR are returned, while N1 and DX are not.
                    f_ArrayListSeries.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim());
                }
                // UNION has already removed duplicates, and Sort orders the strings with the
                // default comparer.
                f_ArrayListSeries.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the list with the sorted distinct debenture series, using the same grouped
        /// predicate as the debenture lookups.
        /// </summary>
        public Int16 GetNSEDebenturesSeries(ref ArrayList f_ArrayListSeries)
        {
            f_ArrayListSeries.Clear();
            //Getting The All Series From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sSeries FROM NSEEQScripMaster where sSeries like  'N%'or sSeries like 'Y%'or sSeries like 'D%'and sSeries not like 'DR' and sSeries not like 'DE' and sSeries not like 'DL' and sSeries not like 'DT'or sSeries like 'U%'or sSeries like 'M%' and sSeries not like 'MF' and sSeries not like 'ME' and sSeries not like 'MB'or sSeries  like 'S%'";
            // With AND binding before OR, D% and M% rows are kept only when they are not among the
            // codes that the equity list takes.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListSeries.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim());
                }
                f_ArrayListSeries.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the list with every code whose series equals the given text exactly.
        /// </summary>
        public Int16 GetNSEDebenturesFTCode(string f_series, ref ArrayList f_ArrayListFTcode)
        {
            f_ArrayListFTcode.Clear();
            //Getting The FTCode  From NSEEQScripMaster
            m_strQueryString = "SELECT  nftcode FROM NSEEQScripMaster where sSeries ='" + HandleSingleQuote(f_series) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // Codes are stored as trimmed strings, not integers.
                    f_ArrayListFTcode.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nftcode")).ToString().Trim());
                }
                // Sorting strings is lexical: "100" comes before "20".
                f_ArrayListFTcode.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the list with the sorted distinct series that start with W or K.
        /// </summary>
        public Int16 GetNSEWarrantsSeries(ref ArrayList f_ArrayListSeries)
        {
            // The list is cleared first, so it is empty when the reader is null.
            f_ArrayListSeries.Clear();
            //Getting The All Series From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sSeries FROM NSEEQScripMaster where sSeries like  'W%'or sSeries like 'K%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListSeries.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim());
                }
                f_ArrayListSeries.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the list with the sorted distinct series that start with P, Q, O or F.
        /// </summary>
        public Int16 GetNSEPreferenceSeries(ref ArrayList f_ArrayListSeries)
        {
            // These four prefixes are the ones that the equity series query excludes for
            // preference shares.
            f_ArrayListSeries.Clear();
            //Getting The All Series From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sSeries FROM NSEEQScripMaster where sSeries like 'P%'or sSeries like 'Q%'or sSeries like 'O%'or sSeries like 'F%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListSeries.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim());
                }
                f_ArrayListSeries.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Writes the ISIN of the last row whose symbol matches exactly. The output is unchanged
        /// when no row matches.
        /// </summary>
        public Int16 GetNSEEquityISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            m_strQueryString = "select distinct sISIN from NSEEQScripMaster where ssymbol='" + HandleSingleQuote(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // distinct leaves one row per ISIN, so the output is only ambiguous when one
                    // symbol has several ISINs.
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim();
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Takes the "symbol series description" text built by the debenture lookups and returns
        /// the ISIN for its first two words.
        /// </summary>
        public Int16 GetNSEDebenturesISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // Example: "ABC N1 bond text" gives ABC as the symbol and N1 as the series. The text
            // must contain at least one space, or index 1 throws.
            var queryWords = f_strSymbol.Split(' ');
            // Both words are matched exactly and quote-doubled. The description words are ignored.
            m_strQueryString = "select distinct sISIN from NSEEQScripMaster where ssymbol='" + HandleSingleQuote(queryWords[0]) + "' and sSeries='" + HandleSingleQuote(queryWords[1]) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim();
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Exact-symbol ISIN lookup with no series filter. The last row read wins.
        /// </summary>
        public Int16 GetNSEWarrantISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // A symbol present in several series groups can yield an ISIN from any of them.
            m_strQueryString = "select distinct sISIN from NSEEQScripMaster where ssymbol='" + HandleSingleQuote(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim();
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Exact-symbol ISIN lookup with no series filter, the same query as the warrant version.
        /// </summary>
        public Int16 GetNSEPreferenceISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // The output is unchanged when no row matches.
            m_strQueryString = "select distinct sISIN from NSEEQScripMaster where ssymbol='" + HandleSingleQuote(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim();
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the list with the sorted distinct ISINs of equity-group rows, using the same
        /// predicate as GetNSEEquitySeries.
        /// </summary>
        public Int16 GetNSEEquityISIN(ref ArrayList f_ArrayListISIN)
        {
            // The list is cleared first, so it is empty when the reader is null.
            f_ArrayListISIN.Clear();
            //Getting The ISIN From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sISIN FROM NSEEQScripMaster where sSeries not like  'N%' and  sSeries not like  'Y%'and  sSeries not like  'D%' and  sSeries not like  'U%' and  sSeries not like  'M%' and  sSeries not like  'S%'and  sSeries not like 'P%' and  sSeries not like  'Q%' and  sSeries not like  'O%' and  sSeries not like  'F%'and  sSeries not like 'W%' and  sSeries not like 'K%' union SELECT distinct sISIN FROM NSEEQScripMaster where sSeries in ('MF','ME','DR','DE','DL','DT','MB')";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListISIN.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                f_ArrayListISIN.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Replaces the list with the sorted distinct ISINs of debenture-group rows.
        /// </summary>
        public Int16 GetNSEDebenturesISIN(ref ArrayList f_ArrayListISIN)
        {
            // The three pieces join into the same AND/OR grouping as the debenture series query.
            // The pieces need the surrounding spaces and quotes to stay as written.
            f_ArrayListISIN.Clear();
            //Getting The ISIN From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sISIN FROM NSEEQScripMaster where sSeries like  'N%'or sSeries like  'Y%'or  sSeries  like  'D%'" +
                                "  and sSeries not like 'DR' and  sSeries not like 'DE' and  sSeries not like 'DL' and sSeries not like 'DT'" +
                                "or  sSeries  like  'U%'or  sSeries  like  'M%' and sSeries not like 'MF' and sSeries not like 'ME' and sSeries not like 'MB'or  sSeries  like  'S%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListISIN.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                f_ArrayListISIN.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

        /// <summary>
        /// Replaces the list with the sorted distinct ISINs of rows whose series starts with W or
        /// K.
        /// </summary>
        public Int16 GetNSEWarrantsISIN(ref ArrayList f_ArrayListISIN)
        {
            // Cleared first, so the caller always receives only this query's results.
            f_ArrayListISIN.Clear();
            //Getting The ISIN From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sISIN FROM NSEEQScripMaster where sSeries like 'W%'or sSeries like  'K%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListISIN.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                f_ArrayListISIN.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Replaces the list with the sorted distinct ISINs of rows whose series starts with P, O,
        /// Q or F.
        /// </summary>
        public Int16 GetNSEPreferenceISIN(ref ArrayList f_ArrayListISIN)
        {
            // Cleared first, so the caller always receives only this query's results.
            f_ArrayListISIN.Clear();
            //Getting The ISIN From NSEEQScripMaster
            m_strQueryString = "SELECT distinct sISIN FROM NSEEQScripMaster where sSeries like 'P%'or sSeries like 'O%'or sSeries like 'Q%'or sSeries like 'F%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListISIN.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                f_ArrayListISIN.Sort();
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Writes the series of the first row for a code, whatever that series is. The output is
        /// unchanged when no row matches.
        /// </summary>
        public Int16 GetNSEEquitySeries(int f_nFTCode, ref string f_strSeries)
        {
            m_strQueryString = "select sSeries from NSEEQScripMaster where nFTCode = " + f_nFTCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    //GetValue:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getstring.aspx
                    //GetOrdinal:
                    //http://msdn.microsoft.com/en-us/library/system.data.oledb.oledbdatareader.getordinal.aspx    
                    f_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();
                    // Only the first row is used, and the order of rows is left to the database.
                    break;
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }
        /// <summary>
        /// Writes the first series for a code that contains EQ, BE, DR or BZ. The output is
        /// unchanged when none does.
        /// </summary>
        public short GetNSEEquitySeriesForEQ_BE_DR(int f_nFTCode, ref string f_strSeries)
        {
            m_strQueryString = "select sSeries from NSEEQScripMaster where nFTCode = " + f_nFTCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    string l_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim();

                    // Contains matches substrings, the same test the update method uses to pick
                    // its delete.
                    if (l_strSeries.Contains("EQ") || l_strSeries.Contains("BE") || l_strSeries.Contains("DR") || l_strSeries.Contains("BZ"))
                    {
                        f_strSeries = l_strSeries;
                        break;
                    }
                }
                //Close Dataobject
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (int)CCommonFunctions.COMMONERROR.NOERROR;
        }

    }//class
}//namespace
