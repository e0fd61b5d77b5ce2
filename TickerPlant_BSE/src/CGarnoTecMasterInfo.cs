/*
 * Reads the GarnoTecMaster table of BSE index records through the shared CDataLayer and turns each
 * row into a CTerminalGarnoTecMasterInfo for several consumers: the equity symbol-search tree,
 * linked lists, an ArrayList of names, a Hashtable of names, a DataSet table and a per-FT-code
 * lookup with a cache. Every reader method puts its SQL in m_strQueryString, runs it into the
 * shared m_objDataReader, copies the columns of each row into a record, then closes and disposes
 * the reader. Because those two fields are shared by all methods, one call on an instance has to
 * finish before another starts on it. CreateKey builds the "segment|instrument|FT code" string
 * that the symbol tree, the name Hashtable and the record cache all key on. The short-returning
 * methods give -1 on the failures they test for and 0 otherwise, and CheckFileSizeIntegrity
 * separately tests that a length is a whole number of tagInfoFeedGarnoTecMasterInfo records.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;

using TickerPlant_Common;
/// <summary>
///  Naming Convention being used
///------------------------------
///  1. Variable (Hungarian naming convention)
///     eg. string    m_strServerId;  // member variable (starting with m_)
///         string    f_strServerId;  // function parameter variable (starting with f_)
///
///  2. Defines (capital letter)
///     eg. MAX_CLIENT_TRY
///
///  3. Class (capital letter in the starting of each word)
///     eg. CRouterManager, CMessageProcessor
///
///  4. Suffix letter capital (for List, Hashtable, Array objects)
///     eg. int[] m_IntArray, string[] m_StrArray
///
/// 
/// </summary>
/// 

namespace TickerPlant_BSE
{
	/// <summary>
	/// Summary description for CGarnoTecMasterInfo.
	/// </summary>
	public class CGarnoTecMasterInfo
	{
		// The index toolbar's default BSE index (the main program, 046, subscribes it when no index is chosen), keyed
		// as this master keys its rows: BSE indices' instrument type (InstrumentType.INDEX, 1) and the SENSEX's FT code,
		// 658, the BSE index code that the tool bar's delete (046 CMDITerminalApp.IndexWatchToolBarButtons.cs) and 031 CUIFunctions name.
		public enum FTCODE { ACTIVE_BSE_INDICES_FT_CODE = 658 }
		public enum SUBCATEGORY { ACTIVE_BSE_INDICES_SUBCATEGORY_CODE = (int)InstrumentType.INDEX }
		#region Data Members

		/// <summary>
		/// Holds the SQL text of the latest query; each method overwrites it before running its
		/// own, so it never carries meaning between calls.
		/// </summary>
		private String m_strQueryString = "";
		/// <summary>
		/// Every method casts the result of ExecuteQuery to OleDbDataReader and treats a null
		/// result as "no rows", skipping the read loop and the close.
		/// </summary>
		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
		/// <summary>
		/// Cache of records keyed by CreateKey strings. Only GetBSEEQIndexMasterRecord(Int32, ...)
		/// reads or adds to it, and nothing in this class removes entries, so after the first fetch
		/// of an FT code later lookups are answered from memory without another query.
		/// </summary>
		private Hashtable m_objScripInfoHashtable = new Hashtable();
		/// <summary>
		/// Reader for the query in progress; each method closes and disposes it before returning
		/// normally, so it is not meant to outlive one call.
		/// </summary>
		private OleDbDataReader m_objDataReader;
		#endregion Data Members

        /// <summary>
        /// Returns the highest nLstUpdTim in GarnoTecMaster, or 0 when the data layer gives back no
        /// reader.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int l_nLastUpdateTime = 0;

            m_strQueryString = "select max(nLstUpdTim) as maxtime from GarnoTecMaster";

            // The aggregate yields a single row, so the loop below runs at most once.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table returns one row holding NULL; this test turns that
                    // into the default 0 instead of letting GetInt32 throw.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Close and Dispose release the reader before the next method reuses the field.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return l_nLastUpdateTime;
        }


        /// <summary>
        /// Fills the shared equity symbol-search tree with BSE index entries. f_strFileName is only
        /// tested for existence; the rows themselves come from the whole GarnoTecMaster table.
        /// Returns -1 if the file test fails, and 0 once all rows are read, including when the data
        /// layer gives back no reader.
        /// </summary>
        public short InitializeBSEEQIndexMasterFileInfoForSymbolSearch(String f_strFileName)
        {
            // CheckFileExists reports a missing file as -1; in that case nothing is queried and
            // the tree is untouched.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("BSEEQScripInfo.cs",
                                    " CheckFileExists()",
                                    "File doesn't exists.",
                                    ErrorLevel.Medium);
                return -1;
            }

            // Declared outside the loop and reused: CreateKey rewrites the key and each row
            // rebuilds both symbols.
            CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = null;
            string l_strBSEEQIndexKey = "";
            string l_strCodeSymbol = "";
            string l_strCodeSymbolHat = "";

                m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A fresh record per row, used only to build the search entries; it is not
                        // put in m_objScripInfoHashtable.
                        l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
                        // GetInt32 needs nFTCode and nIndexCode to be non-NULL 32-bit integers; a
                        // NULL throws rather than reading as 0.
                        l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode  = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode")); 
                        l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        // The trimmed name is ASCII-encoded (one byte per character, so the byte
                        // count equals the Length used as the copy count) and copied to the start
                        // of m_btIndexName; a name longer than that array makes BlockCopy throw.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                        0,
                                        l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                        0,
                                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                        // Same copy for the long name into m_btIndexLName, with the same length
                        // limit.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                                0,
                                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                                0,
                                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);

                        // Key for this row, for example segment id 3, instrument 1 and FT code 658
                        // give "3|1|658"; it becomes the prefix of each search entry's value.
                        if (-1 == CreateKey((int)ExchSegment.BSEEQ,
                                (int)InstrumentType.INDEX,
                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode,
                                ref l_strBSEEQIndexKey))
                        {
                            CErrorLog.WriteLog("GarnoTecMasterInfo.cs",
                                "  InitializeBSEEQIndexMasterFileInfoForSymbolSearch()",
                                "CreateKey() Failed.",
                                ErrorLevel.Medium);
                            return -1;
                        }

                        // The search symbols are the short name plus a suffix: a name "SENSEX"
                        // gives "SENSEX.BSE" and "SENSEX#.BSE".
                        l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName) + ".BSE";
                        l_strCodeSymbolHat = CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName) + "#.BSE";

                        // Entries are added only when the shared tree exists and the row has a
                        // non-empty short name, so blank-name rows are skipped without error.
                        if (null != CCommonFunctions.m_objSymbolDescrAllEquity
                            && CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName) != "")
                        {

                            //Check for pricelicense
                            //indexes are inst = 1
                            if (1 == CCommonFunctions.IsUserPrivilegesAllowed((int)ExchSegment.BSEEQ, (int)InstrumentType.INDEX))
                            {
                                // With INDEX privilege on BSEEQ both symbols go in: the plain one
                                // maps to "<key>@@2" and the "#" one to "<key>@@1000".
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode
                                (l_strCodeSymbol, l_strBSEEQIndexKey + "@@" + "2");

                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode
                                (l_strCodeSymbolHat, l_strBSEEQIndexKey + "@@" + "1000");
                            }
                            else if (1 == CCommonFunctions.IsUserPrivilegesAllowed((int)ExchSegment.BSEEQ, (int)InstrumentType.INTERBANK))
                            {
                                // Without INDEX privilege but with INTERBANK privilege, only the
                                // plain symbol is added, with the same "@@2" value; with neither
                                // privilege the row adds nothing.
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode
                                (l_strCodeSymbol, l_strBSEEQIndexKey + "@@" + "2");
                            }
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

            // Also 0 when no reader came back, so 0 does not mean any entry was added.
            return 0;
        }


        /// <summary>
        /// Joins the three numbers with '|' into one key, e.g. (3, 1, 658) gives "3|1|658". The
        /// result is written through f_strBSEEQIndexKey, and the method always returns 0.
        /// </summary>
        public static short CreateKey(Int32 f_nSegmentId,Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strBSEEQIndexKey)
        {

            f_strBSEEQIndexKey = f_nSegmentId.ToString() +
                                 '|' +
                                 f_nInstrumentType.ToString() +
                                 '|' +
                                 f_nFTCode.ToString();

            return 0;

        }
        
        
        /// <summary>
        /// Looks up one index record by FT code, first in m_objScripInfoHashtable and then in the
        /// table. f_nExistStatus ends as 1 when a record was found and 0 otherwise, while the
        /// return is -1 for an FT code of 0 and 0 in the other cases, so callers must test
        /// f_nExistStatus, not the return, to know whether f_objTerminalGarnoTecMasterInfo was set.
        /// </summary>
        public short GetBSEEQIndexMasterRecord(Int32 f_nFTCode,
                    ref short f_nExistStatus,
                    ref CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo)
        {
            String l_strKey = "";

            // Reset first so that every exit, the error ones included, reports "not found" unless
            // a record is actually produced.
            f_nExistStatus = 0;

            // FT code 0 is refused before any cache or database access.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("GarnoTecMasterInfo.cs",
                    " GetBSEEQIndexMasterRecord()",
                    " GetBSEEQIndexMasterRecord() Failed.",
                    ErrorLevel.Medium);
                return -1;
            }

            if (-1 == CreateKey((int)ExchSegment.BSEEQ,
                    (int)InstrumentType.INDEX,
                    f_nFTCode,
                    ref l_strKey))
            {
                CErrorLog.WriteLog("GarnoTecMasterInfo.cs",
                    "  InitializeBSEEQIndexMasterFileInfoForSymbolSearch()",
                    "CreateKey() Failed.",
                    ErrorLevel.Medium);
                return -1;
            }

            // On a hit the cached object itself is handed back, not a copy, so changes the caller
            // makes to it are seen by later lookups of the same code.
            if (m_objScripInfoHashtable.Contains(l_strKey))
            {
                f_objTerminalGarnoTecMasterInfo = (CTerminalGarnoTecMasterInfo)m_objScripInfoHashtable[l_strKey];
                f_nExistStatus = 1;
                return 0;
            }

            // The FT code is an Int32 appended as digits, so no quoting is needed; 658 gives "...
            // where nFTCode =658".
            m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster where nFTCode =" + f_nFTCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Set only when a row is read; with no rows it stays 0 and the caller's
                    // reference is left as it was.
                    f_nExistStatus = 1;

                    // The caller's reference is replaced with a new object, so an object already
                    // held in the cache is never refilled.
                    f_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
                    // The fetched record is tagged with segment BSEEQ and instrument type 1 before
                    // it is returned and cached.
                    f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));                    
                    f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);

                    //update hashtable with the FTCode record for future use

                    if (!m_objScripInfoHashtable.Contains(l_strKey))
                    {
                        // If several rows share one FT code, the first row's object is cached
                        // while the caller ends up holding the last row's object.
                        m_objScripInfoHashtable.Add(l_strKey, f_objTerminalGarnoTecMasterInfo);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Appends to f_objLinkListBSEEQIndexMaster one record per row whose short name starts with
        /// the portfolio's code symbol, without clearing the list first. The symbol becomes a LIKE
        /// prefix: "SEN" gives "sIndexName like 'SEN%'", and an empty symbol matches every row.
        /// </summary>
        public short GetBSEEQIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListBSEEQIndexMaster)
        {
            String l_strSymbol = "";
            // The whole byte array is decoded, and trailing zero padding is stripped.
            l_strSymbol = Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol).TrimEnd('\0');
            // Single quotes are doubled so the text stays one SQL literal, e.g. "A'B" becomes
            // 'A''B%'; a % or _ inside the symbol still acts as a LIKE wildcard.
            m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster where sIndexName like " + "'" + l_strSymbol.Replace("'", "''") + "%' ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);
                    // Each row is a new object, so list nodes never share a record with one
                    // another or with the cache.
                    f_objLinkListBSEEQIndexMaster.AddNode(l_objTerminalGarnoTecMasterInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// Appends every row of GarnoTecMaster to the list as a new record, including rows with
        /// empty names. Nothing is cleared first, so repeated calls add duplicates.
        /// </summary>
        public short GetBSEEQIndexMasterInfo(CLINKLIST f_objLinkListBSEEQIndexMaster)
        {
            // No WHERE or ORDER BY: every row is read, and list order is whatever order the
            // provider returns.
            m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);
                    f_objLinkListBSEEQIndexMaster.AddNode(l_objTerminalGarnoTecMasterInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// Appends each non-empty short name in the table to f_ArrayListBSEEQIndexMaster as a
        /// string. The list is not cleared and names are not de-duplicated, so two rows with the
        /// same name give two entries and a second call repeats them all.
        /// </summary>
        public short GetBSEEQIndexNames(ArrayList f_ArrayListBSEEQIndexMaster)
        {
             m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Only the short name is used from this record; its other fields are filled
                    // and then dropped at the end of the iteration.
                    CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);

                if (CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName) != "")
                   f_ArrayListBSEEQIndexMaster.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
           
            return 0;
        }


        /// <summary>
        /// Adds to the caller's Hashtable one entry per FT code, keyed by CreateKey and holding the
        /// short name; the Hashtable must already exist. Keys already present are left alone, so
        /// for rows sharing an FT code, or keys the caller put in earlier, the first name stays,
        /// and rows with an empty name are skipped.
        /// </summary>
        public short GetBSEEQIndexNames(ref Hashtable f_objHashTableBSEEQIndexNames)
        {
            string l_strKey = "";

            m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);

                if (-1 == CreateKey((int)ExchSegment.BSEEQ,
                            (int)InstrumentType.INDEX,
                            l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode,
                            ref l_strKey))
                {
                    CErrorLog.WriteLog("GarnoTecMasterInfo.cs",
                        "  InitializeBSEEQIndexMasterFileInfoForSymbolSearch()",
                        "CreateKey() Failed.",
                        ErrorLevel.Medium);
                    // The reader is closed on this early exit too, because the return skips the
                    // close after the loop.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    return -1;
                }

                if (!f_objHashTableBSEEQIndexNames.ContainsKey(l_strKey) && CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName)!="")
                   f_objHashTableBSEEQIndexNames.Add(l_strKey, 
                        CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
           
            return 0;
        }


        /// <summary>
        /// Adds a table named "GarnoTecMaster" with FTCode and IndexName columns to the caller's
        /// DataSet. The DataSet must not already hold a table of that name, or Tables.Add throws.
        /// With no reader, an empty table is still added.
        /// </summary>
        public short GetBSEEQIndexDataSet(ref DataSet f_DataSetBSEEQIndexMaster)
        {
            DataTable l_tableBSEEQIndexMaster = new DataTable("GarnoTecMaster");
            // Created without a type, so both columns are string-typed: FT code 658 is stored as
            // "658" and sorts as text, with "1000" before "658".
            DataColumn l_dcFTCode = new DataColumn("FTCode");
            DataColumn l_dcIndexName = new DataColumn("IndexName");


            l_tableBSEEQIndexMaster.Columns.Add(l_dcFTCode);
            l_tableBSEEQIndexMaster.Columns.Add(l_dcIndexName);

            m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
              DataRow l_objDataRow = null;

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));
                    l_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);

                    // One DataRow per table row, rows with blank names included.
                    l_objDataRow = l_tableBSEEQIndexMaster.NewRow();
                    l_objDataRow[l_dcFTCode] = l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
                    l_objDataRow[l_dcIndexName] = CCommonFunctions.RemoveTrailingNullChar(l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName);
                    l_tableBSEEQIndexMaster.Rows.Add(l_objDataRow);
                    }

               
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            // Added only after the reader is finished, so the caller sees the table complete.
            f_DataSetBSEEQIndexMaster.Tables.Add(l_tableBSEEQIndexMaster);

            return 0;
        }

        /// <summary>
        /// Fills the caller's existing record with the first row whose short name matches
        /// f_strSymbol; the object must be non-null because fields are written into it, not
        /// replaced. No wildcard is appended, so this is an exact match unless the symbol itself
        /// holds % or _, and a null symbol becomes an empty pattern. With no match the record keeps
        /// its earlier contents and 0 is still returned.
        /// </summary>
        public short GetBSEEQIndexMasterRecord(String f_strSymbol, ref CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo)
        {
            // Quotes are doubled as in the prefix search; the space after the closing quote is
            // part of the SQL, not of the pattern.
            m_strQueryString = "select nFTCode, nIndexCode,sIndexName,sIndxLName, nUpdFlag, nCreatTime, nLstUpdTim from GarnoTecMaster where sIndexName like " + "'" + (f_strSymbol ?? "").Replace("'", "''") +"' ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ExchSegment.BSEEQ;
                    f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexCode"));
                    f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()),
                                0,
                                f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName,
                                0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim()),
                                            0,
                                            f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxLName")).ToString().Trim().Length);

                    // Stops after the first match; with no ORDER BY, which row counts as first
                    // depends on the provider.
                    break;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// Returns 0 when f_nFileSize is a whole multiple of the marshaled size of
        /// tagInfoFeedGarnoTecMasterInfo and -1 otherwise; with a 40-byte record size, 400 passes
        /// and 410 fails, and a size of 0 passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            tagInfoFeedGarnoTecMasterInfo l_objInfoFeedGarnoTecMasterInfo = new tagInfoFeedGarnoTecMasterInfo();
            if (f_nFileSize % Marshal.SizeOf(l_objInfoFeedGarnoTecMasterInfo) == 0)
            {
                return 0;
            }
            else
                return -1;
        }



    }
}
