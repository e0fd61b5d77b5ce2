/*
 * Keeps an in-memory index of FOREX TDR scrip records, keyed by a "segment|instrument|FT code"
 * string, with side maps from composite symbol to FT code, from description to symbol and from
 * source to short name. LoadTPContributorsFOREXTDRScripMasterFileInfo numbers each record from a
 * list and passes it to UpdateTPContributorsFOREXTDRScripInfo, which fills the index and then the
 * side maps, while a shared record counter and the minimum and maximum last-update times are kept
 * up to date. Lookups go from an FT code, symbol or description to a detail object that fills the
 * caller's record, or they copy or prefix-filter all records into a linked list. Changed records
 * are first queued by AddInChangeRecordsHash; WriteTPContributorsFOREXTDRScrip then writes each
 * one as a fixed-size marshalled struct at its record's offset in an already open file and clears
 * the queue. Cleanup empties the index and maps but leaves the queue, the counter and the times.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    //-----------------------------------------------------------------------------
    ///<summary>
    /// End of Day TickerPlant Contributors Server FOREXTDR Scrip Information
    ///</summary>
    //-----------------------------------------------------------------------------
    public class CTPContributorsFOREXTDRScripInfo
    {
        //-----------------------------------------------------------------------------
        // Private Data Members.
        //-----------------------------------------------------------------------------
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Main index: each key is the "segment|instrument|FT code" string from CreateKey, and each
        /// value is a CTPContributorsFOREXTDRScripDetail holding the records for that FT code.
        /// Entries are added by AddOrUpdateTPContributorsFOREXTDRScripInfo and read by every lookup
        /// and by the file writer.
        /// </summary>
        private Hashtable m_objTPContributorsFOREXTDRScripInfoHashTable =
            new Hashtable();

        /// <summary>
        /// Maps a composite symbol string to the FT code of the first record seen with that symbol;
        /// later records with the same symbol do not replace the stored FT code.
        /// </summary>
        private Hashtable m_objTPContributorFOREXTDRSymbolHash = new Hashtable();
        /// <summary>
        /// Maps a description to the composite symbol of the first record carrying it, so a
        /// description can be turned into a symbol and then, through the symbol map, into an FT
        /// code.
        /// </summary>
        private Hashtable m_objTDRDescSymbolHash = new Hashtable();
        /// <summary>
        /// Maps a source name to the short name taken from the first record seen for that source.
        /// </summary>
        private Hashtable m_objTPContributorsFOREXTDRSourceHash = new Hashtable();

        /// <summary>
        /// Record counter passed by reference into each detail object on add or update. Load and
        /// Modify raise it by one per ONDEMAND record and set it to -1 for ONDEMAND_NREC transfers.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Lowest last-update time seen. Load and Modify seed it from the first record of their
        /// list; before any seeding it holds the field default 0, so only negative times could
        /// lower it.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Highest last-update time seen. Nothing resets it, not even Cleanup, so it only grows
        /// across loads; because it starts at 0, records whose time is zero or negative never raise
        /// it.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        //-----------------------------------------------------------------------------
        //  Get Method for Last Update Time for Valid Records
        //-----------------------------------------------------------------------------
        public int GetMaxLastUpdateTime()
        {
            // Reflects every record that has passed through
            // AddOrUpdateTPContributorsFOREXTDRScripInfo or
            // ModifyTimeParamForDownLoadTPContributorsFOREXTDRScripMasterFileInfo since the object
            // was created.
            return m_nMaxLastUpdatetime;
        }
        //-----------------------------------------------------------------------------
        //  Get Method for Min Last Update Time for N Records
        //-----------------------------------------------------------------------------
        public int GetMinLastUpdateTime()
        {
            // Meaningful only after a Load or Modify call has seeded the minimum from the first
            // record of its list.
            return m_nMinTime;
        }
        //-----------------------------------------------------------------------------
        //  Creates a unique key which is the concatenation of three values with a '|'
        //  ie. f_nSegmentId      -> contains segid value,
        //      f_nInstrumentType -> contains inst type value and
        //      f_nFTCode         -> contains FT code value.
        //-----------------------------------------------------------------------------
        public  static short CreateKey(int f_nSegmentId,
            int f_nInstrumentType, int f_nFTCode,
            ref string f_strTPContributorsFOREXTDRScripKey)
        {
            // The three numbers are joined in decimal with '|' between them, so CreateKey(1, 2,
            // 300) yields "1|2|300". The separator keeps distinct triples apart: (1, 23, 4) gives
            // "1|23|4" while (12, 3, 4) gives "12|3|4".
            f_strTPContributorsFOREXTDRScripKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString();

            // The key goes back through the ref parameter. The status is SUCCESS for every input,
            // and negative numbers carry their minus sign into the key.
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Checks if Key Exist.
        //-----------------------------------------------------------------------------
        private short IsKeyExist(string f_strTPContributorsFOREXTDRScripKey)
        {
            // Checks only the main index; the symbol map has its own test in IsSymbolKeyExist.
            if (false == m_objTPContributorsFOREXTDRScripInfoHashTable.ContainsKey(f_strTPContributorsFOREXTDRScripKey))
            {
                return (short)BOOLEAN.FALSE;
            }
            return (short)BOOLEAN.TRUE;
        }

        //-----------------------------------------------------------------------------
        // Cleanup or Delete Data in CTPContributorsFOREXTDRScripInfo Hash
        //-----------------------------------------------------------------------------
        public short Cleanup()
        {
            // Empties the main index and the three lookup maps. The pending change queue,
            // m_nRecordNo and the min/max times are left as they are, so a reload after Cleanup
            // keeps counting from the old record counter and keeps the old maximum.
            m_objTPContributorsFOREXTDRScripInfoHashTable.Clear();
            m_objTPContributorFOREXTDRSymbolHash.Clear();
            m_objTPContributorsFOREXTDRSourceHash.Clear();
            m_objTDRDescSymbolHash.Clear();
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Update Hash Containing Scrip Information.
        //-----------------------------------------------------------------------------
        private short AddOrUpdateTPContributorsFOREXTDRScripInfo(
                CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strKey = "";

            CTPContributorsFOREXTDRScripDetail objTPContributorsFOREXTDRScripInfoClass = null;

            // The min/max times are updated before the key is built, so every record passed in
            // counts toward them even if a later step fails.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }

            //-------------------------------------------------------------------------
            // Create Key.
            //-------------------------------------------------------------------------
            if (-1 == CreateKey(17,
                (int)INSTRUMENT_TYPE.FOREX,
                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                ref strKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                       " AddOrUpdateTPContributorsFOREXTDRScripInfo()",
                                       "CreateKey() Failed.",
                                       (short)LOG_SEVERITY.CRITICAL_ERROR);

                return (short)ERROR_CODE.FAILURE;
            }

            //-------------------------------------------------------------------------
            // Check if Key Exist.
            //-------------------------------------------------------------------------
            if ((short)BOOLEAN.TRUE == IsKeyExist(strKey))
            {
                // For an existing key the stored detail object takes in the record. m_nRecordNo is
                // passed by reference, so whatever value the detail leaves in it carries over to
                // the next record.
                objTPContributorsFOREXTDRScripInfoClass = (CTPContributorsFOREXTDRScripDetail)m_objTPContributorsFOREXTDRScripInfoHashTable[strKey];
                if (null != objTPContributorsFOREXTDRScripInfoClass)
                {
                    objTPContributorsFOREXTDRScripInfoClass.UpdateTPContributorsFOREXTDRScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // First record for this FT code: the new detail is filled with the record before
                // it is added to the index under the key.
                objTPContributorsFOREXTDRScripInfoClass = new CTPContributorsFOREXTDRScripDetail();
                if (null != objTPContributorsFOREXTDRScripInfoClass)
                {
                    objTPContributorsFOREXTDRScripInfoClass.UpdateTPContributorsFOREXTDRScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);
                    m_objTPContributorsFOREXTDRScripInfoHashTable.Add(strKey, objTPContributorsFOREXTDRScripInfoClass);
                }
            }

            //-------------------------------------------------------------------------
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Updates intially TPContributorsFOREXTDRScripMaster.dat file in memory[Hash] for InfoFeed.
        //-----------------------------------------------------------------------------
        public short UpdateTPContributorsFOREXTDRScripInfo(CTickerPlantTPContributorsFOREXScripInfo
                    f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //-------------------------------------------------------------------------
            // Call AddOrUpdateTPContributorsFOREXTDRScripInfo to add  record.
            //-------------------------------------------------------------------------
            if (-1 == AddOrUpdateTPContributorsFOREXTDRScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                // If the main index step fails, the symbol and source maps are left alone for this
                // record and -1 goes back to the loader, which stops there.
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                   " UpdateTPContributorsFOREXTDRScripInfo()",
                                                   "AddOrUpdateTPContributorsFOREXTDRScripInfo() Failed.",
                                                   (short)LOG_SEVERITY.CRITICAL_ERROR);
                return -1;
            }
            // This step runs only after the main index has taken the record; a failure here keeps
            // the main index entry but skips the source map.
            if (-1 == AddorUpdateTPContributorFOREXTDRSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                   " UpdateTPContributorsFOREXTDRScripInfo()",
                                                   "AddorUpdateTPContributorFOREXTDRSymbol() Failed.",
                                                   (short)LOG_SEVERITY.CRITICAL_ERROR);
                return -1;
            }

            if (-1 == AddorUpdateTPContributorFOREXTDRSource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                   " UpdateTPContributorsFOREXTDRScripInfo()",
                                                   "AddorUpdateTPContributorFOREXTDRSource() Failed.",
                                                   (short)LOG_SEVERITY.CRITICAL_ERROR);
                return -1;
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        //--------------------------------------------------------------------------------------------------------
        //  Add Source and Source Short Name
        //-------------------------------------------------------------------------------------------------------- 
        private short AddorUpdateTPContributorFOREXTDRSource(CTickerPlantTPContributorsFOREXScripInfo
                f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strSource = "";
            // Hashtable compares the resulting strings by value, so records whose source bytes
            // convert to the same string share one entry.
            strSource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);

            string strSourceShortName = "";
            strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);

            // Only the first short name for a source is kept; a later record with the same source
            // and a different short name leaves the stored one unchanged, and SUCCESS is returned
            // either way.
            if (!m_objTPContributorsFOREXTDRSourceHash.Contains(strSource))
            {
                m_objTPContributorsFOREXTDRSourceHash.Add(strSource, strSourceShortName);
            }
            return (short)ERROR_CODE.SUCCESS;

        }
        //--------------------------------------------------------------------------------------------------------
        // Get Source List
        //-------------------------------------------------------------------------------------------------------- 
        public short GetTPContributorFOREXTDRSourceListInfo(ref ArrayList f_objTPContributorsFOREXTDRSourceArrayList)
        {
            // Appends the source names to the caller's list without clearing it, so calling twice
            // lists each source twice. The order follows the Hashtable, not the load order, and
            // the list must not be null.
            if (0 < m_objTPContributorsFOREXTDRSourceHash.Count)
            {
                f_objTPContributorsFOREXTDRSourceArrayList.AddRange(m_objTPContributorsFOREXTDRSourceHash.Keys);
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Get Source Short Name for Source
        //-----------------------------------------------------------------------------
        public short GetTPContributorFOREXTDRSourceShortName(string f_strSource, ref string f_strSourceShortName)
        {
            // When the source is unknown or the map is empty, the ref argument keeps whatever the
            // caller put in it and SUCCESS is still returned, so the caller must preset it to tell
            // a miss apart from a hit.
            if (0 < m_objTPContributorsFOREXTDRSourceHash.Count)
            {
                if (m_objTPContributorsFOREXTDRSourceHash.Contains(f_strSource))
                {
                    f_strSourceShortName = m_objTPContributorsFOREXTDRSourceHash[f_strSource].ToString();

                }
            }
            return (short)ERROR_CODE.SUCCESS;

        }
        //-----------------------------------------------------------------------------
        //  Add or Updates m_objTPContributorFOREXTDRSymbolHash which contain Symbol and FTCode
        //-------------------------------------------------------------------------------------------------------- 
        private short AddorUpdateTPContributorFOREXTDRSymbol(
            CTickerPlantTPContributorsFOREXScripInfo
                    f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strSymbol = "";
            // A null record adds nothing to either map and still returns SUCCESS.
            if (null != f_objTickerPlantTPContributorsFOREXScripInfo)
            {
                // The composite symbol is mapped to the FT code of the first record that carries
                // it; a duplicate symbol keeps the earlier FT code.
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                if ((short)BOOLEAN.TRUE != IsSymbolKeyExist(strSymbol))
                {
                    m_objTPContributorFOREXTDRSymbolHash.Add(strSymbol, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
                }

                string strDescription = "";
                // Descriptions map to symbols the same way, first record wins, so when two symbols
                // share a description only the first can be reached by that description.
                strDescription = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription);

                if (!m_objTDRDescSymbolHash.Contains(strDescription))
                {
                    m_objTDRDescSymbolHash.Add(strDescription, strSymbol);
                }
            }

            return (short)ERROR_CODE.SUCCESS;
        }

        //-----------------------------------------------------------------------------
        // Check if Symbol  Key Exist.
        //-----------------------------------------------------------------------------
        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
            // Same membership test as IsKeyExist, but against the symbol-to-FT-code map.
            if (false == m_objTPContributorFOREXTDRSymbolHash.ContainsKey(f_strSymbolKey))
            {
                return (short)BOOLEAN.FALSE;
            }
            return (short)BOOLEAN.TRUE;
        }
        //-----------------------------------------------------------------------------
        //-----------------------------------------------------------------------------
        public short GetTPContributorsFOREXTDRScripInfo(int f_nFTCode,
                                byte[] f_btCompositeSymbol,
                                CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strKey = "";
            // Create Key
            CTPContributorsFOREXTDRScripDetail objTPContributorsFOREXTDRScripInfoClass = new CTPContributorsFOREXTDRScripDetail();

            // Uses the same fixed segment and instrument as on insert, so the key matches the one
            // AddOrUpdateTPContributorsFOREXTDRScripInfo stored for this FT code.
            if (-1 == CreateKey(17, (short)INSTRUMENT_TYPE.FOREX, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                   " GetTPContributorsFOREXTDRScripInfo()",
                                                   "CreateKey() Failed.",
                                                   (short)LOG_SEVERITY.CRITICAL_ERROR);
                return -1;
            }

            // Check if Key Exist
            if ((short)BOOLEAN.TRUE == IsKeyExist(strKey))
            {
                // On a hit the detail fills the caller's output record, selecting by FT code and
                // composite symbol, and its -1 becomes FAILURE here. An unknown FT code returns
                // FAILURE with the output untouched.
                objTPContributorsFOREXTDRScripInfoClass =
                    (CTPContributorsFOREXTDRScripDetail)m_objTPContributorsFOREXTDRScripInfoHashTable[strKey];
                if (null != objTPContributorsFOREXTDRScripInfoClass)
                {
                    if (-1 == objTPContributorsFOREXTDRScripInfoClass.GetTPContributorsFOREXTDRScripDetail(f_nFTCode,
                                                f_btCompositeSymbol,
                                                f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return (short)ERROR_CODE.FAILURE;
                    }
                }
            }
            else
            {
                return (short)ERROR_CODE.FAILURE;
            }

            return (short)ERROR_CODE.SUCCESS;
        }

        //-----------------------------------------------------------------------------
        //-----------------------------------------------------------------------------
        public short GetTPContributorsFOREXTDRScripInfo(CTickerPlantPortFolioInfo
                                                        f_objTickerPlantPortFolioInfo,
                                                        ref CLINKLIST
                                                        f_objLinkListTPContributorsFOREXTDRScripMaster)
        {
            // The filtered records are appended to the caller's list by
            // GetTPContributorsFOREXTDRAllInfoLinkList; a -1 from it is logged and passed on.
            if (-1 == GetTPContributorsFOREXTDRAllInfoLinkList(ref f_objLinkListTPContributorsFOREXTDRScripMaster, f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                      " GetTPContributorsFOREXTDRScripInfo()",
                                                      "CreateKey() Failed.",
                                                      (short)LOG_SEVERITY.CRITICAL_ERROR);
                return -1;
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        /// <summary>
        /// Walks every detail in the main index, copies that detail's records into a temporary list
        /// and keeps those whose composite symbol begins with the portfolio's code symbol. Matches
        /// are appended to the caller's list, which is not cleared first; records stay grouped by
        /// detail, but details come in Hashtable order.
        /// </summary>
        public short GetTPContributorsFOREXTDRAllInfoLinkList(ref CLINKLIST
                                                   f_objLinkListTPContributorsFOREXTDRScripMaster
                                                ,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            IDictionaryEnumerator objIDictionaryEnumerator = m_objTPContributorsFOREXTDRScripInfoHashTable.GetEnumerator();
            CLINKLIST objLinkListDetailRecords = new CLINKLIST();
            while (objIDictionaryEnumerator.MoveNext())
            {
                CTickerPlantTPContributorsFOREXScripInfo CTickerPlantTPContributorsFOREXScripInfo;
                CTPContributorsFOREXTDRScripDetail objPortFolioInfoClass = (CTPContributorsFOREXTDRScripDetail)objIDictionaryEnumerator.Value;

                // A fresh temporary list for each detail keeps one detail's records out of the
                // next detail's scan.
                objLinkListDetailRecords = new CLINKLIST();
                objPortFolioInfoClass.GetTPContributorsFOREXTDRDetailRecords(objLinkListDetailRecords);
                for (int nLoopCntr = 0; nLoopCntr < objLinkListDetailRecords.GetNoOfNodes(); nLoopCntr++)
                {
                    CTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    if (nLoopCntr == (int)0)
                    {
                        CTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)objLinkListDetailRecords.GetNode(nLoopCntr);
                    }
                    else
                    {
                        CTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)objLinkListDetailRecords.GetNode(nLoopCntr);
                    }
                   
                    if (null != CTickerPlantTPContributorsFOREXScripInfo)
                    {
                        // Prefix match: a portfolio symbol "EUR" keeps composite symbols "EURUSD"
                        // and "EURINR" but not "USDEUR". StartsWith with a single string argument
                        // compares using the current culture in .NET.
                        string strSymbols = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        string strCompositeSymbols=CCommonFunctions.RemoveTrailingNullChar(
                                                CTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                 
                        if (strCompositeSymbols.StartsWith(strSymbols))
                        {
                            f_objLinkListTPContributorsFOREXTDRScripMaster.AddNode(CTickerPlantTPContributorsFOREXScripInfo);
                        }
                    }
                }
                // The temporary list is emptied once all of its nodes have been checked.
                objLinkListDetailRecords.DeleteAllNodes();

            }
            return (short)ERROR_CODE.SUCCESS;
        }

        //-----------------------------------------------------------------------------
        // GetSymbol without Source
        //-----------------------------------------------------------------------------
        public short GetTPContributorFOREXTDRSymbol(ref ArrayList f_strArrayList)
        {
            // Despite the method name, these are the description keys of m_objTDRDescSymbolHash,
            // not composite symbols. They are appended to the caller's list, which is not cleared
            // first.
            f_strArrayList.AddRange(m_objTDRDescSymbolHash.Keys);
            return (short)ERROR_CODE.SUCCESS;
        }

        //-----------------------------------------------------------------------------
        // GetScrip Info for Symbol and Description
        //-----------------------------------------------------------------------------
        public short GetTPContributorFOREXTDRScripInfo(byte[] f_btCompositeSymbol,
            CTickerPlantTPContributorsFOREXScripInfo
                    f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            IDictionaryEnumerator objEnum = m_objTPContributorFOREXTDRSymbolHash.GetEnumerator();

            // The input is tried first as a composite symbol and then as a description; an input
            // found in neither map returns -1.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            if (true == m_objTPContributorFOREXTDRSymbolHash.Contains(strSymbol))
            {
                string strKey1 = strSymbol;
                string strKey = "";
                // Symbol hit: the stored FT code rebuilds the main key, and the caller's own bytes
                // are passed to the detail as the composite symbol.
                int Nft = (int)m_objTPContributorFOREXTDRSymbolHash[strKey1];

                if (-1 == CreateKey(17,
                (int)INSTRUMENT_TYPE.FOREX, Nft,
                ref strKey))
                {
                    return -1;
                }

                // If the FT code has no entry in the main index, the branch falls through to
                // SUCCESS and leaves the output record untouched.
                if (m_objTPContributorsFOREXTDRScripInfoHashTable.ContainsKey(strKey))
                {
                    CTPContributorsFOREXTDRScripDetail objTPContributorsFOREXTDRScripInfoClass = new CTPContributorsFOREXTDRScripDetail();
                    objTPContributorsFOREXTDRScripInfoClass =
                       (CTPContributorsFOREXTDRScripDetail)m_objTPContributorsFOREXTDRScripInfoHashTable[strKey];

                    if (-1 == objTPContributorsFOREXTDRScripInfoClass.GetTPContributorsFOREXTDRScripDetail(Nft,
                                                f_btCompositeSymbol,
                                                f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else if(m_objTDRDescSymbolHash.Contains(strSymbol))
            {
                 // Description hit: the description maps to a symbol and that symbol to its FT
                 // code. Because the input bytes hold a description, the detail receives the ASCII
                 // bytes of the mapped symbol; Encoding.ASCII turns any character outside ASCII
                 // into '?'.
                 string strKey1=(string)m_objTDRDescSymbolHash[strSymbol];
                 string strKey = "";
                int Nft=(int)m_objTPContributorFOREXTDRSymbolHash[strKey1];

                if (-1 == CreateKey(17,
                (int)INSTRUMENT_TYPE.FOREX, Nft,
                ref strKey))
                {
                    return -1;
                }

                // As in the symbol branch, a missing main-index entry still ends in SUCCESS
                // without filling the output.
                if (m_objTPContributorsFOREXTDRScripInfoHashTable.ContainsKey(strKey))
                {
                    CTPContributorsFOREXTDRScripDetail objTPContributorsFOREXTDRScripInfoClass = new CTPContributorsFOREXTDRScripDetail();
                    objTPContributorsFOREXTDRScripInfoClass =
                       (CTPContributorsFOREXTDRScripDetail)m_objTPContributorsFOREXTDRScripInfoHashTable[strKey];

                    if (-1 == objTPContributorsFOREXTDRScripInfoClass.GetTPContributorsFOREXTDRScripDetail(Nft,Encoding.ASCII.GetBytes(strKey1),
                                                f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            
            }
            else
            {
                // The input is neither a known symbol nor a known description.
                return -1;
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Loads Scrip Master from scrip master file (.dat).
        //-----------------------------------------------------------------------------
        public short LoadTPContributorsFOREXTDRScripMasterFileInfo(CLINKLIST
                                                        f_objTPContributorsScripMasterList
                                                        , TransferType
                                                        f_enumTransferType)
        {
           CTickerPlantTPContributorsFOREXScripInfo objTickerPlantScripRecords = null;
            //-------------------------------------------------------------------------
            // Iterate through Scrip Master File Linked list and update Record No. for
            // each Scrip Master Record.
            //-------------------------------------------------------------------------
            int nNoOfScrips = f_objTPContributorsScripMasterList.GetNoOfNodes();
            // The first node is fetched with GetFirstNode and each later one with GetNextNode, so
            // the count read before the loop decides how many nodes are visited.
            for (int nLoopCounter = 0;
                     nLoopCounter < nNoOfScrips; nLoopCounter++)
            {
                if (0 == nLoopCounter)
                {
                    objTickerPlantScripRecords =
                        (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantScripRecords =
                        (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantScripRecords)
                {
                    if (0 == nLoopCounter)
                    {
                        // Only the first node seeds the minimum; if that node is null, the minimum
                        // keeps its earlier value.
                        m_nMinTime = objTickerPlantScripRecords.m_objScripDetail.m_nLastUpdateTime;
                    }

                    //-------------------------------------------------------------------------
                    // Update Record No. in Class. Add 1 because Records Start from 1.
                    //-------------------------------------------------------------------------
                    if (TransferType.TR_TYPE_ONDEMAND == f_enumTransferType)
                    {
                        // ONDEMAND numbers records by list position starting at 1, so the third
                        // node gets 3. m_nRecordNo is also raised once per non-null node before
                        // the record reaches the index. Transfer types other than the two handled
                        // here leave the record number as it came.
                        objTickerPlantScripRecords.m_objScripDetail.m_nRecordNo = nLoopCounter + 1;
                        m_nRecordNo++;
                    }
                    else if (TransferType.TR_TYPE_ONDEMAND_NREC == f_enumTransferType)
                    {
                        // ONDEMAND_NREC sets each record's number to 0 and the shared counter to
                        // -1.
                        objTickerPlantScripRecords.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    //-------------------------------------------------------------------------
                    // Updates m_objTPContributorsFOREXTDRScripInfoHashTable Hash
                    //-------------------------------------------------------------------------
                    if (-1 == UpdateTPContributorsFOREXTDRScripInfo(objTickerPlantScripRecords))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                   " LoadTPContributorsFOREXTDRScripMasterFileInfo()",
                                                   " UpdateTPContributorsFOREXTDRScripInfo() Failed.",
                                                   (short)LOG_SEVERITY.CRITICAL_ERROR);
                        return -1;
                    }
                }
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Updates Record No. and Min/Max Last Update Time from Scrip Master Records.
        //-----------------------------------------------------------------------------
        public short ModifyTimeParamForDownLoadTPContributorsFOREXTDRScripMasterFileInfo(
                                                        CLINKLIST
                                                        f_objTPContributorsScripMasterList,
                                                        TransferType
                                                        f_enumTransferType)
        {
            // Uses the same walk and numbering as LoadTPContributorsFOREXTDRScripMasterFileInfo,
            // but records are not added to the index or maps; only record numbers, m_nRecordNo and
            // the min/max times change.
            CTickerPlantTPContributorsFOREXScripInfo objTickerPlantScripRecords = null;
            //-------------------------------------------------------------------------
            // Iterate through Scrip Master File Linked list and update Record No. for
            // each Scrip Master Record.
            //-------------------------------------------------------------------------
            int nNoOfScrips = f_objTPContributorsScripMasterList.GetNoOfNodes();
            int nLoopCounter = 0;
            for (nLoopCounter = 0;
                     nLoopCounter < nNoOfScrips; nLoopCounter++)
            {
                if (0 == nLoopCounter)
                {
                    objTickerPlantScripRecords =
                        (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantScripRecords =
                        (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if ((CTickerPlantTPContributorsFOREXScripInfo)null != objTickerPlantScripRecords)
                {
                    if (0 == nLoopCounter)
                    {
                        m_nMinTime = objTickerPlantScripRecords.m_objScripDetail.m_nLastUpdateTime;
                    }

                    //-------------------------------------------------------------------------
                    // Update Record No. in Class. Add 1 because Records Start from 1.
                    //-------------------------------------------------------------------------
                    if (TransferType.TR_TYPE_ONDEMAND == f_enumTransferType)
                    {
                        objTickerPlantScripRecords.m_objScripDetail.m_nRecordNo = nLoopCounter + 1;
                        // Calling this after a Load with ONDEMAND raises m_nRecordNo a second time
                        // for each record.
                        m_nRecordNo++;
                    }
                    else if (TransferType.TR_TYPE_ONDEMAND_NREC == f_enumTransferType)
                    {
                        objTickerPlantScripRecords.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // The min/max tracking is done inline here because these records do not go
                    // through AddOrUpdateTPContributorsFOREXTDRScripInfo. Times 500, 300, 800 give
                    // a minimum of 300 and, starting from 0, a maximum of 800.
                    if (objTickerPlantScripRecords.m_objScripDetail.m_nLastUpdateTime
                        > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime
                            = objTickerPlantScripRecords.m_objScripDetail.m_nLastUpdateTime;
                    }

                    if (objTickerPlantScripRecords.m_objScripDetail.m_nLastUpdateTime
                        < m_nMinTime)
                    {
                        m_nMinTime
                            = objTickerPlantScripRecords.m_objScripDetail.m_nLastUpdateTime;
                    }


                }
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Used in OnDemand to Download Changed Records
        //-----------------------------------------------------------------------------
        public short AddInChangeRecordsHash(CLINKLIST
                                                        f_objTPContributorsScripMasterList)
        {
            // Only queues changed records for WriteTPContributorsFOREXTDRScrip; nothing is written
            // to disk and the main index is not updated here.
            CTickerPlantTPContributorsFOREXScripInfo objTickerPlantScripRecords = null;
            //-------------------------------------------------------------------------
            // Iterate through Scrip Master File Linked list and add each changed
            // Scrip Master Record.
            //-------------------------------------------------------------------------
            int nNoOfScrips = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for (int nLoopCounter = 0;
                     nLoopCounter < nNoOfScrips; nLoopCounter++)
            {
                if (0 == nLoopCounter)
                {
                    objTickerPlantScripRecords =
                        (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantScripRecords =
                        (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantScripRecords)
                {
                    string strSourceKey = "";

                    //-------------------------------------------------------------------------
                    // Create Source Key
                    //-------------------------------------------------------------------------
                    if (-1 == CTPContributorsCrossCurrencyScripDetail.CreateSourceKey(
                                            objTickerPlantScripRecords.m_objTickerPlantMsgHeader.m_nSegmentId,
                                            objTickerPlantScripRecords.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                            objTickerPlantScripRecords.m_objScripDetail.m_nFTCode,
                                            objTickerPlantScripRecords.m_objScripDetail.m_btCompositeSymbol,
                                            objTickerPlantScripRecords.m_objScripDetail.m_btSource,
                                            ref strSourceKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                       "  AddInChangeRecordsHash()",
                                                       "CreateSourceKey() Failed.",
                                                       (short)LOG_SEVERITY.CRITICAL_ERROR);
                        // A key failure stops the rest of the list; records queued before it stay
                        // in the queue.
                        return -1;
                    }

                    // The latest record queued for a source key wins. A later change to the same
                    // key before the next write replaces the queued one.
                    if (false == m_objUpdatedKeyHashTable.Contains(strSourceKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strSourceKey, objTickerPlantScripRecords);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[strSourceKey] = objTickerPlantScripRecords;
                    }
                }
            }
            return (short)ERROR_CODE.SUCCESS;
        }
        //-----------------------------------------------------------------------------
        // Writes scrip master  in scrip master file every time its updated.
        //-----------------------------------------------------------------------------
        public short WriteTPContributorsFOREXTDRScrip()
        {
            // Writes each queued change back into the scrip master file at its record's position,
            // then empties the queue.
            try
            {
                //-------------------------------------------------------------------------
                // Variable Declerations and Initializations.
                //-------------------------------------------------------------------------
                string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                     "\\MarketViewTerminalMasters\\TPContributorsTDRScripMaster.dat";
                // The stream comes from the CGetTPContributorsFOREXTDRScripFromFile singleton;
                // this method neither opens nor closes it, so it must already be open for writing.
                FileStream objTickerPlantTPContributorsScripMasterFileStreamObject =
                             CGetTPContributorsFOREXTDRScripFromFile.GetObj_CGetTPContributorsFOREXTDRScripFromFile().l_ReadFileTPContributorsFOREXTDR;
                //-------------------------------------------------------------------------
                // Iterate through Update[Changed] hash table to update the changed records.
                //-------------------------------------------------------------------------
                IDictionaryEnumerator enumUpdatedKeyHashTable = m_objUpdatedKeyHashTable.GetEnumerator();
                while (enumUpdatedKeyHashTable.MoveNext())
                {
                    // The queue key is the source key built in AddInChangeRecordsHash.
                    string strAllSourceKey = enumUpdatedKeyHashTable.Key.ToString();
                    CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    objTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)enumUpdatedKeyHashTable.Value;

                    //-------------------------------------------------------------------------
                    // Create key. Needed to access Hash
                    //-------------------------------------------------------------------------
                    string strKey = "";
                    // This key uses the record's own header segment and instrument type, so a
                    // queued record is found only when these equal 17 and FOREX, the values used
                    // on insert. After a failure here the loop moves on to the next record.
                    if (-1 == CreateKey(objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        objTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                        objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                        ref strKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                       "  WriteTPContributorsFOREXTDRScrip()",
                                                       "CreateKey() Failed.",
                                                       (short)LOG_SEVERITY.CRITICAL_ERROR);
                    }
                    else
                      // Checks if Key is Present in the Hash for Scrip Info
                    if (true == m_objTPContributorsFOREXTDRScripInfoHashTable.ContainsKey(strKey))
                    {

                        //-------------------------------------------------------------------------
                        CTPContributorsFOREXTDRScripDetail objTPContributorsFOREXTDRScripInfoClass = new CTPContributorsFOREXTDRScripDetail();
                        objTPContributorsFOREXTDRScripInfoClass = (CTPContributorsFOREXTDRScripDetail)(m_objTPContributorsFOREXTDRScripInfoHashTable[strKey]);

                        //-------------------------------------------------------------------------
                        // Get the Record No. for the Source Key
                        //-------------------------------------------------------------------------
                        int nRecordNo = 0; ;
                        // The detail maps the source key to the record's number in the file; when
                        // it returns -1 the record is skipped without a log entry and is not
                        // written.
                        if (-1 != objTPContributorsFOREXTDRScripInfoClass.GetTPContributorsFOREXTDRScripDetail(strAllSourceKey, ref nRecordNo))
                        {


                            //-------------------------------------------------------------------------
                            objTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nRecordNo;

                            //-------------------------------------------------------------------------
                            // Write to file At the calcuated offset
                            //-------------------------------------------------------------------------
                            tagInfoFeedTPContributorsFOREXScripInfo stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                            // The class is converted into the fixed-layout struct that forms one
                            // file record.
                            ConvertClassToStructInfo(objTPContributorsFOREXScripInfo, ref stInfoFeedTPContributorsFOREXScripInfo);
                            //------------------------------------------------------------------------
                            int nMarshalSize = Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo);
                            IntPtr ptrDataPointer;
                            Byte[] m_btDataBuffer = new Byte[nMarshalSize];

                            // The struct is laid out in unmanaged memory, copied into the managed
                            // buffer, and the unmanaged block is freed right after the copy.
                            ptrDataPointer = Marshal.AllocCoTaskMem(m_btDataBuffer.Length);
                            Marshal.StructureToPtr(stInfoFeedTPContributorsFOREXScripInfo, ptrDataPointer, true);
                            Marshal.Copy(ptrDataPointer, m_btDataBuffer, 0, m_btDataBuffer.Length);
                            Marshal.FreeCoTaskMem(ptrDataPointer);


                            // Records are numbered from 1, so record n starts at (n - 1) * size:
                            // with a 300-byte record, record 3 is written at byte 600. A record
                            // number below 1 gives a negative offset, which FileStream.Seek
                            // rejects with an IOException that the catch turns into FAILURE.
                            objTickerPlantTPContributorsScripMasterFileStreamObject.Seek((long)((objTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo - 1) * nMarshalSize),
                                SeekOrigin.Begin);
                            // The write replaces the bytes in place; the file grows only when the
                            // offset is at or past its current end.
                            objTickerPlantTPContributorsScripMasterFileStreamObject.Write(m_btDataBuffer, 0, nMarshalSize);
                        }

                    }
                    else
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                               "  WriteTPContributorsFOREXTDRScrip()",
                                                               "Key does not exist in Hash",
                                                               (short)LOG_SEVERITY.CRITICAL_ERROR);
                        // A queued record whose key is missing from the main hash is skipped.
                        // Records later in the enumeration are still written.
                        continue;
                    }
                }
                // The change queue is cleared only after every queued record has been handled. An
                // exception leaves it in place, so the same records are tried again on the next
                // call.
                m_objUpdatedKeyHashTable.Clear();
                return (short)ERROR_CODE.SUCCESS;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failed Seek or Write, is logged and reported as
                // FAILURE. Records already written stay on disk, and the queue is not cleared.
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                                                       "  WriteTPContributorsFOREXTDRScrip()",
                                                       ex.Message,
                                                       (short)LOG_SEVERITY.CRITICAL_ERROR);
                return (short)ERROR_CODE.FAILURE;
            }
        }
        //-----------------------------------------------------------------------------
        // Copy Scrip Master Info to Linked List
        //-----------------------------------------------------------------------------
        public short GetTPContributorsFOREXTDRScripInfo(
            CLINKLIST f_objLinkListTPContributorsFOREXTDRScripMaster)
        {
            IDictionaryEnumerator objIDictionaryEnumerator =
                    m_objTPContributorsFOREXTDRScripInfoHashTable.GetEnumerator();

            CTPContributorsFOREXTDRScripDetail
                    objTPContributorsFOREXTDRScripInfoClass = null;
            // Unlike GetTPContributorsFOREXTDRAllInfoLinkList, this overload empties the caller's
            // list first, then every detail appends all of its records without filtering.
            f_objLinkListTPContributorsFOREXTDRScripMaster.DeleteAllNodes();
            while (objIDictionaryEnumerator.MoveNext())
            {
                objTPContributorsFOREXTDRScripInfoClass =
                            (CTPContributorsFOREXTDRScripDetail)objIDictionaryEnumerator.Value;
                objTPContributorsFOREXTDRScripInfoClass.GetTPContributorsFOREXTDRDetailRecords(
                                f_objLinkListTPContributorsFOREXTDRScripMaster);
            }

            return (short)ERROR_CODE.SUCCESS;
        }

        //-----------------------------------------------------------------------------
        // function name   : ConvertClassToStructInfo
        // description     : This Function converts data from TickerPlant Scrip format to Infofeed Scrip Format
        // return type     : Success / Failure 
        //---------------------------------------------------------------------------------------
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            // Header fields are copied one by one; byte fields go into freshly allocated
            // fixed-length arrays.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            // Buffer.BlockCopy throws ArgumentException when the source array is shorter than the
            // count, for example a 10-byte version field against the 12 bytes copied here; inside
            // WriteTPContributorsFOREXTDRScrip that ends the write with FAILURE and keeps the
            // queue.
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            // Scalar detail fields are copied unchanged. The record number is not among them, so
            // the number set before this call only decides the file offset.
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;

            // Text fields are copied at fixed widths: 41 bytes for the composite symbol, 21 for
            // the exchange symbol, 21 for the source, 7 for the short name, 11 for the short
            // symbol, 26 for the unique symbol and 65 for the description. Bytes past these widths
            // in longer source arrays are not copied.
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);

            // Returns SUCCESS once every field is copied; a copy error reaches the caller only as
            // an exception from BlockCopy.
            return (short)ERROR_CODE.SUCCESS;

        }//End of 'ConvertClassToStructInfo'
    }

}
