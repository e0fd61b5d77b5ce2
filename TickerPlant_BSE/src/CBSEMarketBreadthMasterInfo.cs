/*
 * Reads rows of the BSEEQMarketBreadthMaster table through the shared CDataLayer and turns each
 * row (nFTCode plus four text columns) into CTickerPlantEquityMarketBreadthIndicatorInfo objects,
 * copying each trimmed text column as ASCII bytes into the object's byte arrays. Each method sends
 * its rows somewhere different: the global symbol search tree and market-breadth code table, a
 * caller's linked list, ArrayList or Hashtable, or a private cache keyed by CreateKey's
 * "segment|instrument|code" string. All query methods share one query-string field and one reader
 * field, so calls on the same instance must not run at the same time. Status methods return 0 for
 * success and -1 for failure.
 */
using System;
using System.Text;
using System.Collections;

namespace TickerPlant_BSE
{
    public class CBSEMarketBreadthMasterInfo
    {
        /// <summary>
        /// Holds the most recent SQL text; every query method overwrites it before calling
        /// ExecuteQuery.
        /// </summary>
        private string m_strQueryString = "";

        /// <summary>
        /// Every instance uses the same static CDataLayer.DataLayer object rather than opening its
        /// own connection.
        /// </summary>
        TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

        /// <summary>
        /// Shared by every query method and replaced by each new query; a method closes and
        /// disposes it after its read loop, so a second query started before that point would lose
        /// the first reader.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache used only by the FT-code overload of GetBSEEQMarketBreadthMasterRecord, mapping a
        /// CreateKey string to an info object; nothing in this class removes entries, so it grows
        /// for the life of the instance.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Returns the largest nLstUpdTim in the table, or 0 when the table is empty, the column is
        /// NULL, or ExecuteQuery returns null, so 0 cannot tell "no data" from "query failed".
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            // Default used whenever the aggregate row is absent or NULL.
            int nMaxTime = 0;

            // MAX produces a single aggregate row, so the loop below runs at most once in
            // practice.
            m_strQueryString = "select max(nLstUpdTim) as maxtime from BSEEQMarketBreadthMaster";
            // ExecuteQuery's result is cast to an OleDb reader; the null check that follows is the
            // only guard against a failed query.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table yields NULL, and GetInt32 on a DBNull value throws,
                    // so the NULL test has to come first.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                // Close then Dispose frees the shared reader field's connection resources before
                // the next query reuses it.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMaxTime;
        }

        /// <summary>
        /// The file name is only checked for existence; the rows themselves come from the database
        /// table. Each row adds its "SYMBOL.BSE" name to the global description tree and its FT
        /// code to the global market-breadth code table. Returns -1 if the file is missing and 0
        /// otherwise, including when the query returns no reader.
        /// </summary>
        public short InitializeBSEMBFileInfoForSymbolSearch(string f_strFileName)
        {
            // Stops with -1 before any database work when the file is absent, leaving both global
            // tables untouched.
            if (-1 == TickerPlant_Common.CCommonFunctions.CheckFileExists(f_strFileName))
            {
                TickerPlant_Common.CErrorLog.WriteLog
                    ("BSEEQScripInfo.cs",
                    " CheckFileExists()",
                    "File doesn't exists.",
                    5);
                return -1;
            }

            // Reused across rows; CreateKey overwrites it on every iteration.
            string strBSEEQScriptKey = "";
            string strSymbol = "";
            
            // No WHERE clause, so every master row is loaded.
            m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row, because nothing here keeps it beyond the global-table
                    // updates below.
                    TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo = new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();

                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // The byte count is the trimmed string's length; ASCII encoding gives one byte
                    // per character (non-ASCII characters become '?'), so it matches GetBytes'
                    // output. The target array must be at least that long or BlockCopy throws, and
                    // bytes past the copied length are left as they were.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);

                    // Segment 3 and instrument type 1 are fixed for every row; FT code 1234 gives
                    // the key "3|1|1234".
                    if (-1 == CreateKey(3, 
                                        1, 
                                        objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode, 
                                        ref strBSEEQScriptKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog
                            ("BSEMarketBreadthInfo.cs",
                            "  InitializeBSEMBFileInfoForSymbolSearch()",
                            "CreateKey() Failed.",
                            5);
                        return -1;
                    }

                    // The symbol bytes are cleaned by RemoveTrailingNullCharAndHandleSingleQoute
                    // and suffixed, so a stored symbol "ABC" becomes "ABC.BSE".
                    strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                                objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol) + ".BSE";

                    // The tree is updated only when it has been created and the row has a
                    // non-empty description; rows with a blank sSymDesc are not searchable by
                    // symbol.
                    if ((null != TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity) && (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                        objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription) != ""))
                    {
                        // The stored value is the key plus "@@1", for example "3|1|1234@@1".
                        TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strSymbol, strBSEEQScriptKey + "@@" + 
                            1);
                    }

                    // Hashtable.Add throws on a duplicate key, so the Contains test lets repeated
                    // FT codes pass silently; the code is stored as both key and value.
                    if (!TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode))
                    {
                        TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Add(objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode, objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode);
                    }

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Also returned when ExecuteQuery gives no reader, so 0 does not mean any rows were
            // loaded.
            return 0;
        }


        /// <summary>
        /// Builds a lookup key by joining the three numbers with '|': segment 3, instrument 1, code
        /// 500 gives "3|1|500". Always returns 0 and needs no instance state, which is why it is
        /// static.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
                                 int f_nFTCode, ref String f_strBSEEQMarketBreadthKey)
        {

            // Each int is turned into a string first, so the '|' chars are concatenated as text
            // rather than added as numbers.
            f_strBSEEQMarketBreadthKey = f_nSegmentId.ToString() + '|' +
                                    f_nInstrumentType.ToString() + '|' +
                                    f_nFTCode.ToString();

            return 0;
        }

        /// <summary>
        /// Finds one master record by FT code, first in the private cache and then in the database.
        /// f_nExistStatus is 1 when either source has the code and 0 otherwise; the return value is
        /// -1 only for a zero code and 0 in every other case, including when the record is not
        /// found.
        /// </summary>
        public short GetBSEEQMarketBreadthMasterRecord(int f_nFTCode,
                                            ref short f_nExistStatus,
                                            ref TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo
                                                f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            String strBSEEQMarketBreadthKey = "";
            // Reset first so the caller sees 0 unless a cache hit or a database row sets it.
            f_nExistStatus = 0;

            // FT code 0 is rejected with -1 before any cache or database lookup.
            if (f_nFTCode == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog
                    ("BSEMarketBreadthInfo.cs",
                    " GetBSEEQMarketBreadthMasterRecord()",
                    " GetBSEEQMarketBreadthMasterRecord() Failed.",
                    5);
                return -1;
            }

            // Uses the same fixed segment 3 and instrument 1 as the loaders, so keys match the
            // form "3|1|code".
            if (-1 == CreateKey(3, 
                                1, 
                                f_nFTCode, 
                                ref strBSEEQMarketBreadthKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog
                    ("BSEMarketBreadthInfo.cs",
                    "  GetBSEEQMarketBreadthMasterRecord()",
                    "CreateKey() Failed.",
                    5);
                return -1;
            }

            // On a hit the caller's reference is replaced by the cached object itself, so changes
            // the caller later makes to it also change the cached entry.
            if (m_objScripInfoHashtable.Contains(strBSEEQMarketBreadthKey) == true)
            {
                f_objTickerPlantEquityMarketBreadthIndicatorInfo = (TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo)m_objScripInfoHashtable[strBSEEQMarketBreadthKey];
                f_nExistStatus = 1;
            }
            else
            {
                // The code is an int, so it is appended without quotes.
                m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster where nFTCode =" + f_nFTCode;
                 m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // On a miss the caller's own object is filled in place, so it must be
                        // non-null.
                        f_nExistStatus = 1;
                        // Segment 3 and instrument 1 are written into the message header here,
                        // which the whole-table loaders do not do.
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);
                        // The caller's object is cached by reference; if several rows share the
                        // code, only the first Add happens, but later rows still overwrite the
                        // fields of that same cached object.
                        if(!m_objScripInfoHashtable.Contains(strBSEEQMarketBreadthKey))
                        {
                            m_objScripInfoHashtable.Add(strBSEEQMarketBreadthKey, f_objTickerPlantEquityMarketBreadthIndicatorInfo);
                        }
                    }

                    // Reached only after a database lookup; a cache hit never touches the reader.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // A missing record also returns 0; callers must check f_nExistStatus.
            return 0;
        }

        /// <summary>
        /// Prefix-searches sSymDesc with the portfolio's code-symbol bytes and appends a new info
        /// object per match to the caller's list, which is not cleared first. A symbol of "REL"
        /// turns into the condition like 'REL%'. Always returns 0.
        /// </summary>
        public short GetBSEEQMarketBreadthMasterInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objLinkListBSEEQMarketBreadthMaster)
        {
            string strSymbol = "";
            // The whole byte array is decoded and trailing zero bytes are trimmed, so they do not
            // become part of the search pattern.
            strSymbol = System.Text.Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol).TrimEnd('\0');
            
            // Doubling single quotes keeps the literal closed: "O'N" becomes 'O''N%'. Characters
            // such as % or _ in the symbol still act as LIKE wildcards.
            m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster " +
                                    "where sSymDesc like  '" + strSymbol.Replace("'", "''") + "%' ";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo = 
                        new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();

                    // Header segment and instrument are set to 3 and 1, matching the record
                    // lookup, so nodes from this search carry them.
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);

                    // Rows are added in the order the database returns them; the query has no
                    // ORDER BY.
                    f_objLinkListBSEEQMarketBreadthMaster.AddNode(objTickerPlantEquityMarketBreadthIndicatorInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when the query gives no reader, leaving the list unchanged.
            return 0;
        }


        /// <summary>
        /// Appends every master row to the caller's list as a new object, without setting the
        /// header segment or instrument fields. Always returns 0.
        /// </summary>
        public short GetBSEEQMarketBreadthMasterInfo(TickerPlant_Common.CLINKLIST f_objLinkListBSEEQMarketBreadthMaster)
        {
            m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster ";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo =
                        new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();

                    // Only the FT code and the four text arrays are filled here.
                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);

                    // The list is not cleared first, so calling twice adds every row twice.
                    f_objLinkListBSEEQMarketBreadthMaster.AddNode(objTickerPlantEquityMarketBreadthIndicatorInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Appends the cleaned description of every row with a non-empty sSymDesc to the caller's
        /// ArrayList; duplicates are kept and the list is not cleared. Always returns 0.
        /// </summary>
        public short GetBSEEQMarketBreadthNames(ArrayList f_ArrayListBSEEQMarketBreadthMaster)
        {
            m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster ";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo =
                        new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();

                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);

                    // Rows whose cleaned description is empty are skipped.
                    if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription) != "")
                    {
                        // The description is cleaned a second time here for the value actually
                        // stored.
                        f_ArrayListBSEEQMarketBreadthMaster.Add(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription));
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's Hashtable with key "3|1|code" mapped to the cleaned description,
        /// skipping blank descriptions. When a key already exists the earlier value stays, so the
        /// first row for a code wins. The table is filled in place and never replaced. Returns -1
        /// only if CreateKey fails, otherwise 0.
        /// </summary>
        public short GetBSEEQMarketBreadthNames(ref Hashtable f_objHashTableBSEEQMarketBreadthNames)
        {
            String strBSEEQMarketBreadthKey = "";
            
            m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster ";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo =
                        new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();

                    objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);

                    // The key must be built before the ContainsKey test below, which depends on
                    // it.
                    if (-1 == CreateKey(3, 
                                        1, 
                                        objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode, 
                                        ref strBSEEQMarketBreadthKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog
                            ("BSEMarketBreadthInfo.cs",
                            "  GetBSEEQMarketBreadthNames()",
                            "CreateKey() Failed.",
                            5);
                        return -1;
                    }
                    
                    // The ContainsKey test avoids Hashtable.Add's exception on a repeated FT code.
                    if ((!f_objHashTableBSEEQMarketBreadthNames.ContainsKey(strBSEEQMarketBreadthKey)) && (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription) != ""))
                    {
                        f_objHashTableBSEEQMarketBreadthNames.Add(strBSEEQMarketBreadthKey, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription));
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Looks up one record whose sSymDesc matches f_strSymbol with LIKE and no added wildcard,
        /// filling the caller's object in place; the header fields are not set. Nothing here
        /// signals a miss: the object stays as it was and 0 is still returned, so callers must
        /// inspect it.
        /// </summary>
        public short GetBSEEQMarketBreadthMasterRecord(String f_strSymbol,
                                                ref TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo
                                                f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            // Quotes are doubled as in the prefix search, but % or _ inside f_strSymbol still
            // match as patterns, so more than one row can qualify.
            m_strQueryString = "select nFTCode, sSymbol,sSymDesc,sIndiSName, sIndiLName from BSEEQMarketBreadthMaster " +
                                "where sSymDesc like  '" + f_strSymbol.Replace("'", "''") + "' ";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // The caller's object is written directly, so it must be non-null.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()), 0, f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length);

                    // Stops after the first row, so with several matches only the first one the
                    // database returns is kept.
                    break;
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 whether or not a row was found.
            return 0;
        }

        /// <summary>
        /// Accepts a feed file size only when it is an exact multiple of the marshalled size of one
        /// tagInfoFeedEquityMarketBreadthIndicatorInfo record. If that struct marshals to 40 bytes,
        /// a size of 120 passes and 130 returns -1; a size of 0 also passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // Marshal.SizeOf measures the unmanaged layout, which is what is checked against the
            // file size.
            if (f_nFileSize % System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_Common.tagInfoFeedEquityMarketBreadthIndicatorInfo)) == 0)
            {
                return 0;
            }

            // Any remainder means the file holds a partial record.
            return -1;
        }
    }
}
