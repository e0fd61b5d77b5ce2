/*
 * Reads scrip rows from the NMCEScripMaster table through the shared CDataLayer and turns them
 * into CTickerPlantNMCEScripInfo records, linked lists of records grouped by symbol and expiry, or
 * plain lists of distinct symbols and expiry dates. Each query method writes its SQL into
 * m_strQueryString, runs it with ExecuteQuery, and walks the OleDbDataReader kept in
 * m_objDataReader before closing it. The single-scrip lookup caches each record in a Hashtable
 * under the pipe-joined key from CreateKey, so a repeated lookup with the same arguments does not
 * touch the database. The query text and reader are instance fields that every call overwrites,
 * and nothing here synchronizes them, so concurrent calls on one instance share them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_NMCE
{
    /// <summary>
    /// Most lookups report success by returning 0, and the single-scrip lookup returns -1 when
    /// nothing matched; list results come back through ref parameters, which the methods append to,
    /// clear and refill, or replace, depending on the method.
    /// </summary>
    public class CNMCEFAOScripInfo
    {
        // Member variables 
        string m_strQueryString = "";
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer property when the instance is created; every
        /// query goes through its ExecuteQuery, whose result is cast to OleDbDataReader, so a
        /// different reader type from the data layer would fail the cast.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Reader for the query in progress; the methods that map whole rows close it in a finally
        /// block, and the smaller aggregate and list methods close it after their read loop.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache used only by the single-scrip GetNMCEFAOScripInfo: the key is the ten-field string
        /// from CreateKey and the value is the record built for it; no method here removes entries,
        /// so they last as long as the instance.
        /// </summary>
        Hashtable m_objScripInfoHashtable = new Hashtable();

        // Member Functions

        private static string EscapeQuotes(string f_strValue)
        {
            // A null value becomes an empty string, so a prefix search for null turns into LIKE
            // '%' and matches every symbol.
            if (f_strValue == null)
                return "";
            // Doubles each apostrophe so the value stays one SQL string literal between the
            // surrounding quotes, e.g. A'B becomes A''B; LIKE wildcards such as % and _ pass
            // through unchanged and still act as wildcards in prefix searches.
            return f_strValue.Replace("'", "''");
        }
       
        /// <summary>
        /// Returns the largest nLstUpTm in the table, or 0 when the table is empty, the aggregate
        /// is NULL, or the data layer returns no reader; a caller cannot tell those cases from a
        /// real maximum of 0.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 unless a non-NULL aggregate is read.
            int nMaxTime = 0;

            m_strQueryString = "select max(nLstUpTm) as MaxTime from NMCEScripMaster";

            // A MAX query always yields exactly one row, so the loop below runs at most once.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // MAX over an empty table yields NULL, and GetInt32 would throw on it, so the
                // IsDBNull check keeps the default of 0 in that case.
                while (m_objDataReader.Read())
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("MaxTime")))
                        nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("MaxTime"));

                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Closing before returning frees the connection's reader so the next query on the
                // shared data layer can run.
                m_objDataReader.Dispose();
            }

            // Example: rows with nLstUpTm 120, 340 and 90 give 340; an empty table gives 0.
            return nMaxTime;
        }

        /// <summary>
        /// Mirror of GetMaxLastUpdateTime for the smallest nLstUpTm; 0 again stands for empty
        /// table, NULL aggregate or no reader as well as a real minimum of 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            // Default returned when no non-NULL minimum is read.
            int nMinTime = 0;

            // MIN ignores NULL values, so it returns NULL only when no row has a non-NULL time.
            m_strQueryString = "select min(nLstUpTm) as MinTime from NMCEScripMaster";

            // Same single-row aggregate pattern as the maximum query.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The IsDBNull guard avoids the exception GetInt32 would raise for the NULL result
                // of an empty table.
                while (m_objDataReader.Read())
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("MinTime")))
                        nMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("MinTime"));

                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Released before returning so later queries through the shared reader field start
                // clean.
                m_objDataReader.Dispose();
            }

            // Example: rows with 120, 340 and 90 give 90.
            return nMinTime;
        }

        /// <summary>
        /// Joins ten scrip fields into one pipe-separated string returned through the ref
        /// parameter; the return value is 0 in every case, so the key itself is the only output
        /// that varies.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                      int f_nInstrumentType,
                                      int f_nFTCode,
                                      int f_nSeriesId,
                                      int f_nAssertId,
                                      byte[] f_btSymbol,
                                      int f_nSeriesExpiryDate,
                                      int f_nStrikePrice,
                                      byte[] f_btOptionType,
                                      byte f_btSeriesType,
                                      ref string f_strNMCEFAOScripKey)
        {
            // Integers use ToString and the three byte inputs go through
            // CCommonFunctions.RemoveTrailingNullChar; example: segment 15, FTCode 101, series 7,
            // asset 3, symbol bytes GOLD followed by zero bytes, expiry 5000, strike 2500, option
            // XX, series byte N give 15|<type>|101|7|3|GOLD|5000|2500|XX|N, where <type> is the
            // instrument type number.
            f_strNMCEFAOScripKey = f_nSegmentId.ToString() + '|' +
                                   f_nInstrumentType.ToString() + '|' +
                                   f_nFTCode.ToString() + '|' +
                                   f_nSeriesId.ToString() + '|' +
                                   f_nAssertId.ToString() + '|' +
                                   CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' +
                                   f_nSeriesExpiryDate.ToString() + '|' +
                                   f_nStrikePrice.ToString() + '|' +
                                   CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' +
                                   CCommonFunctions.RemoveTrailingNullChar(f_btSeriesType);

            // Fixed success code.
            return (0);
        }

        /// <summary>
        /// Short three-field form, e.g. 15|&lt;type&gt;|101; integers never contain a pipe, so this
        /// key has exactly two separators while the long form has at least nine, and the two forms
        /// can never produce the same string.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                      int f_nInstrumentType,
                                      int f_nFTCode,                                   
                                      ref string f_strNMCEFAOScripKey)
        {
            // Same field order and separator as the first three fields of the long form.
            f_strNMCEFAOScripKey = f_nSegmentId.ToString() + '|' +
                                   f_nInstrumentType.ToString() + '|' +
                                   f_nFTCode.ToString();

            // Fixed success code, as in the long form.
            return (0);
        }

        /// <summary>
        /// Finds one scrip by eight identifying fields, first in the cache and then in the table;
        /// returns 0 and sets the ref record when found, and -1 when FTCode is 0 or no row matches.
        /// </summary>
        public short GetNMCEFAOScripInfo(int f_nFTCode,
                                         int f_nSeriesId,
                                         int f_nAssertId,
                                         byte[] f_btSymbol,
                                         int f_nSeriesExpiryDate,
                                         int f_nStrikePrice,
                                         byte[] f_btOptionType,
                                         byte f_btSeriesType,
                                         ref CTickerPlantNMCEScripInfo f_objTickerPlantNMCEScripInfo)
        {
            // Filled by CreateKey and used both to probe and to fill the cache.
            string strKey = "";
            // Acts as the found flag: 0 until a record comes from the cache or a row, then 1; it
            // also tells the read loop whether to create a new record.
            short nRetVal = 0;
            // An FTCode of 0 is rejected before any key or query is built, and the failure is
            // logged.
            if (f_nFTCode == 0)
            {
                // Logs the file name, method, message and the numeric argument 32 used for all log
                // calls in this class.
                TickerPlant_Common.CErrorLog.WriteLog("NMCEScripInfo.cs", " GetNMCEFAOScripInfo()", "FTCode Zero Found ", 32);
                return (-1);
            }
            // The key fixes segment 15 and the SCRIP instrument type, so identical lookup
            // arguments always map to the same cache entry.
            if (CreateKey(15, (int)CTickerPlantQuotStruct.TP_INSTRUMENT_TYPE.SCRIP, f_nFTCode,
                                f_nSeriesId, f_nAssertId, f_btSymbol,
                                f_nSeriesExpiryDate, f_nStrikePrice, f_btOptionType, f_btSeriesType,
                                ref strKey) == -1)
            {
                // Logged like the FTCode failure, with the same numeric argument.
                TickerPlant_Common.CErrorLog.WriteLog("NMCEScripInfo.cs", " GetNMCEFAOScripInfo()", "CreateKey() Failed.", 32);
                // Returned without touching the cache or the database.
                return (-1);
            }
            // A cache hit returns the stored record without querying, so changes made to the table
            // after the first lookup are not seen for that key.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                // Marks success so the method returns 0.
                nRetVal = 1;
                // The stored value is cast back to the record type before being handed to the
                // caller.
                f_objTickerPlantNMCEScripInfo = (CTickerPlantNMCEScripInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                // Matches all eight columns; symbol and option type pass through
                // RemoveTrailingNullCharAndHandleSingleQoute, and the series type byte is quoted
                // as one character; segment and instrument type are not table filters because they
                // are fixed.
                m_strQueryString = "select * from NMCEScripMaster where nFTCode = " + f_nFTCode + " and nSeriesId = " + f_nSeriesId
                    + " and nAssertId = " + f_nAssertId + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' and nSerExpDt = " + f_nSeriesExpiryDate
                    + " and nStkPrice = " + f_nStrikePrice + " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) + "' and cSeriesTyp = '" + CCommonFunctions.RemoveTrailingNullChar(f_btSeriesType) + "'";
                // The query result is cast to OleDbDataReader, as in every other method here.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                // With no reader the found flag stays 0 and the method returns -1 without logging.
                if (m_objDataReader != null)
                {
                    // The finally block closes the reader even when a column read throws, for
                    // example GetInt32 on a NULL integer column.
                    try
                    {
                    // When several rows match, later rows write into the record created for the
                    // first row, so its scalar fields end up holding the last row's values.
                    while (m_objDataReader.Read())
                    {
                        // The first matching row starts a fresh record, so an object already
                        // held in the cache is never overwritten by a later lookup.
                        if (nRetVal == 0)
                            f_objTickerPlantNMCEScripInfo = new CTickerPlantNMCEScripInfo();
                        // Header values are fixed here rather than read from the table, matching
                        // the constants used in the cache key.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 15;
                        // The SCRIP enum value is cast to int to fit the header field.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CTickerPlantQuotStruct.TP_INSTRUMENT_TYPE.SCRIP;
                        // GetInt32 throws on a NULL column, so each integer column must be
                        // non-NULL for the row to map.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Product id is copied as read from the table.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProdId"));
                        // BlockCopy copies only the trimmed length into the fresh record's zeroed
                        // arrays; a value longer than the destination array throws.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim().Length);
                        // Asset id comes from the row itself rather than from the lookup argument.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAssertId"));
                        // A DBNull column turns into an empty string, so BlockCopy copies zero
                        // bytes and leaves the target array as it was.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim().Length);
                        // Series id comes from the row itself rather than from the lookup
                        // argument.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSeriesId"));
                        // Takes the first byte of the ASCII encoding; an empty cSeriesTyp would
                        // make the [0] index throw, and a NULL would make GetString throw.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetString(m_objDataReader.GetOrdinal("cSeriesTyp")))[0];
                        // Multiplier, decimal locator, market lot and ceiling depth below are
                        // copied as read, with no scaling.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMul"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nDecimalLocator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDecLocat"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktLot"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nCeilingDepth = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCeilDpt"));

                        // ASCII encoding yields one byte per character, so the trimmed string's
                        // Length is also the byte count copied.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        // Strike price is stored as the raw integer from the table.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nNearSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearSerId"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nFarSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarSerId"));
                        // Start and expiry dates are kept as the integers stored in the table.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerStrtDt"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"));
                        // Contract month text is copied the same way as the other text columns.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim().Length);

                        // The three time columns are copied as integers; nLstUpTm is the column
                        // the min and max methods aggregate.
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                        f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModTm"));

                        // The symbol column is copied last, after all other fields.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);                        
                        
                        // Set after the row has been mapped, so a row that throws part way leaves
                        // the flag at its earlier value.
                        nRetVal = 1;

                        // Hashtable.Add throws on a duplicate key, and with several matching rows
                        // this point is reached more than once.
                        if (!m_objScripInfoHashtable.Contains(strKey))
                        {
                            // Stores the record for later lookups with the same key.
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantNMCEScripInfo);
                        }
                    }
                    }
                    finally
                    {
                    //Closing the Data Reader Object.
                    m_objDataReader.Close();
                    // Runs in the finally block, so it is reached whether or not mapping
                    // succeeded.
                    m_objDataReader.Dispose();
                    }
                }
            }

            // Turns the found flag into the 0 or -1 result.
            if (nRetVal == 1)
                return (0);
            else
                return (-1);
        }

        /// <summary>
        /// Lists all series except type S whose symbol starts with the portfolio's code symbol,
        /// optionally for one expiry, and replaces the caller's list reference with a new list
        /// holding them.
        /// </summary>
        public short GetNMCEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                         ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
        {
            // Passed by ref to the helper, which does not use it; the results are gathered in
            // objFilteredLinkList.
            CLINKLIST objLinkListNMCEFAOScripMaster = new CLINKLIST();
            // New list each call, so earlier results never mix into this one.
            CLINKLIST objFilteredLinkList = new CLINKLIST();

            // The helper returns 0 even when the data layer returns no reader, so that case yields
            // an empty list rather than -1.
            if (GetNMCEAllInfoLinkList(ref objLinkListNMCEFAOScripMaster, f_objTickerPlantPortFolioInfo, objFilteredLinkList) == -1)
            {
                // Logged with the same numeric argument as the other failures.
                TickerPlant_Common.CErrorLog.WriteLog("NMCEScripInfo.cs", "GetNMCEFAOScripInfo()", "GetNMCEFAOScripInfo() Failed.", 32);
                return (-1);
            }
            // The caller's reference now points to the new list; the list the caller passed in is
            // left unmodified.
            f_objLinkListNMCEFAOScripMaster = objFilteredLinkList;
           // Success code for the filled or empty list.
           return (0);
        }

        /// <summary>
        /// Appends one new record per matching row to f_objFilteredLinkList without clearing it
        /// first, so reusing a list accumulates rows; the ref list parameter is never read or
        /// written.
        /// </summary>
        public short GetNMCEAllInfoLinkList(ref CLINKLIST f_objLinkListNMCEFAOScripMaster, 
                                            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                            CLINKLIST f_objFilteredLinkList)
        {
            // The portfolio's code symbol bytes are converted to text before building the LIKE
            // pattern.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // An expiry of 0 selects the query without a date filter.
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            // Example: symbol GOLD with expiry 0 gives sSymbol like 'GOLD%' and cSeriesTyp <> 'S',
            // which also matches longer symbols that start with GOLD.
            if (nExpiryDate == 0)
                m_strQueryString = "select * from NMCEScripMaster where sSymbol like '" + EscapeQuotes(strSymbol) + "%' and cSeriesTyp <> 'S'";
            else
                m_strQueryString = "select * from NMCEScripMaster where sSymbol like '" + EscapeQuotes(strSymbol) + "%' and nSerExpDt = " + nExpiryDate + " and cSeriesTyp <> 'S'";

            // Same data-layer call and cast as the other queries.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            // No reader means nothing is appended and 0 is still returned.
            if (m_objDataReader != null)
            {
                // Closes the reader in the finally block even if a row fails to map.
                try
                {
                // No ORDER BY is given, so list order is whatever order the provider returns.
                while (m_objDataReader.Read())
                {
                    // A new record per row keeps each list node independent of the others.
                    CTickerPlantNMCEScripInfo objTickerPlantNMCEFAOScripInfo = new CTickerPlantNMCEScripInfo();
                   
                    // Header fields are set to the same constants as in the single-scrip lookup.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 15;
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CTickerPlantQuotStruct.TP_INSTRUMENT_TYPE.SCRIP;
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProdId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAssertId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSeriesId"));
                    // First ASCII byte of cSeriesTyp; an empty or NULL value throws here.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetString(m_objDataReader.GetOrdinal("cSeriesTyp")))[0];
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMul"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nDecimalLocator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDecLocat"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktLot"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCeilingDepth = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCeilDpt"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nNearSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearSerId"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFarSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarSerId"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerStrtDt"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim().Length);

                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModTm"));

                    // Symbol bytes come from the trimmed column value.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    // Appended in read order.
                    f_objFilteredLinkList.AddNode(objTickerPlantNMCEFAOScripInfo);
                }
                }
                finally
                {
                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Disposed in the finally block after the read loop ends or throws.
                m_objDataReader.Dispose();
                }
            }

            // 0 whether or not any row was read.
            return (0);        
        }


        /// <summary>
        /// Adds each distinct trimmed symbol in the table to the caller's list, keeping entries
        /// already there; returns 0 in every case.
        /// </summary>
        public short GetNMCEFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            // No filter, so every row is read, including every series type.
            m_strQueryString = "select sSymbol from NMCEScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            // A null reader leaves the caller's list unchanged.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // ArrayList.Contains compares strings by value, case-sensitively, with a
                    // linear search, so n rows and k distinct symbols cost about n times k
                    // comparisons; example: GOLD with a trailing space, GOLD and SILVER add GOLD
                    // and SILVER.
                    if (!f_strArrayListSymbol.Contains(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()))
                    {
                        // The value is trimmed a second time here so it matches what Contains
                        // checked.
                        f_strArrayListSymbol.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim());
                    }
                }

                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Disposed after the loop; this method has no finally block.
                m_objDataReader.Dispose();
            }
            // Fixed result; the caller reads the list.
            return 0;      

        }


        /// <summary>
        /// Reads the whole table, groups rows by symbol into SortedLists keyed by expiry date that
        /// keep the first row seen for each expiry, then clears the caller's list and fills it with
        /// one SortedList per symbol.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
        {
            // Replaced for each row by either the symbol's existing list or a new one.
            System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo> ContractList = new System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>();
            // Maps a symbol key to that symbol's SortedList of expiry date to record.
            Hashtable TmpHashTable = new Hashtable();
            // Holds the record built for the current row.
            CTickerPlantNMCEScripInfo objTickerPlantNMCEFAOScripInfo;
            string sKey = "";

            // Unfiltered, so all series types, including S, are grouped.
            m_strQueryString = "select * from NMCEScripMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                try
                {
                while (m_objDataReader.Read())
                {
                    // Each row gets its own record even though only some end up kept.
                    objTickerPlantNMCEFAOScripInfo = new CTickerPlantNMCEScripInfo();

                    // Same fixed header values as the other mapping loops.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 15;
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CTickerPlantQuotStruct.TP_INSTRUMENT_TYPE.SCRIP;
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProdId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAssertId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSeriesId"));
                    // Throws on an empty or NULL cSeriesTyp.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetString(m_objDataReader.GetOrdinal("cSeriesTyp")))[0];
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMul"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nDecimalLocator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDecLocat"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktLot"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCeilingDepth = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCeilDpt"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nNearSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearSerId"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFarSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarSerId"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerStrtDt"));
                    // This expiry value becomes the SortedList key further down.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim().Length);

                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModTm"));

                    // The grouping key below is derived from these symbol bytes.
                    Buffer.BlockCopy( System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    
                    //Get the Distinct Contract Types Sort with symbol and use index
                    if (objTickerPlantNMCEFAOScripInfo != null)
                    {
                        // The key comes from the record's symbol bytes through
                        // RemoveTrailingNullCharAndHandleSingleQoute, so rows whose trimmed
                        // symbols are equal share one group.
                        sKey = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol);
                        // An existing group gets the row only when its expiry is new.
                        if (TmpHashTable.Contains(sKey))
                        {
                            ContractList = new System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>();
                            // The stored SortedList is fetched and updated directly.
                            ContractList = (System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>)TmpHashTable[sKey];

                            // SortedList.Add throws on a duplicate key, so only the first row for
                            // each symbol and expiry is kept; example: GOLD rows for expiry 500
                            // with strike 10, expiry 500 with strike 20, and expiry 400 give {400:
                            // third row, 500: first row}.
                            if (!ContractList.ContainsKey(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate))
                            {
                                // Keys stay in ascending order of expiry date.
                                ContractList.Add(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate, objTickerPlantNMCEFAOScripInfo);
                                // Writes the same list reference back under its key.
                                TmpHashTable[sKey] = ContractList;
                            }
                        }
                        else
                        {
                            // The first row of a symbol starts its group.
                            ContractList = new System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>();
                            ContractList.Add(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate, objTickerPlantNMCEFAOScripInfo);
                            // Indexer assignment adds the new key without the duplicate check that
                            // Add would make.
                            TmpHashTable[sKey] = ContractList;
                        }
                    }
                }
                }
                finally
                {
                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Disposed in the finally block, before the caller's list is rebuilt.
                m_objDataReader.Dispose();
                }
            }
            // Cleared even when the reader is null, so that case returns an empty list.
            f_objLinkListNMCEFAOScripMaster.DeleteAllNodes();

            // Hashtable enumeration order is undefined, so symbols come out in no set order while
            // expiries inside each group are ascending.
            IDictionaryEnumerator HashTableEnum = TmpHashTable.GetEnumerator();

            while (HashTableEnum.MoveNext())
            {
                // Each node holds a SortedList of expiry date to record, not a single record, so
                // consumers must cast nodes to that type.
                f_objLinkListNMCEFAOScripMaster.AddNode(HashTableEnum.Value);
            }

            // Returns 0 in every path.
            return (0);
        }

        /// <summary>
        /// Same grouping as GetContractTypeRecords, limited to one symbol when f_bExactmatch is
        /// true or to symbols starting with f_strSymbol otherwise; the caller's list is cleared and
        /// refilled.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
        {
            System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo> ContractList = new System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>();
            // Symbol key to SortedList of expiry date to record, as in the unfiltered version.
            Hashtable TmpHashTable = new Hashtable();
            CTickerPlantNMCEScripInfo objTickerPlantNMCEFAOScripInfo;
            string sKey = "";

            // Exact match compares the whole symbol; the prefix form can return several symbols
            // and so several groups.
            if (f_bExactmatch)
            {
                m_strQueryString = "select * from NMCEScripMaster where sSymbol = '" + EscapeQuotes(f_strSymbol) + "'";
            }
            else
            {
                // Example: GO with f_bExactmatch false gives sSymbol like 'GO%', which matches
                // GOLD and GOLDM alike; all series types are included.
                m_strQueryString = "select * from NMCEScripMaster where sSymbol like '" + EscapeQuotes(f_strSymbol) + "%'";       
            }
            // Same call and cast as the unfiltered version.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                try
                {
                while (m_objDataReader.Read())
                {
                    // One record per row; rows that repeat an expiry for a symbol are dropped
                    // further down.
                    objTickerPlantNMCEFAOScripInfo = new CTickerPlantNMCEScripInfo();

                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 15;
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CTickerPlantQuotStruct.TP_INSTRUMENT_TYPE.SCRIP;
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProdId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAssertId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSeriesId"));
                    // Throws on an empty or NULL cSeriesTyp.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetString(m_objDataReader.GetOrdinal("cSeriesTyp")))[0];
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMul"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nDecimalLocator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDecLocat"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktLot"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCeilingDepth = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCeilDpt"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nNearSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearSerId"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFarSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarSerId"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerStrtDt"));
                    // The key used to sort each symbol's group.
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim().Length);

                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModTm"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    
                    //Get the Distinct Contract Types Sort with symbol and use index
                    if (objTickerPlantNMCEFAOScripInfo != null)
                    {
                        // Grouping key from the trimmed symbol bytes, as in the unfiltered
                        // version.
                        sKey = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol);
                        if (TmpHashTable.Contains(sKey))
                        {
                            ContractList = new System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>();
                            ContractList = (System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>)TmpHashTable[sKey];

                            // Keeps the first row per symbol and expiry, since Add would throw on
                            // a repeated key.
                            if (!ContractList.ContainsKey(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate))
                            {
                                ContractList.Add(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate, objTickerPlantNMCEFAOScripInfo);
                                TmpHashTable[sKey] = ContractList;
                            }
                        }
                        else
                        {
                            // New group for a symbol not seen yet in this call.
                            ContractList = new System.Collections.Generic.SortedList<int, CTickerPlantNMCEScripInfo>();
                            ContractList.Add(objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate, objTickerPlantNMCEFAOScripInfo);
                            TmpHashTable[sKey] = ContractList;
                        }
                    }
                }
                }
                finally
                {
                //Closing the Data Reader Object.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }

            // Cleared even if the query produced no reader, so no old entries remain.
            f_objLinkListNMCEFAOScripMaster.DeleteAllNodes();

            // Group order follows undefined Hashtable enumeration.
            IDictionaryEnumerator HashTableEnum = TmpHashTable.GetEnumerator();

            while (HashTableEnum.MoveNext())
            {
                // Each node value is a SortedList keyed by expiry.
                f_objLinkListNMCEFAOScripMaster.AddNode(HashTableEnum.Value);
            }

            // 0 regardless of how many groups were found.
            return (0);
        }

        /// <summary>
        /// Appends each distinct expiry date of non-S series for the symbol (exact or prefix) to
        /// the caller's list in read order, without sorting and keeping existing entries.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            if (f_bExactmatch)
            {
                // Only the expiry column is selected, and type S rows are excluded.
                m_strQueryString = "select nSerExpDt from NMCEScripMaster where sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and cSeriesTyp <> 'S'";
            }
            else
            {
                // Prefix form; several symbols can contribute dates.
                m_strQueryString = "select nSerExpDt from NMCEScripMaster where sSymbol like '" + EscapeQuotes(f_strSymbol) + "%' and cSeriesTyp <> 'S'";
            }
            // No finally block here; the reader is closed after the loop.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Contains on boxed integers compares values, so a date already in the list,
                    // including one the caller put there, is skipped; example: 500, 400, 500 add
                    // 500 then 400.
                    if (!f_nArrayExpiryDates.Contains(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"))))
                    {
                        // Stored as a boxed int.
                        f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt")));
                    }
                }

                //Closing the Data Reader Object.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // 0 even when no reader was returned.
            return 0;      

        }

        /// <summary>
        /// Adds, for each new expiry date of the matching non-S series, an object array of {series
        /// id, asset id} from the first row with that date; the caller's SortedList keeps its order
        /// by expiry.
        /// </summary>
        public short GetExpiryDate(string f_strSymbol, bool f_bExactmatch, ref SortedList f_nSortedListExpiryDates)
        {
            if (f_bExactmatch)
            {
                // Selects only the three columns the loop reads.
                m_strQueryString = "select nSerExpDt,nAssertId,nSeriesId from NMCEScripMaster where sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and cSeriesTyp <> 'S'";
            }
            else
            {
                // Prefix form; rows of different symbols sharing a date collapse into one entry.
                m_strQueryString = "select nSerExpDt,nAssertId,nSeriesId from NMCEScripMaster where sSymbol like '" + EscapeQuotes(f_strSymbol) + "%' and cSeriesTyp <> 'S'";
            }
            // No finally block; the reader is closed after the loop.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The non-generic SortedList needs comparable keys, so existing non-int keys
                    // in the caller's list would make Contains throw; Add throws on duplicates,
                    // which this check prevents.
                    if (!f_nSortedListExpiryDates.Contains(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"))))
                    {
                        // Series id comes first and asset id second, the reverse of the SELECT
                        // order; example: rows (500, asset 3, series 7), (500, 3, 8) and (400, 3,
                        // 9) give {400: [9, 3], 500: [7, 3]}.
                        object[] data = {m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSeriesId")),m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAssertId"))};
                        // Keyed by the boxed expiry int.
                        f_nSortedListExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt")), data);
                    }
                }

                //Closing the Data Reader Object.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Fixed result.
            return 0;

        }

        /// <summary>
        /// Fills the caller's record in place from the row with the exact symbol, expiry and series
        /// type N; returns 0 whether or not a row was found, so the caller must inspect the record
        /// to know.
        /// </summary>
        public short GetNMCEFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantNMCEScripInfo f_objTickerPlantNMCEFAOScripInfo)
        {
            // 'N'.ToString() gives N, so the filter is cSeriesTyp = 'N'.
            m_strQueryString = "select * from NMCEScripMaster where sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and  nSerExpDt = " + f_nExpiryDate + " and cSeriesTyp = '" + 'N'.ToString() +"'";

            // Same data-layer call as the rest.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Closes the reader in the finally block if mapping throws.
                try
                {
                // With several matching rows, later rows overwrite the scalar fields of the same
                // record.
                while (m_objDataReader.Read())
                {
                    // Writes go into the record the caller passed in; no new record is created
                    // here.
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 15;
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CTickerPlantQuotStruct.TP_INSTRUMENT_TYPE.SCRIP;
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProdId"));
                    // BlockCopy writes over the array's current contents, so a shorter value
                    // leaves any later bytes from earlier data in place.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdTyp")).ToString().Trim().Length);
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAssertId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeriesCod")).ToString().Trim().Length);
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSeriesId"));
                    // Throws on an empty or NULL cSeriesTyp, as in the other mappers.
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetString(m_objDataReader.GetOrdinal("cSeriesTyp")))[0];
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMul"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nDecimalLocator = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDecLocat"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktLot"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCeilingDepth = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCeilDpt"));

                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nNearSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearSerId"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nFarSeriesId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarSerId"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerStrtDt"));
                    // Matches f_nExpiryDate by the query filter.
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeIdStkPr")).ToString().Trim().Length);

                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModTm"));

                    // The symbol bytes are overwritten the same way as the other text fields.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNMCEFAOScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                }
                }
                finally
                {
                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Disposed in finally once the loop ends.
                m_objDataReader.Dispose();
                }
            }

            // 0 whether or not the record was filled.
            return (0);        
        }

        /// <summary>
        /// Copies option type, contract start and end dates and market lot of the matching scrip
        /// into the caller's quote object; the query filters on FTCode, asset id, expiry, strike
        /// and option type, and the method returns 0 in every path.
        /// </summary>
        public short GetNMCEFAOGetQuoteScripDataInfo(int f_nFTCode,
                                                    int f_nInstrumentIdentifier,
                                                    int f_nIdentifierOfTheUnderlying,
                                                    byte[] f_btSymbol,
                                                    int f_nContractExpiry,
                                                    int f_nStrikePrice,
                                                    byte[] f_btOptionType,
                                                    byte f_btMarketType,
                                                    ref CGetQuoteScripDataInfo f_objGetQuoteInfo)
        {
            // The underlying identifier argument is matched against nAssertId and the contract
            // expiry against nSerExpDt.
            m_strQueryString = "select * from NMCEScripMaster where nFTCode = " + f_nFTCode + " and nAssertId = " + f_nIdentifierOfTheUnderlying +
                                " and nSerExpDt = " + f_nContractExpiry + " and nStkPrice = " + f_nStrikePrice +
                                " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) + "'";

            // No finally block; the reader is closed after the loop.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // With several rows, the last row's values remain.
                while (m_objDataReader.Read())
                {
                    // Replaces the option-type array with a new one sized to the trimmed value,
                    // unlike the fixed-size BlockCopy used for records.
                    f_objGetQuoteInfo.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim());
                    // The contract end date comes from nSerExpDt and the start date below from
                    // nSerStrtDt.
                    f_objGetQuoteInfo.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerExpDt"));
                    f_objGetQuoteInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSerStrtDt"));
                    // Market lot is copied as the stored integer.
                    f_objGetQuoteInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMrktLot"));
                    
                }

                //Closing the Data Reader Object.
                m_objDataReader.Close();
                // Disposed after the loop ends.
                m_objDataReader.Dispose();
            }

            // Fixed result; an unmatched lookup leaves the quote object unchanged.
            return (0);    
        }
    }
}
