/*
 * Keeps the futures and options contract master for one exchange segment in two database tables
 * and answers lookups against them through the shared data layer: NSEFAOScripMaster holds
 * FUTIDX/FUTSTK rows and NSEOptionsScripMaster holds OPTIDX/OPTSTK rows. An incremental update
 * reads fixed-size binary records from a file and replaces matching option rows by
 * delete-then-insert, while recording the lowest and highest update stamp it saw for two getters.
 * Two start-up passes read unexpired rows and register search names in the common symbol tree. The
 * futures pass also fills a per-symbol expiry table that the market-eye position lookup reads
 * later, so that pass has to run before any such lookup. The other methods build queries from
 * instrument, symbol, option type, expiry and strike, copy each row into scrip objects, lists or
 * tables owned by the caller, and mostly return 0. Every query goes through the one reader field,
 * which each method assigns in turn.
 */
using System;
using System.IO;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Collections.Generic;

namespace TickerPlant_NSE
{
    /// <summary>
    /// An instance keeps state between calls: a cache of scrips found by the key-based lookup, the
    /// per-symbol futures expiry lists used for market-eye positions, and the update-stamp range of
    /// the last incremental file. The temp stamp fields are reset by the incremental update and
    /// then read back through their getters. The expiry table is rebuilt by the futures start-up
    /// pass and read by the position lookup.
    /// </summary>
    public class CNSEFAOScripInfo
    {
        #region Member variables

        //Database object.
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        //Database data reader.
        private OleDbDataReader m_objDataReader = null;

        //NSEFAO Scrip hashtable
        private Hashtable m_objNSEFAOScripInfoHashtable = new Hashtable();

        //NSEFAO Market Eye Expiry Hash
        private Hashtable m_objNSEFAOMktEyeExpirtHashTable = new Hashtable();

        //Temporary maximum and minimum LastUpdateTime of the incremental file.
        private int m_nMaxTempLastUpdatetime;
        /// <summary>
        /// Both temp fields are set to zero at the start of each incremental update and then track
        /// the range of LocalDBUpdateDateTime values in that file. For the minimum, zero also means
        /// "not yet set". Before any update has run, both hold the int default of zero.
        /// </summary>
        private int m_nMinTempLastUpdatetime;

        #endregion

        #region Public methods

        //This function gets the maximum LastUpdateTime from Database
        public int GetNSEOptionsMaxLastUpdateTime()
        {
            string strSQLQuery = "";

            // The time stamp value is initialised to zero to detect the invalid value.
            int nMaxLastUpdatetime = 0;

            // The aggregate covers the options table only; GetMaxFuturesLastUpdateTime runs the
            // same query over the futures table.
            strSQLQuery = "select max(nLoDBUpdDT) as maxtime from NSEOptionsScripMaster";

            // The data layer returns an object that is cast to OleDbDataReader. A null result
            // skips the read, so the method reports zero.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if(m_objDataReader != null)
            {
                // An aggregate query yields a single row, so this loop body runs once when the
                // query succeeds.
                while (m_objDataReader.Read())
                {
                    // On an empty table MAX returns one row holding NULL rather than no row at
                    // all. This guard keeps the zero default in that case instead of letting
                    // GetInt32 throw on a NULL value.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Closing and disposing here releases the reader before the same field is reused
                // by the next query from this object.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Callers get 0 for an empty table, for a NULL aggregate and for a failed query alike,
            // so 0 cannot be told apart from a real stamp of zero.
            return nMaxLastUpdatetime;
        }

        //This function gets the maximum LastUpdateTime from Database
        public int GetMaxFuturesLastUpdateTime()
        {
            string strSQLQuery = "";
            int nMaxLastUpdatetime = 0;

            // This is the same pattern as the options maximum, but over the futures table
            // NSEFAOScripMaster, which the incremental update never writes.
            strSQLQuery = "select max(nLoDBUpdDT) as maxtime from NSEFAOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
            // With no reader the loop is skipped and the zero default is returned.
            if(m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Guards against the NULL that MAX returns for an empty table; without the
                    // guard GetInt32 would throw.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // 0 stands for an empty table, a NULL result or no reader.
            return nMaxLastUpdatetime;
        }

        //This function gets the minimum LastUpdateTime from Database.
        public int GetNSEOptionsMinLastUpdateTime()
        {
            int nMinLastUpdatetime = 0;
            string strSQLQuery = "";

            // MIN over the options table; for stored stamps 500, 300 and 700 the result is 300.
            strSQLQuery = "select min(nLoDBUpdDT) as mintime from NSEOptionsScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
            if(m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MIN on an empty table also returns NULL, so the zero default survives here
                    // as well.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                // The reader is released before returning, so the shared field is free for the
                // next query.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // As with the maximum, 0 covers both "no data" and "no reader".
            return nMinLastUpdatetime;
        }

        //This function gets the Temporary maximum LastUpdateTime 
        public int GetNSEFAOTempMaxLastUpdateTime()
        {
            // Holds the highest LocalDBUpdateDateTime seen by the last
            // UpdateNSEOptionsScripMasterIncrementalFileInfo call. That range includes futures
            // records that the update read but did not write. Read it only after that update has
            // run, or it reports zero.
            return m_nMaxTempLastUpdatetime;
        }

        //This function gets the Temporary minimum LastUpdateTime 
        public int GetNSEFAOTempMinLastUpdateTime()
        {
            // Holds the lowest stamp as tracked by the last incremental update; an empty or newly
            // created file leaves it at 0.
            return m_nMinTempLastUpdatetime;
        }

        //This function updates the incremental records in the Database.
        public Int16 UpdateNSEOptionsScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The SQL text is rebuilt for every option record, first as a delete and then as an
            // insert.
            string strSQLQuery = "";
            // Only the options table is written here; futures records in the file are skipped
            // further down.
            string strTableName = "NSEOptionsScripMaster";
            tagInfoFeedNSEFAOScripInfo objInfoFeedNSEFAOScripInfo;

            // Resetting here makes the range reported by the getters describe only this file, not
            // earlier ones.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;

            //Delete the record from the Database.
            strSQLQuery = "";

            // The stream is first used to create an empty file when none exists, and is then
            // reopened read-only for the record loop.
            System.IO.FileStream objStream = null;
            object objOutputObject;

            // Create the Directory, if it does not exist
            string strDirectoryName = "MarketViewTerminalMasters";

            // The directory name is relative, so it resolves against the process's current working
            // directory; the directory is created on first use.
            if (strDirectoryName != null && !System.IO.Directory.Exists(strDirectoryName))
            {
                System.IO.Directory.CreateDirectory(strDirectoryName);
            }
            
            // Appends a backslash separator so that the plain concatenation below puts the file
            // inside the directory; for example "MarketViewTerminalMasters" plus "fo.dat" gives
            // "MarketViewTerminalMasters\fo.dat".
            if(!strDirectoryName.EndsWith(@"\"))
            {
                strDirectoryName += @"\";
            }

            // f_strFileName is taken as a bare file name inside that directory; any path it
            // carries is simply appended.
            string strFullFileName = strDirectoryName + f_strFileName;
            
            // Create the new distribution file
            if(!System.IO.File.Exists(strFullFileName))
            {
                // FileMode.CreateNew produces an empty file, so a missing incremental file is
                // treated as a file with no records. The loop below then runs zero times and both
                // temp stamps stay 0.
                objStream = new System.IO.FileStream(strFullFileName, System.IO.FileMode.CreateNew);
                // The creating stream is closed at once so the read-only open that follows does
                // not conflict with it.
                objStream.Close();
			}


            // Open the distribution file.
            objStream = new System.IO.FileStream(strFullFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            // One buffer of exactly one native record size is reused for every record.
            // Marshal.SizeOf follows the struct's marshalling layout, and CheckFileSizeIntegrity
            // tests a file length against this same size.
            byte[] btBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedNSEFAOScripInfo))];

            // Read the structure one-by-one until the EOF
            while( (objStream.Read(btBuffer, 0, btBuffer.Length)) > 0 )
            {
                // A fresh struct instance supplies the type and size for the unmanaged copy and
                // the conversion that follow.
                objInfoFeedNSEFAOScripInfo = new tagInfoFeedNSEFAOScripInfo();
                
                // Marshal the byte array to structure
                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedNSEFAOScripInfo));
                // The bytes are copied into the unmanaged block so that PtrToStructure can lay
                // them out into the struct's fields according to its marshalling layout.
                Marshal.Copy(btBuffer, 0, buff, Marshal.SizeOf(objInfoFeedNSEFAOScripInfo));
                // PtrToStructure returns a boxed copy of the record; the cast below unboxes it
                // into the local variable, so later changes to the unmanaged block do not affect
                // it.
                objOutputObject = Marshal.PtrToStructure(buff, objInfoFeedNSEFAOScripInfo.GetType());
				// From here on, every field is read from the managed copy. This is why the
				// unmanaged block can be destroyed before the SQL is built.
				objInfoFeedNSEFAOScripInfo = (tagInfoFeedNSEFAOScripInfo)objOutputObject;

                // The first record seeds the minimum. Because zero also means "unset", a record
                // whose stamp is zero leaves the minimum at zero, and the next record seeds it
                // again.
                if (m_nMinTempLastUpdatetime == 0)
                    m_nMinTempLastUpdatetime = objInfoFeedNSEFAOScripInfo.ScripDetail.LocalDBUpdateDateTime;

                // Trace for stamps 500, 300, 700: the maximum becomes 500, stays 500, then becomes
                // 700.
                if (objInfoFeedNSEFAOScripInfo.ScripDetail.LocalDBUpdateDateTime > m_nMaxTempLastUpdatetime)
                    m_nMaxTempLastUpdatetime = objInfoFeedNSEFAOScripInfo.ScripDetail.LocalDBUpdateDateTime;

                // Same trace: the minimum is 500 after the seed, then 300, then stays 300. The
                // range covers every record, futures ones included.
                if (objInfoFeedNSEFAOScripInfo.ScripDetail.LocalDBUpdateDateTime < m_nMinTempLastUpdatetime)
                    m_nMinTempLastUpdatetime = objInfoFeedNSEFAOScripInfo.ScripDetail.LocalDBUpdateDateTime;

                // Deallocate the buffer
                Marshal.DestroyStructure(buff, objInfoFeedNSEFAOScripInfo.GetType());

                // Trailing null bytes are stripped from the fixed-size name field before it is
                // compared with the instrument codes. The same helper also handles single quotes
                // so the text can go into the SQL literals.
                string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEFAOScripInfo.ScripDetail.InstrumentName);
                // Only non-futures records reach the table here. FUTIDX and FUTSTK records still
                // count toward the stamp range above, but they are neither deleted nor inserted.
                if (strInstrument != "FUTIDX" && strInstrument != "FUTSTK")
                {
                    // The option type is cleaned the same way as the instrument so it can be used
                    // as a LIKE pattern in the delete.
                    string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEFAOScripInfo.ScripDetail.OptionType);
                    // The expiry is matched exactly in the delete, together with FTCode,
                    // instrument, option type and strike.
                    int nExpirydate = objInfoFeedNSEFAOScripInfo.ScripDetail.ExpiryDate;

                    // Deleting (delete + insert = update implementation)
                    strSQLQuery = "delete from  " + strTableName + " where nFTCode =" + objInfoFeedNSEFAOScripInfo.ScripDetail.FTCode + "    AND sInstName like '"
                        + strInstrument + "' and sOptType like '" + strOptionType + "'  and nExpryDate = " + nExpirydate + "and nStrkPrice =" + objInfoFeedNSEFAOScripInfo.ScripDetail.StrikePrice;

                    // The delete runs first so that the insert after it replaces the row for the
                    // same FTCode, instrument, option type, expiry and strike instead of adding a
                    // second copy. If the insert then fails, the row stays deleted until the file
                    // is applied again.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
                    // Whatever reader the data layer hands back for the delete is closed before
                    // the insert reuses the shared field.
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }

                    // The values are positional, twenty-two of them, so their order must match the
                    // column order of NSEOptionsScripMaster. In order they are: segment,
                    // instrument type, FTCode, instrument name, symbol, series, expiry, strike,
                    // option type, normal-market flag, issue start, maturity, minimum lot, board
                    // lot, tick size, freeze quantity, listing date, no-delivery start,
                    // no-delivery end, update stamp, exercise start and exercise end.
                    strSQLQuery = "insert into " + strTableName + " values(" + (Int32)Constants.SegmentID.NSEFO + ","
                                                 + (Int32)Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK
                                                 + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.FTCode + ",'"
                                                 + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEFAOScripInfo.ScripDetail.InstrumentName) + "','"
                                                 + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEFAOScripInfo.ScripDetail.Symbol) + "','"
                                                 + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEFAOScripInfo.ScripDetail.Series) + "',"
                                                 + objInfoFeedNSEFAOScripInfo.ScripDetail.ExpiryDate + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.StrikePrice + ",'"
                                                 + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEFAOScripInfo.ScripDetail.OptionType) + "',"
                                                 + objInfoFeedNSEFAOScripInfo.ScripDetail.NormalMarketAllowed + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.IssueStartDate
												 + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.IssueMaturityDate + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.MinimumLotQuantity
                                                 + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.BoardLotQuantity + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.TickSize + ","
												 + objInfoFeedNSEFAOScripInfo.ScripDetail.FreezeQuantity + ","
												 + objInfoFeedNSEFAOScripInfo.ScripDetail.ListingDate + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.NoDeliveryStartDate + ","
                                                 + objInfoFeedNSEFAOScripInfo.ScripDetail.NoDeliveryEndDate + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.LocalDBUpdateDateTime + ","
                                                 + objInfoFeedNSEFAOScripInfo.ScripDetail.ExcerciseStartDate + "," + objInfoFeedNSEFAOScripInfo.ScripDetail.ExcerciseEndDate + ")";

                    // The insert carries the record's own update stamp, so the database MIN and
                    // MAX queries above reflect the applied records afterwards.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
                    // The insert's reader, if any, is released so the next record's delete can
                    // reuse the field.
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }

                // Frees the unmanaged block allocated for this record. This runs for every record,
                // skipped futures records included, and comes after DestroyStructure has released
                // anything the fields pointed to.
                Marshal.FreeCoTaskMem(buff);
            }

            // The stream is closed only on the normal path; an exception in the loop leaves it to
            // the garbage collector.
            objStream.Close();
            // Always returns 0. File and database errors surface as exceptions rather than as a -1
            // code.
            return 0;
        }

        //Create key from given data
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, ref string f_strKey)
        {
            // Builds a pipe-separated key. For example, segment s, type t, FTCode 35001,
            // instrument "OPTIDX", expiry 1000, strike 1550000 and type "CE" give
            // "s|t|35001|OPTIDX|1000|1550000|CE". Trailing null bytes of fixed-size byte fields
            // are dropped, so padding does not enter the key.
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + 
                        CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + 
                        f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + 
                       CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            // Always returns 0; no input makes this overload report a failure.
            return 0;
        }

        //This function reads all the records from the Master files while server start up and updates the Database.
        public Int16 InitializeNSEFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // The query text for the single start-up query is built below.
            string strSQLQuery = "";
            // Only the existence of the named file is checked. The rows themselves come from the
            // futures table, not from this file.
            if (-1 == TickerPlant_Common.CCommonFunctions.CheckFileExists(f_strFileName))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch() Failed.", 10);
                // -1 is returned before anything is cleared or registered, so a missing file
                // leaves the expiry table from any earlier pass in place.
                return -1;
            }

            #region Variable declaration
            string strSymbol = "";
            string strTWSInstrument = "";
            string strOptiontype = "";
            string strOptionStrkPriceExpryDT = "";
            string strInstrumentName = "";
            string strContractYear = "";
            int nStrikePrice = 0;
            int nFTCode = 0;
            // strKey is refilled by CreateKey for each row and becomes the prefix of every node
            // value registered for that row.
            string strKey = "";

            #endregion

            // Clearing first means a repeated start-up pass rebuilds the per-symbol expiry lists
            // instead of appending the same expiries again.
            m_objNSEFAOMktEyeExpirtHashTable.Clear();

            // Selects futures rows whose expiry plus 86399 is not below the server time stamp
            // constant, ordered by expiry. The weekly counter below relies on this ascending order
            // to compare consecutive rows.
            strSQLQuery = "select * from NSEFAOScripMaster where (nExpryDate + 86399) >= " + TickerPlant_Common.CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP + "order by nExpryDate";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
            // When there is no reader, nothing is registered and the method still returns 0.
            if (m_objDataReader != null)
            {
                #region Variable Declaration
                Int32 nExpirydate;
                // The counter and the two remembered strings live outside the row loop, which is
                // how each row is compared with the rows before it.
                Int32 ncounter = 0;
                string strMonthtest = "";
                string strWeekyear = "";
                #endregion
                while (m_objDataReader.Read())
                {
                    // nFlag starts at 1 for every row, and CheckForExpiry may change it through
                    // the ref argument; only rows where it stays 1 are registered.
                    short nFlag = 1;
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    TickerPlant_Common.CCommonFunctions.CheckForExpiry((Int32)Constants.SegmentID.NSEFO, nExpirydate, ref nFlag);

                    if (nFlag == 1)
                    {
                        // FTCode and strike are read only for rows that passed the expiry check;
                        // they feed the key and the option names.
                        nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        TickerPlant_Common.CCommonFunctions.ConvertToDateTime(nExpirydate, ((int)TickerPlant_Common.Constants.SegmentID.NSEFO).ToString());
                        // strContractYear takes a day-and-month form of the expiry. Comparing it
                        // between rows is how a new weekly expiry within a month is detected.
                        strContractYear = TickerPlant_Common.CCommonFunctions.ConvertExpiryToDayAndMonth(nExpirydate, ((Int32)Constants.SegmentID.NSEFO).ToString());

                        // The month form of the expiry groups rows of the same month and appears
                        // in the option and "#" names.
                        strOptionStrkPriceExpryDT = TickerPlant_Common.CCommonFunctions.ConvertExpiryToMonth(nExpirydate, ((Int32)Constants.SegmentID.NSEFO).ToString());
                        // Column values are trimmed, so the padding of fixed-width text columns
                        // does not reach the switch cases or the names.
                        strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        strOptiontype = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                        strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();

                        // Only the two symbols named here get weekly labels; every other symbol
                        // uses the plain month string.
                        if(strSymbol.Equals("BANKNIFTY") || strSymbol.Equals("NIFTY"))
                        {
                            // The first qualifying row starts at week 1 and remembers its month
                            // and date.
                            if (ncounter == 0)
                            {
                                ncounter++;
                                strWeekyear = strContractYear;
                                strMonthtest = strOptionStrkPriceExpryDT;
                            }
                            else if (!strMonthtest.Equals(strOptionStrkPriceExpryDT))
                            {
                                // A different month restarts the numbering at week 1.
                                ncounter = 1;
                                strWeekyear = strContractYear;
                                strMonthtest = strOptionStrkPriceExpryDT;
                            }
                            else if (strMonthtest.Equals(strOptionStrkPriceExpryDT) && !strWeekyear.Equals(strContractYear) && ncounter != 0)
                            {
                                // Same month but a different day-and-month is the next weekly
                                // expiry, so the counter advances. A row with the same month and
                                // the same date matches none of the three branches and keeps the
                                // current week number.
                                ncounter++;
                                strWeekyear = strContractYear;
                                strMonthtest = strOptionStrkPriceExpryDT;
                            }

                            // Trace over ascending rows: date d1 of month M gives "W1 M", a second
                            // row on d1 stays "W1 M", d2 in M gives "W2 M", and the first date of
                            // month N gives "W1 N". One counter serves both symbols, so their
                            // rows, interleaved in expiry order, advance it together.
                            strTWSInstrument = "W" + ncounter + " " + strOptionStrkPriceExpryDT;
                            // strContractYear is overwritten with the week label, so the "#" names
                            // below use the label instead of the date.
                            strContractYear = strTWSInstrument;
                        }
                        else
                        {
                            // Other symbols carry the month string into the "#" names.
                            strContractYear = strOptionStrkPriceExpryDT;
                        }
                        
                        // The key is built from the trimmed instrument and option type columns
                        // converted to ASCII bytes; CreateKey then strips any trailing nulls.
                        if (-1 == CreateKey((Int32)Constants.SegmentID.NSEFO, (Int32)Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK, nFTCode, System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), nExpirydate, nStrikePrice, System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref strKey))
                        {
                            // This branch would log and stop the pass, leaving the remaining rows
                            // unregistered.
                            TickerPlant_Common.CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 10);
                            return -1;
                        }

                        // Nodes are registered only when the row has a symbol and the common
                        // symbol tree exists; otherwise the row is read and skipped.
                        if (strSymbol != "" && null != TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity)
                        {
                            switch (strInstrumentName)
                            {
                                case "FUTIDX":
                                case "FUTSTK":
                                    // Each futures row registers three names per symbol, "SYM
                                    // NEAR.NSE", "SYM NEXT.NSE" and "SYM FAR.NSE". Each value is
                                    // the row key, "@@1" and a TWSCSVFileFields code after a
                                    // colon. Every expiry of the symbol calls AddOrUpdateNode with
                                    // the same three names, so what ends up stored depends on how
                                    // that method treats an existing name.
                                    strTWSInstrument = strSymbol + " NEAR.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1 + ":" + Convert.ToInt16(Constants.TWSCSVFileFields.NEAR));
                                    strTWSInstrument = strSymbol + " NEXT.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1 + ":" + Convert.ToInt16(Constants.TWSCSVFileFields.NEXT));
                                    strTWSInstrument = strSymbol + " FAR.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1 + ":" + Convert.ToInt16(Constants.TWSCSVFileFields.FAR));
                                    // Appends this expiry to the symbol's list for
                                    // GetNSEFAOExpiryPositionForMktEye. Only futures rows reach
                                    // this call, and only in this pass.
                                    AddUpdateExpiryHashForMktEye(strSymbol, nExpirydate);
                                    break;

                                case "OPTIDX":
                                case "OPTSTK":
                                    switch (strOptiontype)
                                    {
                                        // CA and CE both take the call prefix, PA and PE both take
                                        // the put prefix; any other option type adds no strike
                                        // name.
                                        case "CA":
                                        case "CE":
                                            // The strike is divided by 100 and rounded to two
                                            // places, so 1550000 gives 15500 and 1234550 gives
                                            // 12345.5, because double ToString drops trailing
                                            // zeros and uses the current culture's format.
                                            strTWSInstrument = "C." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + System.Math.Round(((Double)nStrikePrice / 100.0),2).ToString() + ".NSE";
                                            TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            // The put name mirrors the call name, with "P." in
                                            // place of "C.", and gets the same value form.
                                            strTWSInstrument = "P." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + System.Math.Round(((Double)nStrikePrice / 100.0),2).ToString() + ".NSE";
                                            TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }

                            // A second switch adds "#" names with both call and put prefixes for
                            // every stock or index row, whatever its option type.
                            switch (strInstrumentName)
                            {
                                case "FUTSTK":
                                case "OPTSTK":
                                    // Stock instruments put 1 after "@@" in the value. Both
                                    // prefixes are registered even for a futures row.
                                    strTWSInstrument = "C." + strSymbol + " " + strContractYear + "#.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                    strTWSInstrument = "P." + strSymbol + " " + strContractYear + "#.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                    break;

                                case "FUTIDX":
                                case "OPTIDX":
                                    strTWSInstrument = "C." + strSymbol + " " + strContractYear + "#.NSE";
                                    // Index instruments put 2 after "@@" where stock instruments
                                    // put 1; otherwise the names are built the same way.
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 2);
                                    strTWSInstrument = "P." + strSymbol + " " + strContractYear + "#.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 2);
                                    break;
                            }
						}
					}
                }
                 // The reader is closed only after the loop completes normally.
                 m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 after the pass, and also when the query gave no reader.
            return 0;
        }

        /// <summary>
        /// Appends an expiry to the symbol's list, creating the list on first use. Duplicates are
        /// kept. The start-up query runs in expiry order, so the list arrives ascending, but the
        /// position lookup sorts it again before searching.
        /// </summary>
        private void AddUpdateExpiryHashForMktEye(string f_strSymbol, int f_nExpiryDate)
        {
            ArrayList objExpiryArraylist;
            if (!m_objNSEFAOMktEyeExpirtHashTable.Contains(f_strSymbol))
            {
                objExpiryArraylist = new ArrayList();
                objExpiryArraylist.Add(f_nExpiryDate);
                m_objNSEFAOMktEyeExpirtHashTable.Add(f_strSymbol, objExpiryArraylist);
            }
            else
            {
                // ArrayList is a reference type, so adding to the fetched list updates the stored
                // entry without writing it back to the table.
                ArrayList objExpiryArraylistFromHash = (ArrayList)m_objNSEFAOMktEyeExpirtHashTable[f_strSymbol];
                objExpiryArraylistFromHash.Add(f_nExpiryDate);
            }
        }

        //This function reads all the records from the Master files while server start up and updates the Database.
        public Int16 InitialiseNSEOptionsScripMasterFileInfo(string f_strFileName)
        {
            string strSQLQuery = "";
            // As in the futures pass, only the file's existence is checked; the data comes from
            // NSEOptionsScripMaster.
            if (-1 == TickerPlant_Common.CCommonFunctions.CheckFileExists(f_strFileName))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch() Failed.", 10);
                // A missing file stops the pass before any query runs.
                return -1;
            }

            #region Variable declaration
            string strSymbol = "";
            string strTWSInstrument = "";
            string strOptiontype = "";
            string strOptionStrkPriceExpryDT = "";
            string strInstrumentName = "";
            string strContractYear = "";
            int nStrikePrice = 0;
            int nFTCode = 0;
            string strKey = "";
            // The weekly counter and the remembered month and date live at method level here and
            // carry across all rows of the loop.
            Int32 ncounter = 0;
            string strMonthtest = "";
            string strWeekyear = "";
            #endregion

            // Uses the same expiry window and ascending order as the futures pass, but over the
            // options table.
            strSQLQuery = "select * from NSEOptionsScripMaster where (nExpryDate + 86399) >= " + TickerPlant_Common.CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP + "order by nExpryDate";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
            if (m_objDataReader != null)
            {
                #region Variable Declaration
                Int32 nExpirydate;
                #endregion
                while (m_objDataReader.Read())
                {
                    // The flag is reset for each row before CheckForExpiry can change it.
                    short nFlag = 1;
                    
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    TickerPlant_Common.CCommonFunctions.CheckForExpiry((Int32)Constants.SegmentID.NSEFO, nExpirydate, ref nFlag);
                    
                    // Only rows that CheckForExpiry leaves at 1 are registered.
                    if (nFlag == 1)
                    {
                        nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        TickerPlant_Common.CCommonFunctions.ConvertToDateTime(nExpirydate, ((int)TickerPlant_Common.Constants.SegmentID.NSEFO).ToString());
                        // The month string names the option and "#" entries; the day-and-month
                        // string drives the week counter.
                        strOptionStrkPriceExpryDT = TickerPlant_Common.CCommonFunctions.ConvertExpiryToMonth(nExpirydate, ((Int32)Constants.SegmentID.NSEFO).ToString());
                        strContractYear = TickerPlant_Common.CCommonFunctions.ConvertExpiryToDayAndMonth(nExpirydate, ((Int32)Constants.SegmentID.NSEFO).ToString());
                        strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        strOptiontype = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                        strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();

                        // The weekly labelling follows the same trace as in the futures pass.
                        if (strSymbol.Equals("BANKNIFTY") || strSymbol.Equals("NIFTY"))
                        {
                            if (ncounter == 0)
                            {
                                ncounter++;
                                strWeekyear = strContractYear;
                                strMonthtest = strOptionStrkPriceExpryDT;
                            }
                            else if (!strMonthtest.Equals(strOptionStrkPriceExpryDT))
                            {
                                ncounter = 1;
                                strWeekyear = strContractYear;
                                strMonthtest = strOptionStrkPriceExpryDT;
                            }
                            else if (strMonthtest.Equals(strOptionStrkPriceExpryDT) && !strWeekyear.Equals(strContractYear) && ncounter != 0)
                            {
                                ncounter++;
                                strWeekyear = strContractYear;
                                strMonthtest = strOptionStrkPriceExpryDT;
                            }
                            // The label is stored in strContractYear, but the "#" names in this
                            // pass use the month string instead.
                            strTWSInstrument = "W" + ncounter + " " + strOptionStrkPriceExpryDT;
                            strContractYear = strTWSInstrument;
                        }
                        else
                        {
                            strContractYear = strOptionStrkPriceExpryDT;
                        }

                        // The key form is identical to the futures pass, so names from both passes
                        // point at keys of one format.
                        if (-1 == CreateKey((Int32)Constants.SegmentID.NSEFO, (Int32)Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK, nFTCode, System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), nExpirydate, nStrikePrice, System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref strKey))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog("NSEScripInfo.cs", " InitializeNSEFAOScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 10);
                            return -1;
                        }

                        // As before, nothing is registered without a symbol or without the common
                        // symbol tree.
                        if (strSymbol != "" && null != TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity)
                        {
                            switch (strInstrumentName)
                            {
                                // Futures instruments found in this table also get NEAR/NEXT/FAR
                                // names, but this pass does not feed the market-eye expiry lists.
                                case "FUTIDX":
                                case "FUTSTK":
                                    strTWSInstrument = strSymbol + " NEAR.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1 + ":" + Convert.ToInt16(Constants.TWSCSVFileFields.NEAR));
                                    strTWSInstrument = strSymbol + " NEXT.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1 + ":" + Convert.ToInt16(Constants.TWSCSVFileFields.NEXT));
                                    strTWSInstrument = strSymbol + " FAR.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1 + ":" + Convert.ToInt16(Constants.TWSCSVFileFields.FAR));
                                    break;

                                case "OPTIDX":
                                case "OPTSTK":
                                    switch (strOptiontype)
                                    {
                                        case "CA":
                                        case "CE":
                                            // Same strike scaling as the futures pass; 1550000
                                            // appears as 15500.
                                            strTWSInstrument = "C." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + System.Math.Round(((Double)nStrikePrice / 100.0),2).ToString() + ".NSE";
                                            TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                            break;

                                        case "PA":
                                        case "PE":
                                            strTWSInstrument = "P." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + System.Math.Round(((Double)nStrikePrice / 100.0),2).ToString() + ".NSE";
                                            TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                            break;
                                    }
                                    break;
                            }

                            // Unlike the futures pass, these "#" names use the month string
                            // followed by a space before "#", in the form "C.SYM MONTH #.NSE", not
                            // the week label.
                            switch (strInstrumentName)
                            {
                                case "FUTSTK":
                                case "OPTSTK":
                                    strTWSInstrument = "C." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + "#.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                    strTWSInstrument = "P." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + "#.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 1);
                                    break;

                                case "FUTIDX":
                                case "OPTIDX":
                                    strTWSInstrument = "C." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + "#.NSE";
                                    // Index rows carry 2 after "@@", stock rows 1.
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 2);
                                    strTWSInstrument = "P." + strSymbol + " " + strOptionStrkPriceExpryDT + " " + "#.NSE";
                                    TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strTWSInstrument, strKey + "@@" + 2);
                                    break;
                            }
                        }
                    }
                }
                // The reader is released after all rows have been registered.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any row was registered.
            return 0;
        }

        //This function adds the NSEFAO scrips of the given FTCode, grouped by symbol and sorted by expiry, to the link list.
        public Int16 GetNSEFAOIDXScrip(Int32 f_nFTCode, TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref TickerPlant_Common.CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            string strSQLQuery = "";
            // Each entry of the hashtable built below maps a trimmed symbol to a SortedList keyed
            // by expiry, so a group's contracts come out in ascending expiry order.
            SortedList<Int32,CTickerPlantNSEFAOScripInfo> objSortedListNSEFAOScripInfo = new SortedList<Int32,CTickerPlantNSEFAOScripInfo>();
            Hashtable objHashtableNSEFAOScripInfo = new Hashtable();
            string strSymbolKey = "";

            // Reads only the futures table, filtered by FTCode; the portfolio argument does not
            // enter the query.
            strSQLQuery = "select * from NSEFAOScripMaster  where nFTCode = " + f_nFTCode + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);
            CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo;

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row keeps the grouped entries distinct.
                    objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();

                    // The header fields are constants for this segment and instrument family, not
                    // values read from the row.
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                    // nNorMktAlw is read as Int32 and narrowed to Int16 by an explicit cast.
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    // ASCII encoding turns any non-ASCII character into '?'. The copy length is
                    // the trimmed text length, so the fixed-size field must be at least that long
                    // or BlockCopy throws. Bytes beyond the text keep the new object's initial
                    // contents.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    
                    // The group key is the symbol with trailing nulls removed and quotes handled,
                    // taken from the bytes just copied.
                    strSymbolKey = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                    if (objHashtableNSEFAOScripInfo.Contains(strSymbolKey))
                    {
                        objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                        objSortedListNSEFAOScripInfo = (SortedList<Int32, CTickerPlantNSEFAOScripInfo>)objHashtableNSEFAOScripInfo[strSymbolKey];
                        // Adding to the fetched SortedList updates the stored group in place. A
                        // second row with the same symbol and expiry makes SortedList.Add throw
                        // ArgumentException, which this method does not catch.
                        objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                        objHashtableNSEFAOScripInfo[strSymbolKey] = objSortedListNSEFAOScripInfo;
                    }
                    else
                    {
                        objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                        // The first row of a symbol starts its group with one contract.
                        objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                        objHashtableNSEFAOScripInfo[strSymbolKey] = objSortedListNSEFAOScripInfo;
                    }
                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Hashtable enumeration order is unspecified, so which group comes first is not fixed.
            IDictionaryEnumerator id = objHashtableNSEFAOScripInfo.GetEnumerator();
            while (id.MoveNext())
            {
                // The return inside the loop adds only the first group the enumerator yields, as
                // one node holding the whole SortedList, and reports success.
                f_objLinkListNSEFAOScripMaster.AddNode(id.Value);
                return 0;
            }
            // -1 means no row was read (or there was no reader), so there was no group to add.
            return -1;            
        }

        //This function returns one instance of CTickerPlantNSEFAOScripInfo when a valid Token value is passed as parameter.
        public Int16 GetNSEFAOScrip(Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, ref CTickerPlantNSEFAOScripInfo f_objTickerPlantNSEFAOScripInfo)
        {
            string strSQLQuery = "";
            // nFound becomes 1 on a cache hit or after at least one row is read, and it alone
            // decides the return code.
            Int16 nFound = 0;
            string strNSEFAOScripKey = "";

            // The key includes segment, instrument type and all five requested values, wildcards
            // included, so an empty option type or zero strike produces its own cache entry.
            if (-1 == CreateKey((Int32)Constants.SegmentID.NSEFO, (Int32)Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strNSEFAOScripKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEFAOScrip()", " CreateKey() Failed.", 10);
                return -1;
            }
            // On a cache hit the caller's ref receives the cached instance, replacing the object
            // it passed in, and no query runs.
            if (m_objNSEFAOScripInfoHashtable.Contains(strNSEFAOScripKey))
            {
                nFound = 1;
                f_objTickerPlantNSEFAOScripInfo = (CTickerPlantNSEFAOScripInfo)m_objNSEFAOScripInfoHashtable[strNSEFAOScripKey];
            }
            else
            {
                #region OptionsType check
                // The table follows the instrument. For any other instrument the table name stays
                // empty and the query has no table to read.
                string strInstrumentName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
                string strTableName = "";
                if (strInstrumentName == "FUTIDX" || strInstrumentName == "FUTSTK")
                {
                    strTableName = "NSEFAOScripMaster";
                }
                else if (strInstrumentName == "OPTIDX" || strInstrumentName == "OPTSTK")
                {
                    strTableName = "NSEOptionsScripMaster";
                }
                #endregion
                // The option type is cleaned of trailing nulls and quotes before it becomes a LIKE
                // pattern.
                string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
                int nExpirydate = f_nExpiryDate;

			    // An empty option type or a zero strike price matches any value
                strSQLQuery = "select * from  " + strTableName + "  where nFTCode =" + f_nFTCode + "    AND sInstName like '" + strInstrumentName + "' and (sOptType like '" + strOptionType + "' or '' = '" + strOptionType + "') and nExpryDate = " + nExpirydate +"and (nStrkPrice =" + f_nStrikePrice + " or 0 = " + f_nStrikePrice + ")";
				
				// The query runs outside the try, so an exception from the data layer reaches the
				// caller; only reading and copying are guarded.
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

                try
                {
                    if (m_objDataReader != null)
                    {
                        // Rows are copied into the caller's object. With several matches, such as
                        // an empty option type or a zero strike, each row overwrites the numeric
                        // fields and the last row read decides them.
                        while (m_objDataReader.Read())
                        {
                            // A non-null object must be passed in on a cache miss, since the
                            // fields are assigned directly on it.
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                            // The text fields are copied with the same BlockCopy length rule as
                            // elsewhere: the destination must hold the trimmed text.
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                            nFound = 1;
							
                            // The cache stores the caller's object itself under the requested key,
                            // so later hits return that same instance with whatever the caller has
                            // since changed in it.
                            if (!m_objNSEFAOScripInfoHashtable.Contains(strNSEFAOScripKey))
                            {
                                m_objNSEFAOScripInfoHashtable.Add(strNSEFAOScripKey, f_objTickerPlantNSEFAOScripInfo);
                            }
                        }
                        // Any exception while reading is swallowed by the empty catch that
                        // follows, so nFound reflects only the rows read before it.
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Returns 0 when the scrip came from the cache or at least one row was read, and -1
            // otherwise.
            if (nFound == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        //Create key from given data
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            // Short key form: segment s, type t and FTCode 35001 give "s|t|35001". This overload
            // always returns 0.
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        //This function returns the symbol of the requested FTCode.
        public Int16 GetNSEFAOSymbol(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCodeRequested, ref string f_strSymbol)
        {
            string strSQLQuery = "";

            #region Query string Creation

            // Only the futures table is searched, and only by FTCode; the segment and instrument
            // type arguments do not enter the query.
            strSQLQuery = "select * from NSEFAOScripMaster where nFTCode = " + f_nFTCodeRequested;
            
            #endregion

			    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

                if (m_objDataReader != null)
                {
                    // With several rows the last one read supplies the symbol; with none,
                    // f_strSymbol keeps the value the caller passed.
                    while (m_objDataReader.Read())
                    {
                        f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            // Returns 0 whether or not a symbol was found.
            return 0;
        }

        /// <summary>
        /// Returns the zero-based rank of an expiry among the symbol's recorded futures expiries;
        /// for example, the list 300, 100, 200 sorts to 100, 200, 300, and expiry 200 gives 1. It
        /// returns -1 when the symbol has no list (the Hashtable indexer yields null for a missing
        /// key) or when the expiry is absent, which ArrayList.IndexOf reports as -1. It depends on
        /// the futures start-up pass having filled the table.
        /// </summary>
        public Int32 GetNSEFAOExpiryPositionForMktEye(string f_strSymbol, Int32 f_nExpirydate)
        {
            ArrayList objExpiryArraylistFromHash = (ArrayList)m_objNSEFAOMktEyeExpirtHashTable[f_strSymbol];
            if (objExpiryArraylistFromHash == null)
                return -1;
            // The stored list is sorted in place on every call. With duplicate expiries, IndexOf
            // returns the first occurrence.
            objExpiryArraylistFromHash.Sort();
            return objExpiryArraylistFromHash.IndexOf(f_nExpirydate);
        }

        //For getting all contractwise data.
        public Int16 GetNSEFAOScrip(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objNSEFAOScripMasterLinkList)
        {
            // Results go into a fresh list, and the caller's ref is replaced only when the chosen
            // helper reports success.
            TickerPlant_Common.CLINKLIST objFilteredLinkList = new TickerPlant_Common.CLINKLIST();
            // A negative contract type selects the flat list of every matching row; zero or more
            // selects per-symbol groups sorted by expiry.
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == GetNSEFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo, objFilteredLinkList))
                {
                    return -1;
                }
            }
            else
            {
                if (-1 == GetNSEFAOAllContractInfoLinkList(f_objTickerPlantPortFolioInfo, objFilteredLinkList))
                {
                    return -1;
                }
            }
            // The caller's previous list is dropped, not merged, when this assignment runs.
            f_objNSEFAOScripMasterLinkList = objFilteredLinkList;
            return 0;
        }

        //This function returns instance of the CTickerPlantNSEFAOScripInfo class.
        public Int16 GetNSEFAOIndexRecordLinkList(ArrayList f_objFTCodeArraylist, Byte[] f_btInstrument, Byte[] f_btOptionType, Int32 f_nExpiryDate, string f_strUserCodeSymbol, ref TickerPlant_Common.CLINKLIST f_objNSEFAOIndexScripDetailList)
        {
            string strSQLQuery = "";

            string strUserCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strUserCodeSymbol);
            //QueryQoute added for handling single quote symbols.

            #region OptionsType check
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
            // The table follows the instrument; for any other instrument the name stays empty.
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            int nExpirydate = f_nExpiryDate;

            // One query runs per FTCode. Entries are converted with Convert.ToInt32, so boxed
            // integers or numeric strings both work, and anything else throws.
            for (int nCounter = 0; nCounter < f_objFTCodeArraylist.Count; nCounter++)
            {
                Int32 nFTCode = Convert.ToInt32(f_objFTCodeArraylist[nCounter]);
                // With a non-empty option type the query uses it as a LIKE pattern. When it is
                // empty, the second form adds "'' like ''", which is true, so every option type
                // matches.
                if (strOptionType != "")
                {
                    #region Query string Creation

                    // The symbol is a prefix match through "%"; an empty user code makes "'' like
                    // ''" true, so any symbol passes. The expiry must match exactly in both forms.
                    strSQLQuery = "select * from  " + strTableName + "  where nFTCode = " + nFTCode + " and ( sSymbol like '" + strUserCode + "%' or '' like '" + strUserCode + "') AND sInstName like '" + strInstrument;
                    strSQLQuery += "' and sOptType like '" + strOptionType + "' and nExpryDate =" + nExpirydate;


                    #endregion
                }
                else
                {
                    #region Query string Creation

                    strSQLQuery = "select * from  " + strTableName + "  where nFTCode = " + nFTCode + " and ( sSymbol like '" + strUserCode + "%' or '' like '" + strUserCode + "') AND sInstName like '" + strInstrument;
                    strSQLQuery += "' and (sOptType like '" + strOptionType + "' or '' like '" + strOptionType + "') and nExpryDate = " + nExpirydate;

                    #endregion
                }

                // Each FTCode's reader replaces the previous one in the shared field after that
                // one has been closed.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

                if (m_objDataReader != null)
                {
                    // Each matching row becomes its own node, appended in the order rows arrive;
                    // nothing is grouped or sorted here.
                    while (m_objDataReader.Read())
                    {
                        CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                        //Adding only if scrip is found...
                        f_objNSEFAOIndexScripDetailList.AddNode(objTickerPlantNSEFAOScripInfo);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // Returns 0 even when no FTCode produced a row; the caller sees that only as an
            // unchanged list.
            return 0;
        }

        //This function returns instance of the CTickerPlantNSEFAOScripInfo class.
        //This function returns one instance of CTickerPlantNSEFAOScripInfo when a valid Token value is passed as parameter.
        public Int16 GetNSEFAOIndexRecordLinkList(ArrayList f_objFTCodeArraylist, Byte[] f_btInstrument, Byte[] f_btOptionType, string f_strUserCodeSymbol, ref TickerPlant_Common.CLINKLIST f_objNSEFAOIndexScripDetailList)
        {
            string strSQLQuery = "";
            // Rows of all FTCodes are grouped here by symbol, each group a SortedList keyed by
            // expiry.
            SortedList<Int32, CTickerPlantNSEFAOScripInfo> objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
            Hashtable objHashtableNSEFAOScripInfo = new Hashtable();
            string strSymbolKey = "";


            // The user code is cleaned so it can sit inside the quoted LIKE pattern; an empty code
            // matches every symbol.
            string strUserCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strUserCodeSymbol);

            #region OptionsType check
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            // As above, an empty option type turns its condition into a wildcard.
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo;
            Int32 nFTCode;
            // All FTCodes feed the same groups, so rows of different FTCodes that share a symbol
            // land in one group.
            for (Int32 nCounter = 0; nCounter < f_objFTCodeArraylist.Count; nCounter++)
            {
                nFTCode = Convert.ToInt32(f_objFTCodeArraylist[nCounter]);

                // There is no expiry condition here: every expiry of each FTCode is read, with
                // symbol prefix and option type matched or wildcarded as in the other overload.
                strSQLQuery = "select * from  " + strTableName + "  where nFTCode = " + nFTCode + " and ( sSymbol like '" + strUserCode + "%' or '' like '" + strUserCode + "') AND sInstName like '" + strInstrument;
                strSQLQuery += "' and (sOptType like '" + strOptionType + "' or '' like '" + strOptionType + "')";


                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {

                        objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();

                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                        // The group key is the cleaned symbol from the copied bytes.
                        strSymbolKey = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                        if (objHashtableNSEFAOScripInfo.Contains(strSymbolKey))
                        {
                            objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                            objSortedListNSEFAOScripInfo = (SortedList<Int32, CTickerPlantNSEFAOScripInfo>)objHashtableNSEFAOScripInfo[strSymbolKey];
                            // Two rows of one symbol with the same expiry, such as two strikes of
                            // one option expiry, make SortedList.Add throw ArgumentException,
                            // which this method does not catch.
                            objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                            objHashtableNSEFAOScripInfo[strSymbolKey] = objSortedListNSEFAOScripInfo;
                        }
                        else
                        {
                            objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                            objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                            objHashtableNSEFAOScripInfo[strSymbolKey] = objSortedListNSEFAOScripInfo;
                        }

                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // Unlike GetNSEFAOIDXScrip, every group is appended, one node per symbol, in the
            // hashtable's unspecified order.
            IDictionaryEnumerator id = objHashtableNSEFAOScripInfo.GetEnumerator();
            while (id.MoveNext())
            {
                f_objNSEFAOIndexScripDetailList.AddNode(id.Value);
            }

            // Returns 0 even when nothing matched.
            return 0;
        }

        public Int16 GetNSEFAOAllInfoLinkList(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objFilteredLinkList)
        {
            string strSQLQuery = "";

            //QueryQoute added for handling single quote symbols.
            string strUserCodeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The instrument from the portfolio picks the table and also becomes the instrument
            // LIKE pattern.
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strTableName = "";

            #region OptionsType check

            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            // An empty option type from the portfolio matches every option type.
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An expiry of 0 in the portfolio matches every expiry through the "0 = 0" term.
            Int32 nExpirydate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            #region Query string Creation

            // The symbol is a prefix match, so "NIFTY" also matches every symbol that starts with
            // those letters.
            strSQLQuery = "select * from " + strTableName + " where sSymbol like '" + strUserCodeSymbol;
            strSQLQuery += "%'   AND sInstName like '" + strInstrument + "' and (sOptType like '" + strOptionType + "' or '' like '" + strOptionType + "') and (nExpryDate =" + nExpirydate + " or 0 = " + nExpirydate + ")";

            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                // Rows are appended one node each, ungrouped, in database order.
                while (m_objDataReader.Read())
                {
                    CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objFilteredLinkList.AddNode(objTickerPlantNSEFAOScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Always 0, so GetNSEFAOScrip's -1 branch for this helper is never taken.
            return 0;
        }

        public Int16 GetNSEFAOAllContractInfoLinkList(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objFilteredLinkList)
        {
            string strSQLQuery = "";
            // Groups map symbol to a SortedList keyed by expiry, as in the other grouping methods.
            SortedList<Int32,CTickerPlantNSEFAOScripInfo> objSortedListNSEFAOScripInfo = new SortedList<Int32,CTickerPlantNSEFAOScripInfo>();
            Hashtable objHashtableNSEFAOScripInfo = new Hashtable();
            string strSymbolKey = "";

            //QueryQoute added for handling single quote symbols.
            string strUserCodeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The instrument selects the table and is matched with LIKE.
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strTableName = "";

            #region OptionsType check

            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }

            #endregion

            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo;
            // When the static flag on CNSEScrip equals 1, the symbol must match whole (LIKE with
            // no wildcard); otherwise it is a prefix match. The flag's value at call time
            // therefore decides the query.
            if (CNSEScrip.m_nFlag == 1)
            {
                #region Query string Creation

                strSQLQuery = "select * from " + strTableName + " where sSymbol like '" + strUserCodeSymbol;
                // Neither form filters on expiry, so every expiry of the matching symbols is read.
                strSQLQuery += "'   AND sInstName like '" + strInstrument + "' and (sOptType like '" + strOptionType + "' or '' like '" + strOptionType + "')";

                #endregion
            }
            else
            {
                #region Query string Creation

                strSQLQuery = "select * from " + strTableName + " where sSymbol like '" + strUserCodeSymbol;
                strSQLQuery += "%'   AND sInstName like '" + strInstrument + "' and (sOptType like '" + strOptionType + "' or '' like '" + strOptionType + "')";

                #endregion
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    strSymbolKey = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                    if (objHashtableNSEFAOScripInfo.Contains(strSymbolKey))
                    {
                        objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                        objSortedListNSEFAOScripInfo = (SortedList<Int32, CTickerPlantNSEFAOScripInfo>)objHashtableNSEFAOScripInfo[strSymbolKey];
                        // A repeated expiry within one symbol's group makes SortedList.Add throw
                        // ArgumentException, uncaught here, for instance when an options table
                        // holds several strikes per expiry.
                        objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                        objHashtableNSEFAOScripInfo[strSymbolKey] = objSortedListNSEFAOScripInfo;
                    }
                    else
                    {
                        objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                        objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                        objHashtableNSEFAOScripInfo[strSymbolKey] = objSortedListNSEFAOScripInfo;
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            IDictionaryEnumerator id = objHashtableNSEFAOScripInfo.GetEnumerator();
            while (id.MoveNext())
            {
                // Each node holds a whole SortedList for one symbol, not a single scrip.
                f_objFilteredLinkList.AddNode(id.Value);
            }
            // Always 0, so GetNSEFAOScrip replaces the caller's list after this helper.
            return 0;
        }

        //This function returns the expiry dates for the symbol of the portfolio's instrument and option type.
        public Int16 GetExpiryDates(
                                    TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                    string f_strSymbol,
                                    ref ArrayList f_ArrayListExpiryDate
                                    )
        {
            string strSQLQuery = "";

            //QueryQoute added for handling single quote symbols.
            string strUserCodeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // Only the instrument and option type come from the portfolio; the symbol comes from
            // f_strSymbol.
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strTableName = "";

            #region OptionsType check

            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            Int32 nExpirydate;

            // The symbol is a prefix match over the table of the portfolio's instrument, with an
            // empty option type acting as a wildcard.
            strSQLQuery = "select * from " + strTableName + " where sSymbol like '" + strUserCodeSymbol;
            strSQLQuery += "%'   AND sInstName like '" + strInstrument + "' and (sOptType like '" + strOptionType + "' or '' like '" + strOptionType + "')";
            
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    // Distinct expiries are appended to whatever the caller's list already holds.
                    // Contains compares boxed integers by value. The order follows the database
                    // rows, with no sort.
                    if (!f_ArrayListExpiryDate.Contains(nExpirydate))
                    {
                        f_ArrayListExpiryDate.Add(nExpirydate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any expiry was added.
            return 0;
        }

        //This function returns the distinct symbols of the given instrument.
        public Int16 GetNSEFAOSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            string strSQLQuery = "";
            #region OptionsType check
            // The instrument picks the table and is matched with LIKE.
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            string strSymbol = "";

            #region Query string Creation

            // DISTINCT in the query and the Contains check both remove repeats, and the check also
            // skips symbols the caller's list already held.
            strSQLQuery = "select distinct(sSymbol) as symbol from " + strTableName + " where sInstName like '" + strInstrument + "'";

            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Symbols are trimmed after reading, so database values that differ only in
                    // trailing spaces collapse into one entry.
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim();

                    if (!f_strSymbolArrayList.Contains(strSymbol))
                        f_strSymbolArrayList.Add(strSymbol);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when the instrument matched nothing.
            return 0;
        }

        //This function returns the symbols of the given instrument keyed by FTCode.
        public Int16 GetNSEFAOSymbolforOptionChain(string f_strInstrument, ref Hashtable f_strSymbolHashtable)
        {
            string strSQLQuery = "";
            #region OptionsType check
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            string strSymbol = "";
            string strFTCode = "";

            #region Query string Creation

            // DISTINCT applies to the symbol and FTCode pair, so the query returns one row per
            // pair, ordered by symbol.
            strSQLQuery = "select distinct(sSymbol) as symbol,nftcode as FTCode  from " + strTableName + " where sInstName like '" + strInstrument + "'";
            strSQLQuery += "ORDER BY sSymbol asc";
            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim();
                    strFTCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("FTCode")).ToString().Trim();

                    // The table is keyed by FTCode as a string. The first symbol seen for an
                    // FTCode is kept, and later ones are ignored, as are FTCodes the caller's
                    // table already held.
                    if (!f_strSymbolHashtable.Contains(strFTCode))
                        f_strSymbolHashtable.Add(strFTCode, strSymbol);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 whatever was added.
            return 0;
        }

        //Returns the futures records of the symbol, grouped by symbol and sorted by expiry.
        public Int16 GetContractTypeRecordsWithSymbol(Int32 f_nInstrumentType,
                                                        string f_strInstrument,
                                                        string f_strSymbol,
                                                        Boolean f_bExactmatch,
                                                        ref TickerPlant_Common.CLINKLIST f_objLinkListNSEFAOScripMaster
                                                     )
        {
            string strSQLQuery = "";

            // The instrument chooses the table and, further down, whether rows are grouped at all.
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            
            // The symbol is cleaned of trailing nulls and quotes for the LIKE literal.
            string strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            SortedList<Int32, CTickerPlantNSEFAOScripInfo> objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
            Hashtable objHashtableNSEFAOScripInfo = new Hashtable();
            string strKey = "";
            // The symbol is matched without a wildcard, so only the whole symbol matches; the
            // instrument-type and exact-match arguments do not change the query.
            strSQLQuery = "select * from  " + strTableName + "  where sSymbol like '" + strSymbol + "'   AND sInstName like '" + strInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            // Exceptions while reading are swallowed by the empty catch below, and the groups
            // built up to that point are still appended.
            try
            {
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo;
                        objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();

                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                        if (objTickerPlantNSEFAOScripInfo != null)
                        {
                            // Groups are keyed by the symbol with trailing nulls removed.
                            strKey = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName);

                            // Only futures instruments are grouped. For option instruments the
                            // rows are read but nothing is added, so the caller's list stays
                            // unchanged.
                            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
                            {
                                if (objHashtableNSEFAOScripInfo.Contains(strKey))
                                {
                                    objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                                    objSortedListNSEFAOScripInfo = (SortedList<Int32, CTickerPlantNSEFAOScripInfo>)objHashtableNSEFAOScripInfo[strKey];
                                    // The ContainsKey guard keeps the first row for each expiry,
                                    // so a repeated expiry is dropped instead of throwing as in
                                    // the other grouping methods.
                                    if (!objSortedListNSEFAOScripInfo.ContainsKey(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate))
                                    {
                                        objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                                    }
                                    objHashtableNSEFAOScripInfo[strKey] = objSortedListNSEFAOScripInfo;
                                }
                                else
                                {
                                    // A symbol's first row creates its group, which is stored
                                    // under the symbol key.
                                    objSortedListNSEFAOScripInfo = new SortedList<Int32, CTickerPlantNSEFAOScripInfo>();
                                    if (!objSortedListNSEFAOScripInfo.ContainsKey(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate))
                                    {
                                        objSortedListNSEFAOScripInfo.Add(objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNSEFAOScripInfo);
                                    }
                                    objHashtableNSEFAOScripInfo[strKey] = objSortedListNSEFAOScripInfo;
                                }
                            }
                        }
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception) { }

            IDictionaryEnumerator id = objHashtableNSEFAOScripInfo.GetEnumerator();
            while (id.MoveNext())
            {
                // One node per symbol group is appended, in the hashtable's unspecified order.
                f_objLinkListNSEFAOScripMaster.AddNode(id.Value);
            }
            
            // Always returns 0, including after a swallowed exception.
            return 0;
        }

        //This function returns the distinct symbols of the futures master.
        public Int16 GetNSEFAOSymbols(ref ArrayList f_strSymbolArrayList)
        {
            string strSQLQuery = "";

            string strSymbol = "";

            #region Query string Creation

            // Covers the futures table only, with no instrument filter, so both futures
            // instruments contribute.
            strSQLQuery = "select distinct(sSymbol) as symbol from NSEFAOScripMaster ";
            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim();

                    // Symbols already in the caller's list are not added again.
                    if (!f_strSymbolArrayList.Contains(strSymbol))
                        f_strSymbolArrayList.Add(strSymbol);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 whether or not the list grew.
            return 0;
        }

        //This function returns the expiry dates for the symbol, instrument and option type.
        public Int16 GetExpiryDates(
                                       string f_strSymbol,
                                       string f_strInstrument,
                                       string f_strOptionType,
                                       Boolean f_bExactmatch,
                                       ref ArrayList f_strArraylistExpiryDates
                                    )
        {
            string strSQLQuery = "";

            string strTableName = "";
            // The symbol is cleaned before being matched whole, without a wildcard.
            string strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            // The cleaned option type is used only when the raw argument is non-empty.
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            Int32 nExpirydate;

            #region Query string Creation
            // The test uses the raw argument. An empty string drops the option-type condition, so
            // the expiries of every option type are gathered.
            if(f_strOptionType != "")
            {
                // Both branches match the symbol exactly; f_bExactmatch does not change that.
                strSQLQuery = "select * from " + strTableName + " where sSymbol like '" + strSymbol + "'   AND sInstName like '" + strInstrument + "' and sOptType like '" + strOptionType;
                strSQLQuery += "'";
            }
            else
            {
                strSQLQuery = "select * from " + strTableName + " where sSymbol like '" + strSymbol + "'   AND sInstName like '" + strInstrument + "'";
            }


            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    // Distinct expiries are appended to the caller's list in database order.
                    if (!f_strArraylistExpiryDates.Contains(nExpirydate))
                    {
                        f_strArraylistExpiryDates.Add(nExpirydate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even when nothing matched.
            return 0;
        }

        //This function returns all expiry dates for the Instrument when a valid FTCode and Instrument is Passed
        public Int16 GetExpiryDates(
                                       Int32 f_nFTCode,
                                       string f_strInstrument,
                                       ref ArrayList f_strArraylistExpiryDates
                                    )
        {
            string strSQLQuery = "";

            string strTableName = "";
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            Int32 nExpirydate;
            string strExpirydate;

            #region Query string Creation
            // Filters by FTCode and instrument, so the result is every expiry listed for that
            // FTCode.
            strSQLQuery = "select * from " + strTableName + " where nFTCode = " + f_nFTCode + " and sInstName like '" + strInstrument + "'";
            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                strExpirydate = "";

                while (m_objDataReader.Read())
                {
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    // The caller's existing entries count as already present, so only new expiries
                    // are appended.
                    if (!f_strArraylistExpiryDates.Contains(nExpirydate))
                    {
                        strExpirydate = strExpirydate + nExpirydate.ToString() + " ";
                        f_strArraylistExpiryDates.Add(nExpirydate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every case.
            return 0;
        }

        //This function returns all expiry dates for the Instrument when a valid Instrument is Passed
        public Int16 GetExpiryDates(
                                       string f_strInstrument,
                                       ref ArrayList f_strArraylistExpiryDates
                                    )
        {
            string strSQLQuery = "";

            string strTableName = "";
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            Int32 nExpirydate;

            #region Query string Creation
            // Every row of the instrument is read, so the list gathers the distinct expiries
            // across all symbols.
            strSQLQuery = "select * from " + strTableName + " where  sInstName like '" + strInstrument + "'";
            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    // Values are added once each, in database order.
                    if (!f_strArraylistExpiryDates.Contains(nExpirydate))
                    {
                        f_strArraylistExpiryDates.Add(nExpirydate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every case.
            return 0;
        }

        //This function returns the distinct FTCodes of the given instrument.
        public Int16 GetNSEFAOFTCodeforShortcutChart(string f_strInstrument, ref ArrayList f_nFTCodeArrayList)
        {
            string strSQLQuery = "";
            #region OptionsType check
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            Int32 nFTCode;

            #region Query string Creation

            // The query returns one row per FTCode of the instrument.
            strSQLQuery = "select distinct(nftcode) as FTCode from " + strTableName + " where sInstName like '" + strInstrument + "'";

            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 expects the FTCode column to be an integer column.
                    nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("FTCode"));

                    // FTCodes already in the caller's list are skipped.
                    if (!f_nFTCodeArrayList.Contains(nFTCode))
                        f_nFTCodeArrayList.Add(nFTCode);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        //This function returns the symbol of the given FTCode.
        public Int16 GetNSEFAOSymbolInfoforShortcutChart(Int32 f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo)
        {
            string strSQLQuery = "";
            #region OptionsType check
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            string strSymbol = "";

            #region Query string Creation

            // Only the FTCode filters the rows; the instrument serves solely to pick the table.
            strSQLQuery = "select distinct( ssymbol) as Symbol from " + strTableName + " where nftcode = " + f_nFTCode + "";

            #endregion

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();

                    // With several distinct symbols the last one read wins; with none, the ref
                    // keeps the caller's value.
                    f_strSymbolInfo = strSymbol;
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 whether or not a symbol was found.
            return 0;
        }

        //This function returns the strike prices for the given FTCode, option type and expiry date.
        public Int16 GetStrikePriceForExpiryDate(
                                                    Int32 f_nFTCode,
                                                    string f_strInstrument,
                                                    string f_strOptionType,
                                                    Int32 f_nExpiryDate,
                                                    ref ArrayList f_nArrayStrikePrices,
                                                    ref string f_strOptionTypeCForExpiryDate
                                                )
        {
            string strSQLQuery = "";

            string strTableName = "";
            // Takes the first letter of the option type and appends "E", so "CA" and "CE" both
            // give "CE" and "PA" gives "PE". The query then accepts either the given type or that
            // one. An empty option type makes Substring throw ArgumentOutOfRangeException before
            // any query runs.
            string strOptionTypeForExpiryDate = f_strOptionType.Substring(0,1).ToString() + "E";
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            Int32 nExpirydate = f_nExpiryDate;

            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion


            Int32 nStrkPrice;
            string strOptionTypeC;

            // FTCode, instrument and expiry must match, and the option type may be either form.
            strSQLQuery = "select * from  " + strTableName + " where nFTCode = " + f_nFTCode + "   AND sInstName like '" + strInstrument + "' and (sOptType like '" + strOptionType + "' or sOptType like '" + strOptionTypeForExpiryDate + "') and nExpryDate = " + nExpirydate;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nStrkPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    strOptionTypeC = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();

                    // Strikes are raw integers, checked against the caller's list so each is added
                    // once. f_strOptionTypeCForExpiryDate ends up holding the option type of the
                    // last row that added a new strike.
                    if (!f_nArrayStrikePrices.Contains(nStrkPrice))
                    {
                        f_strOptionTypeCForExpiryDate = strOptionTypeC;
                        f_nArrayStrikePrices.Add(nStrkPrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even when no strike was found; the option type ref then keeps its earlier
            // value.
            return 0;
        }

        //This function fills the CTickerPlantNSEFAOScripInfo instance for the given scrip details.
        public Int16 GetNSEFAOScripforQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, Int32 f_nExpiryDate, CTickerPlantNSEFAOScripInfo f_objTickerPlantNSEFAOScripInfo)
        {
            string strSQLQuery = "";

            string strTableName = "";
            string strUserCodeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            Int32 nExpirydate = f_nExpiryDate;

            // An empty strike becomes "0", which the query below treats as "any strike".
            if (f_strStrikePrice == "")
                f_strStrikePrice = "0";

            double nStrikePrice = Convert.ToDouble(f_strStrikePrice);
            double nmultipliedResult = Convert.ToDouble(nStrikePrice);
            // The displayed strike is scaled back to the stored form: "155.5" gives 15550 and
            // "15500" gives 1550000. Math.Round's default rounds halves to the nearest even
            // number.
            nmultipliedResult = Math.Round(Convert.ToDouble(nStrikePrice) * 100);
            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            // The symbol matches whole, an empty option type matches any type, the expiry matches
            // exactly, and the scaled strike or 0 matches any strike. The double is concatenated
            // as text, for example 15550.
            strSQLQuery = "select * from  " + strTableName + "  where sSymbol like '" + strUserCodeSymbol + "'   AND sInstName like '" + strInstrument + "' and (sOptType like '" + strOptionType + "' or '' = '" + strOptionType + "') and nExpryDate = " + nExpirydate + "and (nStrkPrice =" + nmultipliedResult + " or 0 = " + nmultipliedResult + ")";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            try
            {
                if (m_objDataReader != null)
                {
                    // Each row overwrites the caller's object, so with several matches the last
                    // row read decides the numeric fields.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)TickerPlant_Common.Constants.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK;
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)Constants.SegmentID.NSEFO;
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExcerciseStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFreezeQty"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nLocalDBUpdateDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLoDBUpdDT"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBrdLotQty"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nNormalMarketAllowed = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNorMktAlw"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception) { }

            // Always 0, whether a row was found, none matched or an exception was swallowed.
            return 0;
        }

        //This function checks that the file size is a whole number of NSEFAO scrip records.
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A length that is a whole multiple of the record size passes, including 0; with
            // record size R, 3R returns 0 and 3R+1 returns -1. The incremental update reads the
            // file in steps of this same size.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedNSEFAOScripInfo)) == 0)
                return 0;
            else
                return -1;
        }

        //This function returns instance of the NSEFAO GetQuote Scrip Details.
        public Int16 GetNSEFAOGetQuoteScripDataInfo(Int32 f_nFTCode, string f_strInstrument,
                                                    Int32 f_nExpiryDate, Int32 f_nStrikePrice,
                                                    string f_strOptionType,
                                                    ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // The query needs all five values and applies no wildcards.
            string strSQLQuery = "";

            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string strTableName = "";

            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion

            Int32 nExpirydate = f_nExpiryDate;

            // This is an exact match on all five values, so an empty option type matches only rows
            // whose option type fits an empty LIKE pattern, and the strike is compared in its
            // stored integer form.
            strSQLQuery = "select * from  " + strTableName + "  where nFTCode = " + f_nFTCode + "  AND sInstName like '" + strInstrument + "' and sOptType like '" + strOptionType + "' and nExpryDate = " + nExpirydate + " and nStrkPrice =" + f_nStrikePrice;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Field mapping: contract start and end come from issue start and maturity,
                    // the market lot from the minimum lot, the tender period from the exercise
                    // dates, and the delivery dates from the no-delivery columns.
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
                    f_objGetQuoteScripDataInfo.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    // The instrument name is copied as bytes, under the same rule that the
                    // destination array must hold the trimmed text.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even if no row matched; the quote object then keeps the values it had
            // before.
            return 0;
        }

        //This function returns the strike prices and their raw values for the given scrip details.
        public Int16 GetNSEFAOStrikePrice(
                                                string f_strSymbol,
                                                string f_strInstrument,
                                                string f_strOptionType,
                                                Int32 f_nExpiryDate,
                                                ref ArrayList f_nArrayStrikePrices
                                        )
        {
            string strSQLQuery = "";
            string strTableName = "";
            // The ArrayList and Hashtable built here are handed back together inside the caller's
            // list.
            ArrayList arrStr = new ArrayList();
            Hashtable htStr = new Hashtable();
            string strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            Int32 nExpirydate = f_nExpiryDate;

            #region OptionsType check
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "NSEFAOScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "NSEOptionsScripMaster";
            }
            #endregion


            Int32 nStrkPrice;
            double nStrike;
            // Symbol, option type pattern and expiry are all required; there is no wildcard for an
            // empty option type here.
            strSQLQuery = "select * from " + strTableName + "  where sSymbol like '" + strSymbol + "'   AND sInstName like '" + strInstrument + "' and sOptType like '" + strOptionType + "' and nExpryDate = " + nExpirydate;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strSQLQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nStrkPrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    // Stored strikes are divided by 100: 1550000 becomes 15500.0 and 1234550
                    // becomes 12345.5.
                    nStrike = Math.Round(((Double)nStrkPrice / 100.0), 2);
                    // Repeats are removed on the scaled value, and the hashtable maps each scaled
                    // value back to its stored integer. The Contains check keeps htStr.Add from
                    // throwing on a repeated key.
                    if (!arrStr.Contains(nStrike))
                    {
                        arrStr.Add(nStrike);
                        htStr.Add(nStrike, nStrkPrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // The caller's list receives two new elements: first the ArrayList of scaled strikes
            // in row order, then the Hashtable from scaled strike to stored integer. Callers read
            // them by position, and both are appended even when empty.
            f_nArrayStrikePrices.Add(arrStr);
            f_nArrayStrikePrices.Add(htStr);
            // Returns 0 in every case.
            return 0;
        }

        #endregion

    }
}
