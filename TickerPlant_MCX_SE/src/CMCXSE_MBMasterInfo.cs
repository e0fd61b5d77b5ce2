/*
 * Reads the MCXSXEQMarketBreadthMaster table through the shared CDataLayer and turns its rows into
 * CTickerPlantEquityMarketBreadthIndicatorInfo records stamped with segment 34 and instrument type
 * 3. Single-record lookups by FTCode and series use a key built by CreateKey and are cached in an
 * instance Hashtable, so a repeat lookup skips the database. Lookups by symbol, prefix searches,
 * and the series and description lists always run a fresh query.
 * InitializeMCXSEMBFileInfoForSymbolSearch walks every row once to fill two static collections on
 * CCommonFunctions for symbol search. Every method reuses the same query-string and reader fields,
 * so on one instance each call must finish before the next begins.
 */
using System;
using System.Text;
using TickerPlant_Common;
using System.Security.Cryptography;
using System.Collections;
using System.Data.OleDb;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Each instance keeps its own key cache, so a second instance starts with an empty one and
    /// queries the table again.
    /// </summary>
    class CMCXSE_MBMasterInfo
    {
        /// <summary>
        /// Overwritten by each method before its query runs, so it holds only the most recent SQL
        /// text.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Taken from CDataLayer.DataLayer when the instance is built. Every query in this class
        /// goes through its ExecuteQuery, and the result is cast to OleDbDataReader.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Shared by all methods. Each method assigns it, reads to the end, then closes and
        /// disposes it, and a null result from ExecuteQuery is treated as no rows.
        /// </summary>
        private OleDbDataReader m_objDataReader;

        /// <summary>
        /// Maps CreateKey strings to record objects. Only the FTCode-and-series lookup reads or
        /// fills it, and nothing in this class removes entries.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Returns the largest nLstUpdTim in the table. It returns 0 when the table is empty,
        /// because MAX then yields NULL, and also when the query gives no reader.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSXEQMarketBreadthMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The aggregate yields a single row, and the IsDBNull check keeps GetInt32
                    // from throwing when that row holds NULL.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nTime;
        }

        #region CreateKey

        /// <summary>
        /// Builds the key as segment|instrument|FTCode|series|2, using the series text from
        /// RemoveTrailingNullChar, and returns 0 for every input. Example: 34, 3, 1001 and series
        /// text EQ give 34|3|1001|EQ|2.
        /// </summary>
        public static short CreateKey(
                                        int f_nSegmentId,
                                        int f_nInstrumentType,
                                        int f_nFTCode,
                                        byte[] f_btSeries,
                                        ref string f_strKey
                                     )
        {
            // The char '|' joins by string concatenation because the left side is already a
            // string, and the trailing 2 is appended as the text 2.
            f_strKey =  f_nSegmentId.ToString() + '|' +
                          f_nInstrumentType.ToString() + '|' +
                              f_nFTCode.ToString() + '|' +
                              CCommonFunctions.RemoveTrailingNullChar(f_btSeries) + '|' + 2;

            return 0;
        }

        #endregion CreateKey

        #region GetSpecificInfo

        /// <summary>
        /// Finds the record for an FTCode and series, first in the cache and then in the table.
        /// Returns 0 when a record was handed back through the ref argument, and -1 on a zero
        /// FTCode or when no row matched. When no row matched, the ref argument is left as the
        /// caller passed it.
        /// </summary>
        public short GetMCXSEEQMarketBreadthMasterRecord(
                                                                  int f_nFTCode,
                                                                  byte[] f_btSeries,
                                                                  ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo
                                                          )
        {
            short snRetVal = 0;
            string strKey = "";

            // FTCode 0 is rejected before any key is built or query is run, so it never reaches
            // the cache.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("MCXSEEQMarketBreadthInfo.cs", " GetMCXSEEQMarketBreadthMasterRecord()",
                                     "FTCode Zero Found ", 17);
                return -1;
            }

            // Segment 34 and instrument type 3 match the values stamped on every record below.
            // This keeps keys built here in line with those built in
            // InitializeMCXSEMBFileInfoForSymbolSearch.
            if (-1 == CreateKey(
                                                           34,
                                                           3,
                                                           f_nFTCode,
                                                           f_btSeries,
                                                           ref strKey
                                                       )
               )
            {
                CErrorLog.WriteLog("MCXSEEQMarketBreadthInfo.cs", "  GetMCXSEEQMarketBreadthMasterRecord()",
                                       "CreateKey() Failed.", 17);
                return -1;
            }

            // A cache hit returns the stored object itself, so every caller asking for the same
            // key gets one shared instance.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                snRetVal = 1;
                f_objTickerPlantEquityMarketBreadthIndicatorInfo = (CTickerPlantEquityMarketBreadthIndicatorInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                // The series text passes through RemoveTrailingNullCharAndHandleSingleQoute before
                // it is placed inside quotes. FTCode is numeric and goes in unquoted.
                m_strQueryString = "select * from MCXSXEQMarketBreadthMaster where nFTCode = " + f_nFTCode +
                                       @" and sSeries = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSeries) + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    // The finally block closes and disposes the reader even if a column read below
                    // throws.
                    try
                    {
                    while (m_objDataReader.Read())
                    {
                        // A fresh object is made for the first row only. Any later rows write into
                        // that same object, so the last matching row's values are what the caller
                        // gets.
                        if (snRetVal == 0)
                            f_objTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                        // Each text column is trimmed, encoded as ASCII and copied into the
                        // record's fixed byte array. BlockCopy throws if the text is longer than
                        // that array, and bytes past the copied length keep their prior contents.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        // GetInt32 throws on a NULL or non-integer value, so nFTCode, nUpdFlag,
                        // nCreatTime and nLstUpdTim must hold integers.
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Only the first ASCII byte of the trimmed cMrktType is kept. An empty or
                        // all-space value makes the [0] index throw.
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType = (byte)System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                        // Marks success, so any later rows reuse the same object and the method
                        // returns 0.
                        snRetVal = 1;

                        // Checked before Add because Hashtable.Add throws on a duplicate key, and
                        // several rows can yield the same key. The record handed back to the caller
                        // is stored, so later changes the caller makes are seen by the cache.
                        if (!m_objScripInfoHashtable.Contains(strKey))
                        {
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantEquityMarketBreadthIndicatorInfo);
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

            // Maps the found flag to 0 for found and -1 otherwise.
            if (snRetVal == 1)
                return 0;
            else
                return -1;
        }

        #endregion GetSpecificInfo

        /// <summary>
        /// Appends one new record for each row whose sSymbol starts with the portfolio's code
        /// symbol and, when a series is given, whose sSeries starts with that series. Results go to
        /// the list passed in, not to the cache, and the method returns 0 whether or not any rows
        /// were found.
        /// </summary>
        public short GetMCXSEEQMarketBreadthMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXSEEQMarketBreadthMaster)
        {
            CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo;

            string strCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSymbolDetailInfo);
            string strSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSeries);

            CLINKLIST objLinkListMCXSEEQMarketBreadthMaster = new CLINKLIST();

            // An empty series drops the series filter. Example: code ADV with series empty gives
            // where sSymbol like 'ADV%', and with series EQ the query adds and sSeries like 'EQ%'.
            if (strSeries == "")
            {
                m_strQueryString = "select * from MCXSXEQMarketBreadthMaster where sSymbol like '" + strCode + "%'";
            }
            else
            {
                m_strQueryString = "select * from MCXSXEQMarketBreadthMaster where sSymbol like '" + strCode +
                                       "%' and sSeries like '" + strSeries + "%'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    // Unlike the cached lookup, each row gets its own object, so the list holds
                    // one distinct record per row.
                    objTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();

                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType = (byte)System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    // Records are added in the order the reader returns rows.
                    f_objLinkListMCXSEEQMarketBreadthMaster.AddNode(objTickerPlantEquityMarketBreadthIndicatorInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            return 0;
        }

        /// <summary>
        /// Appends each distinct sSeries value, trimmed, to the caller's list without clearing it
        /// first. Returns 0 even when no reader comes back.
        /// </summary>
        public short GetSeries(ref ArrayList f_objArraySeries)
        {
            string strSeries = "";
            m_strQueryString = "select distinct(sSeries) as Series from MCXSXEQMarketBreadthMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Series")).ToString().Trim();
                    f_objArraySeries.Add(strSeries);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends the distinct trimmed sSymblDesc values for one series to the caller's list and
        /// returns 0. A null series is queried as the empty string, and each single quote is
        /// doubled, so O'X is sent as 'O''X'.
        /// </summary>
        public short GetMCXSEEQMarketBreadthNames(string f_strSeries, ArrayList f_ArrayListMCXSEEQMarketBreadthMaster)
        {

            string strSymbolDescr = "";
            m_strQueryString = "select distinct(sSymblDesc) as SymbolDescr from MCXSXEQMarketBreadthMaster where sSeries = '" + (f_strSeries ?? "").Replace("'", "''") + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbolDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("SymbolDescr")).ToString().Trim();
                    f_ArrayListMCXSEEQMarketBreadthMaster.Add(strSymbolDescr);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Builds symbol-search data from every table row after checking that the named file
        /// exists. Returns -1 if the file check or a key build fails, and 0 otherwise. Records made
        /// here are not put in the instance cache.
        /// </summary>
        public short InitializeMCXSEMBFileInfoForSymbolSearch(string f_strFileName)
        {
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("MCXSEEQMarketBreadthInfo.cs", " CheckFileExists()",
                                     "File doesn't exists." , 17);

                return -1;
            }

            // CreateKey overwrites strKey for each row, so it always holds the current row's key.
            string strKey = "";
            string strSymbol = "";

            // No filter is applied, so every row in the table is visited once.
            m_strQueryString = "select * from MCXSXEQMarketBreadthMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    // Each row gets a separate object. Only its key, symbol, description and
                    // FTCode are passed on to the static collections.
                    CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo =
                        new CTickerPlantEquityMarketBreadthIndicatorInfo();

                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType = (byte)System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));


                    // Builds the same key the cached lookup uses, from the FTCode and series just
                    // read.
                    if (-1 == CreateKey(
                                                        34,
                                                        3,
                                                        objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode,
                                                        objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries,
                                                        ref strKey)
                           )
                    {
                        CErrorLog.WriteLog("MCXSEEQMarketBreadthInfo.cs", "  InitializeMCXSEMBFileInfoForSymbolSearch()",
                                               "CreateKey() Failed.", 17);
                        return -1;
                    }

                    // Example: symbol ADV with FTCode 1001 and series EQ gives the node name
                    // ADV.SX and the node value 34|3|1001|EQ|2@@1 in the next step.
                    strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol) + ".SX";

                    // A node is written only when the static collection exists and the row's
                    // description is not empty.
                    if (CCommonFunctions.m_objSymbolDescrAllEquity != null &&
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription) != "")
                        CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strSymbol, strKey + "@@" + 1);

                    // Contains is checked first because Hashtable.Add throws on a duplicate key,
                    // and several rows can share an FTCode across series. The FTCode is stored as
                    // both key and value.
                    if (false == CCommonFunctions.m_objMBSymbolsHashTable.Contains(
                                                                                objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode)
                       )
                    {
                        CCommonFunctions.m_objMBSymbolsHashTable.Add(objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode, objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;

        }

        /// <summary>
        /// Fills the caller's existing object from rows whose sSymbol equals the given text
        /// exactly, so the object must not be null. If several rows match, the last one read wins.
        /// If none match, the object is left untouched and 0 is still returned.
        /// </summary>
        public short GetMCXSEEQMarketBreadthMasterRecord(
                                                                 string f_strSymbol,
                                                                 ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo
                                                         )
        {
            // A null symbol becomes the empty string, and single quotes are doubled before the
            // text is placed inside the quotes.
            m_strQueryString = "select * from MCXSXEQMarketBreadthMaster where sSymbol = '" + (f_strSymbol ?? "").Replace("'", "''") + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // No new object is made here, unlike in the FTCode lookup. A reused object
                    // therefore keeps any array bytes beyond the newly copied lengths.
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType = (byte)System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

    }
}
