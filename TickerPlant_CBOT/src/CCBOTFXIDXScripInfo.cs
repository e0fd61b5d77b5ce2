/*
 * Holds an in-memory index of scrip master records that are read as fixed-size binary records, and
 * answers portfolio, symbol, expiry, strike and quick-watch queries against that index.
 * GetCBOTFXIDXScripMasterFileInfo turns the file into CLINKLIST nodes.
 * LoadCBOTFXIDXScripMasterFileInfo then feeds each node with a non-zero real-time flag into four
 * shared tables: a per-FTCode detail table, a table of exchange symbols keyed by FTCode,
 * instrument, session and option type, a symbol-to-FTCode table, and a display-string-to-symbol
 * table. Most queries first pick candidate FTCodes by matching symbol text, then rebuild the same
 * keys to fetch each record by FTCode and exchange-symbol bytes, and filter on session, expiry,
 * option type and strike. AddInChangeRecordsHash queues changed records, and WriteCBOTFXIDXScrip
 * writes them back in place at offsets taken from their 1-based record numbers, then clears the
 * queue.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;
using System.Collections.Generic;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// This is CCBOTFXIDXScripInfo class, a store for CCBOTFXIDXScripDetail.
    /// </summary>
    public class CCBOTFXIDXScripInfo
    {
        #region Private Variables

        /// <summary>
        /// Hashtable to Store CCBOTFXIDXScripDetail objects.
        /// </summary>
        private Hashtable m_objCBOTFXIDXScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Maps a symbol's text, with trailing nulls removed, to the FTCode of the first loaded
        /// record that has that symbol. A later record with the same symbol but a different FTCode
        /// is not recorded. Most queries scan these keys by prefix, substring or equality to pick
        /// the candidate FTCodes they then search.
        /// </summary>
        private Hashtable m_objCBOTFXIDXSymbolAndFTCodeHashTable = new Hashtable();

        /// <summary>
        /// Maps a portfolio key from CreatePortfolioKey, such as "48|1|705|OPTION|1|XY", to an
        /// inner Hashtable. The inner table's keys are exchange-symbol strings and its values are
        /// the records' exchange-symbol byte arrays. Queries rebuild this key from the request's
        /// instrument, session and option type to list the exchange symbols stored under one
        /// FTCode.
        /// </summary>
        private Hashtable m_objCBOTFXIDXFilteredHashTable = new Hashtable();

        /// <summary>
        /// Maps a display string to its plain symbol. The display string is the symbol, a space,
        /// and the part of the exchange symbol after the last ':' cut before the first backslash,
        /// for example "AB Z9" to "AB". Queries use it to turn such a display string back into the
        /// symbol that keys the symbol-to-FTCode table.
        /// </summary>
        private Hashtable m_objCBOTFXIDXExchangeSymbolHashTable = new Hashtable();

        /// <summary>
        /// Hashtable to Store Updated Records.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Variable to store the Record Number.
        /// </summary>
        private int m_nRecordNo = 0;
        /// <summary>
        /// Smallest last-update time of the current load. It starts at 0 and, apart from the
        /// seeding done by LoadCBOTFXIDXScripMasterFileInfo or
        /// ModifyTimeParameterForCBOTFXIDXScripMasterFileInfo, it only ever moves down. A load that
        /// skips the seeding would therefore leave it at 0 for positive times.
        /// </summary>
        int m_nMinTime = 0;
        /// <summary>
        /// Largest last-update time seen by AddOrUpdateCBOTFXIDXScrip and
        /// ModifyTimeParameterForCBOTFXIDXScripMasterFileInfo. It only ever moves up. Neither
        /// Cleanup nor a new load resets it, so it holds the maximum across every load in the
        /// object's life.
        /// </summary>
        int m_nMaxLastUpdatetime = 0;
        #endregion Private Variables

        #region Public Method
        /// <summary>
        /// This method Clears all the Records From the Hashtable.
        /// </summary>
        /// <returns></returns>
        public short Cleanup()
        {
            // Emptying the detail table, together with the four clears below, drops every indexed
            // record and every queued change. After this, every query finds nothing and
            // WriteCBOTFXIDXScrip has nothing to write.
            m_objCBOTFXIDXScripInfoHashtable.Clear();

            m_objCBOTFXIDXSymbolAndFTCodeHashTable.Clear();

            m_objCBOTFXIDXFilteredHashTable.Clear();

            m_objCBOTFXIDXExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            // Always 0. m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime keep their values, so the
            // HTTP counter reset and the min-time seeding of the next load are what restart the
            // first two.
            return 0;
        }
        /// <summary>
        /// This method Gets the Max Time Stamp from the loaded file.
        /// </summary>
        /// <returns></returns>
        public int GetFXIDXMaxLastUpdateTime()
        {
            // Returns the stored maximum as it stands. Before any load it is 0.
            return m_nMaxLastUpdatetime;
        }
        /// <summary>
        /// This method Gets the Min Time Stamp from the loaded file.
        /// </summary>
        /// <returns></returns>
        public int GetFXIDXMinLastUpdateTime()
        {
            // This is the smallest last-update time seen, seeded from the first flagged list
            // node of the load.
            return m_nMinTime;
        }
        /// <summary>
        /// THis method Checks file size Integrity Correct or Not
        /// </summary>
        /// <param name="f_nFileSize">File Size in Bytes</param>
        /// <returns>0 : On Success</returns>
        public short CheckFileSizeIntegrityFXIDX(long f_nFileSize)
        {
            // A valid file holds only whole fixed-size records, so its length must be an exact
            // multiple of the marshaled record size. With a record size of S, a length of 3S
            // returns 0 and a length of 3S+1 returns -1. An empty file, length 0, also passes.
            if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedCBOTScripInfo()) == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// This method adds or updates a CBOT FXIDX Scrip that is passed to it.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo">CBOT FXIDX Scrip obj.</param>
        /// <returns></returns>
        private short AddOrUpdateCBOTFXIDXScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            // The key is "48|1|FTCode" from CreateKey, so FTCode 705 gives "48|1|705". Every
            // record with one FTCode lands on the same CCBOTFXIDXScripDetail, which later serves
            // lookups by exchange symbol through GetCBOTFXIDXScripDetail.
            string l_strCBOTFXIDXScripKey = "";
            CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = null;

            // The time bounds are widened before the key is built. A record therefore counts
            // toward the min and max even when a later step of the load fails.
            if (f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            }
            // This only lowers a value the loader has already seeded. If m_nMinTime were left at
            // its initial 0, no positive time would ever replace it.
            if (f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            }
            //Create a Key
            if (-1 == CreateKey(48, 1, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode, ref l_strCBOTFXIDXScripKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " AddOrUpdateCBOTFXIDXScrip()", "CreateKey() Failed.");
                return -1;
            }

            // An existing detail for the FTCode simply receives the record. Otherwise a new detail
            // is filled first and only then added, so this path never puts an unfilled detail into
            // the table. m_nRecordNo goes by ref, so the detail sees the counter as
            // LoadCBOTFXIDXScripMasterFileInfo set it for this record.
            if (1 == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strCBOTFXIDXScripKey];

                if (l_objCBOTFXIDXScripDetail != null)
                {
                    //Update the CBOTFXIDX Scrip
                    l_objCBOTFXIDXScripDetail.UpdateCBOTFXIDXScripDetail(f_objTickerPlantCBOTFXIDXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();

                if (l_objCBOTFXIDXScripDetail != null)
                {
                    //Update the CBOT FXIDX Scrip
                    l_objCBOTFXIDXScripDetail.UpdateCBOTFXIDXScripDetail(f_objTickerPlantCBOTFXIDXScripInfo, ref m_nRecordNo);

                    //Add to the CBOT FXIDX Scrip to a Hashtable
                    m_objCBOTFXIDXScripInfoHashtable.Add(l_strCBOTFXIDXScripKey, l_objCBOTFXIDXScripDetail);
                }
            }
            // Returns 0 once the record is merged. The only -1 path is a key failure, which the
            // loader treats as fatal for the whole load.
            return 0;
        }

        /// <summary>
        /// This method adds or updates a CBOT FXIDX Scrip that is passed to it.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo">CBOT FXIDX Scrip obj.</param>
        /// <returns></returns>
        private short AddOrUpdateCBOTFXIDXFilteredScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            string l_strCBOTFXIDXSymbolFilteredKey = "";
            Hashtable l_objCBOTFXIDXFilteredHashTable;
            // The instrument part of the key comes from the first letter of the exchange symbol.
            // "F..." gives FUTURE and "O..." gives OPTION. Any other first letter leaves the part
            // empty, so that record sits under a key no FUTURE or OPTION request rebuilds.
            string l_strDerivativeType = "";
            // The trimmed exchange-symbol text becomes the inner key. Records under one portfolio
            // key are therefore told apart by exchange symbol.
            string l_strSymbolInterconnect = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

            if (l_strSymbolInterconnect.StartsWith("F"))
            {
                l_strDerivativeType = "FUTURE";
            }
            else if (l_strSymbolInterconnect.StartsWith("O"))
            {
                l_strDerivativeType = "OPTION";
            }

            //Create a Key
            if (-1 == CreatePortfolioKey(48, 1, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode, l_strDerivativeType, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator,
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType), ref l_strCBOTFXIDXSymbolFilteredKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " AddOrUpdateCBOTFXIDXFilteredScrip()", " CreatePortfolioKey() Failed.");
                return -1;
            }

            // For an existing portfolio key, the exchange symbol is added only if it is absent, so
            // a repeated record keeps the byte array stored first. A new portfolio key gets a
            // fresh inner table that holds just this symbol. The value stored is the record's own
            // byte array reference.
            if (1 == IsSymbolAndFTCodeKeyExist(l_strCBOTFXIDXSymbolFilteredKey))
            {
                l_objCBOTFXIDXFilteredHashTable = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXIDXSymbolFilteredKey];
                if (l_objCBOTFXIDXFilteredHashTable != null && !l_objCBOTFXIDXFilteredHashTable.Contains(l_strSymbolInterconnect))
                {
                    l_objCBOTFXIDXFilteredHashTable.Add(l_strSymbolInterconnect, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                    m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXIDXSymbolFilteredKey] = l_objCBOTFXIDXFilteredHashTable;
                }
            }
            else
            {
                l_objCBOTFXIDXFilteredHashTable = new Hashtable();
                l_objCBOTFXIDXFilteredHashTable.Add(l_strSymbolInterconnect, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                m_objCBOTFXIDXFilteredHashTable.Add(l_strCBOTFXIDXSymbolFilteredKey, l_objCBOTFXIDXFilteredHashTable);
            }
            // Returns 0 past the key step. Duplicate exchange symbols are ignored rather than
            // reported.
            return 0;
        }

        /// <summary>
        /// This method adds or updates a CBOT FXIDX Scrip Symbol and its FTCode that is passed to it.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo">CBOT FXIDX Scrip Symbol and FTCode obj.</param>
        /// <returns></returns>
        private short AddOrUpdateCBOTFXIDXSymbolAndFTCode(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            // The plain symbol text becomes the key of the symbol-to-FTCode table and the value in
            // the display table.
            string l_strResult = CCommonFunctions.RemoveTrailingNullChar
                (f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar
                (f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
            // Keeps the part after the last ':', so "FAB:Z9\1" gives "Z9\1". With no ':' at all,
            // LastIndexOf returns -1, the start index becomes 0, and the whole string is kept.
            l_strSymbol = l_strSymbol.Substring(l_strSymbol.LastIndexOf(':') + 1);
            int l_nIndex = l_strSymbol.IndexOf("\\");
            if (l_nIndex != -1)
            {
                // Replace does not change the string's length, so cutting at the first backslash's
                // index gives the same text as taking everything before it: "Z9\1" becomes "Z9".
                l_strSymbol = l_strSymbol.Replace("\\", " ").Substring(0, l_nIndex);
            }

            // The display string is symbol, space, trimmed series. Symbol "AB" with exchange
            // symbol "FAB:Z9\1" gives "AB Z9". GetCBOTFXIDXSymbol and GetCBOTFXIDXStrikePrice
            // rebuild the same form to compare against it.
            l_strSymbol = l_strResult + " " + l_strSymbol;

            // Only the first FTCode per symbol is kept. Later records with the same symbol but
            // another FTCode add nothing here, so symbol-driven queries reach only FTCodes that
            // were first for some matching symbol.
            if (IsSymbolKeyExist(l_strResult) == 0)
            {
                m_objCBOTFXIDXSymbolAndFTCodeHashTable.Add(l_strResult,
                    f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode);
            }
            // Each display string maps to its symbol once, and a repeat is skipped. The first
            // record's symbol therefore stays as the value.
            if (IsKeyExistsInExchangeSymbolHash(l_strSymbol) == 0)
            {
                m_objCBOTFXIDXExchangeSymbolHashTable.Add(l_strSymbol, l_strResult);
            }
            // Always 0. Neither table addition reports duplicates.
            return 0;
        }
        /// <summary>
        /// This method Reads the CBOT FXIDX scrip Master File.
        /// </summary>
        /// <param name="f_strFileName">Name of the scrip master file.</param>
        /// <param name="f_objCBOTScripMasterList">LinkList Object</param>
        /// <returns></returns>
        public short GetCBOTFXIDXScripMasterFileInfo(string f_strFileName, CLINKLIST f_objCBOTScripMasterList)
        {
            FileStream l_fsScripMasterFile, l_fsCBOTScripMasterFile;
            object l_objStruct;
            tagInfoFeedCBOTScripInfo l_stTagInfoFeedCBOTScripInfo;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;

            // Files live in a fixed sub-folder of the application start-up path. The folder is
            // created here when missing, so the existence checks below run against a folder that
            // exists.
            string l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";

            if (l_strPath != null)
            {
                if (Directory.Exists(l_strPath) == false)
                {
                    Directory.CreateDirectory(l_strPath);
                }
            }
            // Makes sure there is exactly one trailing backslash before the file name is appended.
            if (l_strPath.EndsWith(@"\") == false) l_strPath = l_strPath + @"\";
            string l_strScripFile = l_strPath + f_strFileName;

            // The name CBOTFXIDXScripMaster.dat is read through the stream held by the
            // CGetCBOTFXIDXScripFromFile singleton, which this method neither opens nor closes.
            // WriteCBOTFXIDXScrip later writes back through that same stream. A missing file
            // returns 0 with no nodes added.
            if (f_strFileName == "CBOTFXIDXScripMaster.dat")
            {
                if (File.Exists(l_strScripFile) == false)
                {
                    return 0;
                }

                // The shared stream may sit anywhere after earlier reads or writes, so it is
                // rewound to the start before reading.
                l_fsCBOTScripMasterFile = CGetCBOTFXIDXScripFromFile.GetObj_CGetCBOTFXIDXScripFromFile().l_ReadFileCBOTFXIDX;

                //Seek to the Start of the File
                l_fsCBOTScripMasterFile.Seek(0, SeekOrigin.Begin);

                // One buffer, sized to a single marshaled record, is reused for every read. The
                // loop ends when Read returns 0 at the end of the stream.
                byte[] l_btBytes = new byte[Marshal.SizeOf(new tagInfoFeedCBOTScripInfo())];
                while (l_fsCBOTScripMasterFile.Read(l_btBytes, 0, l_btBytes.Length) > 0)
                {
                    //clear l_stTagInfoFeedCBOTScripInfo
                    l_stTagInfoFeedCBOTScripInfo = new tagInfoFeedCBOTScripInfo();

                    //create the obj
                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();

                    //Convert to Appropriate Structure
                    IntPtr l_objPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stTagInfoFeedCBOTScripInfo));
                    // The record bytes are copied into freshly allocated unmanaged memory and
                    // marshaled into a new structure value. Each list node is therefore built from
                    // its own structure, not from the shared buffer.
                    Marshal.Copy(l_btBytes, 0, l_objPointer, Marshal.SizeOf(l_stTagInfoFeedCBOTScripInfo));
                    l_objStruct = Marshal.PtrToStructure(l_objPointer, l_stTagInfoFeedCBOTScripInfo.GetType());
                    l_stTagInfoFeedCBOTScripInfo = (tagInfoFeedCBOTScripInfo)l_objStruct;
                    // DestroyStructure runs on the unmanaged copy after the managed structure has
                    // already received the values. The block itself is released only at the end of
                    // the pass.
                    Marshal.DestroyStructure(l_objPointer, l_stTagInfoFeedCBOTScripInfo.GetType());

                    //Convert Structure to relevant class
                    ConvertStructToClassInfo(l_stTagInfoFeedCBOTScripInfo, l_objTickerPlantCBOTScripInfo);

                    //add node to the linklist
                    f_objCBOTScripMasterList.AddNode(l_objTickerPlantCBOTScripInfo);

                    // Each pass allocates and frees its own unmanaged block, after the node has
                    // been added to the list.
                    Marshal.FreeCoTaskMem(l_objPointer);
                }
            }
            else
            {
                // Any other file name is created empty when it is absent, so the open below finds
                // a file. A new file then yields no nodes.
                if (File.Exists(l_strScripFile) == false)
                {
                    l_fsScripMasterFile = new FileStream(l_strScripFile, FileMode.CreateNew);
                    l_fsScripMasterFile.Close();
                }

                // This stream belongs to this call alone and is closed after the loop, unlike the
                // shared stream in the branch above.
                l_fsScripMasterFile = new FileStream(l_strScripFile, FileMode.Open, FileAccess.Read);

                byte[] l_btBytes = new byte[Marshal.SizeOf(new tagInfoFeedCBOTScripInfo())];
                while (l_fsScripMasterFile.Read(l_btBytes, 0, l_btBytes.Length) > 0)
                {
                    //clear l_stTagInfoFeedCBOTScripInfo
                    l_stTagInfoFeedCBOTScripInfo = new tagInfoFeedCBOTScripInfo();

                    //Create the object
                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();

                    //Convert to Appropriate Structure
                    IntPtr l_objPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stTagInfoFeedCBOTScripInfo));
                    // Same marshaling steps as in the shared-stream branch: copy the bytes to
                    // unmanaged memory, marshal them into the structure, then free the block after
                    // the node is added.
                    Marshal.Copy(l_btBytes, 0, l_objPointer, Marshal.SizeOf(l_stTagInfoFeedCBOTScripInfo));
                    l_objStruct = Marshal.PtrToStructure(l_objPointer, l_stTagInfoFeedCBOTScripInfo.GetType());
                    l_stTagInfoFeedCBOTScripInfo = (tagInfoFeedCBOTScripInfo)l_objStruct;
                    Marshal.DestroyStructure(l_objPointer, l_stTagInfoFeedCBOTScripInfo.GetType());

                    //Convert the Structure to relevant class
                    ConvertStructToClassInfo(l_stTagInfoFeedCBOTScripInfo, l_objTickerPlantCBOTScripInfo);

                    //add node to the linklist
                    f_objCBOTScripMasterList.AddNode(l_objTickerPlantCBOTScripInfo);

                    Marshal.FreeCoTaskMem(l_objPointer);
                }
                l_fsScripMasterFile.Close();
            }
            // Returns 0 for both branches. Read and marshaling exceptions are not caught here and
            // reach the caller.
            return 0;
        }

        /// <summary>
        /// This method Loads the CBOT FXIDX Scrip Master File Info to CCBOTFXIDXScripDetail.
        /// </summary>
        /// <param name="f_objCBOTScripMasterList">LinkList Object</param>
        /// <param name="f_enumTransferType">Transfer Types</param>
        /// <returns></returns>
        public short LoadCBOTFXIDXScripMasterFileInfo(CLINKLIST f_objCBOTScripMasterList, TransferType f_enumTransferType)
        {           
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTFXIDXScripInfo = null;            

            // Get the Number of Nodes
            int l_nSize = f_objCBOTScripMasterList.GetNoOfNodes();

            // For HTTP the class counter restarts at 0 for each load. For MULTICAST it is set to
            // -1 for every flagged node instead. Any other transfer type leaves both the counter
            // and the nodes' record numbers untouched.
            if (f_enumTransferType == TransferType.HTTP)
            {
                //For Start Record Number
                m_nRecordNo = 0;
            }
            // l_bMinTimeSet makes the seeding happen once per call. AddOrUpdateCBOTFXIDXScrip then
            // only lowers m_nMinTime from that seed.
            bool l_bMinTimeSet = false;
            //Iterate thro' the Linklist to get the CBOT FXIDX Scrip Detail Info
            for (int i = 0; i < l_nSize; i++)
            {
                // The first pass calls GetFirstNode and every later pass calls GetNextNode, for
                // GetNoOfNodes passes in total.
                if (i == 0)
                    l_objTickerPlantCBOTFXIDXScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTScripMasterList.GetFirstNode();
                else
                    l_objTickerPlantCBOTFXIDXScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTScripMasterList.GetNextNode();

                // Nodes with a zero real-time flag take no part at all. They are not indexed, do
                // not move the time bounds and do not advance m_nRecordNo, though they still count
                // in i.
                if (l_objTickerPlantCBOTFXIDXScripInfo != null && l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag != 0)
                {
                    //Set the Min Time Stamp from the first flagged node
                    if (!l_bMinTimeSet)
                    {
                        l_bMinTimeSet = true;
                        m_nMinTime = l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    }
                    // Under HTTP a node's record number is its 1-based list position, counting
                    // skipped nodes. If only nodes 0 and 2 are flagged, they get 1 and 3, which
                    // match their positions in a file read in order. m_nRecordNo counts only the
                    // flagged nodes and ends at 2 here.
                    if (f_enumTransferType == TransferType.HTTP)
                    {
                        //Set the Record No.
                        l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = i + 1;                        
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.MULTICAST)
                    {
                        //For Start Record Number
                        l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = 0;
                        // MULTICAST gives every flagged node record number 0 and hands the detail
                        // update a counter of -1.
                        m_nRecordNo = -1;
                    }


                    //Add or Update the CBOT FXIDX Scrip Detail Info
                    if (-1 == AddOrUpdateCBOTFXIDXScrip(l_objTickerPlantCBOTFXIDXScripInfo))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " LoadCBOTFXIDXScripMasterFileInfo()", "AddOrUpdateCBOTFXIDXScrip() Failed.");
                        return -1;
                    }

                    // The three index updates run in this order for every node, and the first -1
                    // ends the load at once. Tables already updated for earlier nodes, and any
                    // update already made for this node, stay as they are.
                    if (-1 == AddOrUpdateCBOTFXIDXFilteredScrip(l_objTickerPlantCBOTFXIDXScripInfo))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " LoadCBOTFXIDXScripMasterFileInfo()", "AddOrUpdateCBOTFXIDXFilteredScrip() Failed.");
                        return -1;
                    }

                    if (-1 == AddOrUpdateCBOTFXIDXSymbolAndFTCode(l_objTickerPlantCBOTFXIDXScripInfo))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " LoadCBOTFXIDXScripMasterFileInfo()", "AddOrUpdateCBOTFXIDXSymbolAndFTCode() Failed.");
                        return -1;
                    }
                }
            }
            return 0; // On Success
        }

        /// <summary>
        /// This method creates the Key for the Hashtable entry. The Key is in the format:
        /// "SegmentId|InstrumentType|FTCode". These has to be unique.
        /// </summary>
        /// <param name="f_nSegmentId">Segment Id.</param>
        /// <param name="f_nInstrumentType">Instrument type.</param>
        /// <param name="f_nFTCode">FTCode.</param>
        /// <param name="f_strCBOTFXIDXScripKey">Scrip Unique Key.</param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCBOTFXIDXScripKey)
        {
            // Builds, for example, "48|1|705" from segment 48, instrument type 1 and FTCode 705.
            // The integer parts are written without padding, so the key length varies with the
            // FTCode.
            f_strCBOTFXIDXScripKey = f_nSegmentId +
                "|" + f_nInstrumentType +
                "|" + f_nFTCode;
            return 0; // On Success
        }

        /// <summary>
        /// This method creates the Key for the Hashtable entry. The Key is in the format:
        /// "SegmentId|InstrumentType|FTCode|Instrument|SessionIndicator|OptionType".
        /// </summary>
        /// <param name="f_nSegmentId">Segment Id.</param>
        /// <param name="f_nInstrumentType">Instrument type.</param>
        /// <param name="f_nFTCode">FTCode.</param>
        /// <param name="f_strInstrument">Instrument</param>
        /// <param name="f_nSessionIndicator">Session Indicator</param>
        /// <param name="f_strOptionType">OptionType</param>
        /// <param name="f_strPortfolioKey">Portfolio Key.</param>
        /// <returns></returns>
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument,int f_nSessionIndicator ,string f_strOptionType, ref string f_strPortfolioKey)
        {
            // Gives, for example, "48|1|705|OPTION|1|XY". A null instrument or option type becomes
            // an empty part, since C# string concatenation treats null as empty. Every
            // filtered-table lookup must use the same instrument, session and option-type text the
            // record was loaded with, or the key will not match.
            f_strPortfolioKey = f_nSegmentId +
                "|" + f_nInstrumentType +
                "|" + f_nFTCode +
                "|" + f_strInstrument +
                "|" + f_nSessionIndicator +
                "|" + f_strOptionType;
            return 0; // On Success
        }

        /// <summary>
        /// This method checks whether the Key Exists in the CBOT FXIDX Scrip Hashtable.
        /// </summary>
        /// <param name="f_strCBOTFXIDXScripKey">FXIDX scrip key</param>
        /// <returns>0 : This entry doesn't exist	1 : This entry exists</returns>
        private short IsKeyExist(string f_strCBOTFXIDXScripKey)
        {
            // Hashtable.ContainsKey throws ArgumentNullException for a null key. Keys built by
            // CreateKey are always non-null strings.
            if (m_objCBOTFXIDXScripInfoHashtable.ContainsKey(f_strCBOTFXIDXScripKey) == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This method checks whether the Key Exists in the CBOT FXIDX symbol and FTCode Hashtable.
        /// </summary>
        /// <returns>0 : This entry doesn't exist	1 : This entry exists</returns>
        private short IsSymbolAndFTCodeKeyExist(string f_strCBOTFXIDXSymbolAndFTCodeKey)
        {
            // Despite its name, this checks the filtered table keyed by portfolio keys, not the
            // symbol-to-FTCode table.
            if (!m_objCBOTFXIDXFilteredHashTable.ContainsKey(f_strCBOTFXIDXSymbolAndFTCodeKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This method checks whether the Key Exists in the CBOT FXIDX symbol Hash.
        /// </summary>
        /// <returns>0 : This entry doesn't exist	1 : This entry exists</returns>
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            // Matches the symbol text exactly and case-sensitively, as the Hashtable uses the
            // string's default equality.
            if (!m_objCBOTFXIDXSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        
        /// <summary>
        /// This method checks whether the Key Exists in the CBOT Exchnage symbol Hash.
        /// </summary>
        /// <returns>0 : This entry doesn't exist	1 : This entry exists</returns>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            // Checks the display-string table, whose keys have the form "AB Z9".
            if (!m_objCBOTFXIDXExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This method Gets the CBOT FXIDX detail for the passed FTCode.
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo">CBOT FXIDX Scrip object which has the relevant data.</param>
        /// <returns></returns>
        public short GetCBOTFXIDXScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            string l_strCBOTFXIDXScripKey = "";
            CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();

            //Create a Key
            if (-1 == CreateKey(48, 1, f_nFTCode, ref l_strCBOTFXIDXScripKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXIDXScripInfo()", "CreateKey() Failed.");
                return -1;
            }

            // Returns -1 when no detail exists for the FTCode or when the detail's lookup for the
            // given exchange-symbol bytes returns -1. A return of 0 means that lookup into the
            // caller's object succeeded.
            if (1 == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strCBOTFXIDXScripKey];

                if (l_objCBOTFXIDXScripDetail != null)
                {
                    //Get the CBOT FXIDX Scrip detail for the FTCode
                    if (-1 == l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTFXIDXScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Appends to the caller's list every record that matches a portfolio request. Symbol text
        /// picks the candidate FTCodes, the request's instrument, session and option type pick the
        /// filtered exchange symbols under each, and expiry and strike narrow the records. The list
        /// is appended to, not cleared, and the return is 0 whether or not anything matched.
        /// </summary>
        public short GetCBOTFXIDXScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCBOTFXIDXScripMaster)
        {
            Hashtable l_objHashTableCBOTFXIDXILFilteredScrips = new Hashtable();
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFTCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            int l_nSegmentId = 48;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            // An empty option type becomes "XX", so the rebuilt portfolio key only meets records
            // whose stored option-type text is "XX". A request of "ALL" is kept as the literal
            // text "ALL" inside that key.
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            string l_strStrikePrice = "";
            double l_dbStrikePrice = 0.0;
            // The request strike is formatted with four decimals, so 123 becomes "123.0000". It is
            // compared as text with each record's formatted strike below.
            double l_dbQWStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strQWStrikePrice = l_dbQWStrikePrice.ToString("0.0000");
            int l_nExpirydate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_strFullCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strSplittedCodeSymbol = "";

            // A space that is not the last character splits the code symbol: "AB Z9" gives product
            // "AB" and remainder "Z9". "AB" or "AB " keeps the whole text, trimmed, with no
            // remainder. A remainder made only of spaces trims to empty and also counts as no
            // remainder.
            if (l_strFullCodeSymbol.Contains(" ") == true && l_strFullCodeSymbol.IndexOf(" ") != l_strFullCodeSymbol.Length - 1)
            {
                //Splitting based on spaces(" ") to separate Product Code and CMBLeg
                l_strCodeSymbol = l_strFullCodeSymbol.Substring(0, l_strFullCodeSymbol.IndexOf(" "));
                l_strSplittedCodeSymbol = l_strFullCodeSymbol.Substring(l_strFullCodeSymbol.IndexOf(" ")).Trim();
            }
            else
            {
                l_strCodeSymbol = l_strFullCodeSymbol.Trim();
            }
           
            // With a remainder, any symbol key that contains the product anywhere is a candidate;
            // without one, only keys that start with it. An empty product matches every key, since
            // every string starts with and contains the empty string.
            while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
            {
                string l_strKey = (string)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Key;
                if (l_strSplittedCodeSymbol != "")
                {
                    if (l_strKey.Contains(l_strCodeSymbol))
                    {
                        l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                        // Candidates are keyed by the FTCode's text, so each FTCode is searched
                        // once even when several symbol keys map to it.
                        if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                            l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
                else
                {
                    if (l_strKey.StartsWith(l_strCodeSymbol))
                    {
                        l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                        if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                            l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }

            // No candidate FTCode means there is nothing to add. The method still returns 0, so a
            // caller can tell an empty result only from the list.
            if (l_objHashTableCBOTFXIDXILFilteredScrips.Count == 0)
            {
                return 0;
            }

            IDictionaryEnumerator l_objHashTableEnumerator = l_objHashTableCBOTFXIDXILFilteredScrips.GetEnumerator();
            while (l_objHashTableEnumerator.MoveNext())
            {
                
                // Each candidate FTCode is searched under the portfolio key built from the
                // request's instrument, session and option type. When the filtered table has no
                // such key, the empty table created below leaves this FTCode adding nothing.
                int l_nCMBCode = (int)l_objHashTableEnumerator.Value;

                string l_strCBOTFXCMBSymbolFilteredKey = "";
                if (-1 == CreatePortfolioKey(l_nSegmentId, 1, l_nCMBCode, l_strInstrument,l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXIDXScripInfo()", "CreatePortfolioKey() Failed.");
                }

                else
                {
                    string l_strKey = "";
                    if (-1 != CreateKey(l_nSegmentId, 1, l_nCMBCode, ref l_strKey))
                    {
                        // If the FTCode has no stored detail, the newly created one is used
                        // instead, so the loop below needs no null check.
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail2 = new CCBOTFXIDXScripDetail();
                        if (1 == IsKeyExist(l_strKey))
                        {
                            l_objCBOTFXIDXScripDetail2 = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey];
                        }
                        Hashtable l_objHashFiltered = new Hashtable();
                        if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                        {
                            l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                        }
                        if (l_objHashFiltered.Count != 0)
                        {
                            IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                            while (l_objFilteredEnumerator.MoveNext())
                            {
                                byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                                // A fresh object is made for each exchange symbol because a
                                // matching one is added to the caller's list and must not be
                                // overwritten by the next fetch.
                                l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                                if (-1 != l_objCBOTFXIDXScripDetail2.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                                {
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                    int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                    string l_strOption = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                    string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                                    // A zero request strike applies the future-or-option rules
                                    // below with no strike test. A non-zero one admits only OPTION
                                    // records whose strike text matches.
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                    {
                                        // With a remainder the record's symbol must equal the
                                        // product exactly. Without one a prefix match is enough,
                                        // so "AB" also admits "ABC". In this method the remainder
                                        // only switches the matching mode; its text is not
                                        // compared with the records.
                                        if (l_strSplittedCodeSymbol != "")
                                        {
                                            // An expiry of 0 in the request accepts any expiry,
                                            // while the session must always be equal.
                                            if (l_strSymbol.Equals(l_strCodeSymbol) && ((l_nExpirydate == 0 || l_nExpirydate == l_nExpiryDate)) &&  (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                            {
                                                // FUTURE needs an exchange symbol starting with F.
                                                // OPTION needs one starting with O, plus an option
                                                // type equal to the request's or a request of "ALL".
                                                // Any other instrument text adds nothing.
                                                if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                                {
                                                    f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                                }
                                                else
                                                {
                                                    if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOption))
                                                    {

                                                        f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (l_strSymbol.StartsWith(l_strCodeSymbol) && ((l_nExpirydate == 0 || l_nExpirydate == l_nExpiryDate)) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                            {
                                                if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                                {
                                                    f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                                }
                                                else
                                                {
                                                    if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOption))
                                                    {

                                                        f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // l_strQWStrikePrice was formatted with four decimals, so
                                        // this test looks for '.' in the current culture's output.
                                        // Where '.' is the decimal separator, the scaled branch
                                        // below is the one taken.
                                        if (l_strQWStrikePrice.Contains(".") == false)
                                        {
                                            // Raw strike as text, unscaled: 12345 gives "12345".
                                            l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                        }
                                        else
                                        {
                                            // Cleared per record so that a strike left over from
                                            // the previous record is never compared.
                                            l_strStrikePrice = "";
                                            if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                                            {
                                                // Without a multiplier, the raw strike is divided by
                                                // 100 and rounded to four places. 12300 gives 123,
                                                // formatted "123.0000", which matches a request
                                                // strike of 123.
                                                l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 100, 4);

                                                if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                                                {
                                                    // With a non-zero multiplier, the raw strike is
                                                    // divided by ten to the power of the multiplier. For
                                                    // example, 12345 with multiplier 2 gives 123.4500.
                                                    l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1, 4) * (1 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                                }
                                                // A record strike of 0 leaves l_strStrikePrice empty,
                                                // so it matches no request strike.
                                                l_strStrikePrice = l_dbStrikePrice.ToString("0.0000");
                                            }
                                        }


                                        // For a non-zero strike only OPTION records with an
                                        // O-prefixed exchange symbol qualify. With a remainder the
                                        // symbol must equal the product, otherwise a prefix match
                                        // is used. In both cases the session and strike text must
                                        // be equal, and a request expiry of 0 accepts any expiry.
                                        if (l_strSplittedCodeSymbol != "")
                                        {
                                            if (l_strSymbol.Equals(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                                l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") &&
                                                l_strQWStrikePrice == l_strStrikePrice && (l_nExpirydate == l_nExpiryDate || l_nExpirydate == 0))
                                            {
                                                f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                            }
                                        }
                                        else
                                        {
                                            if (l_strSymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                                l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") &&
                                                l_strQWStrikePrice == l_strStrikePrice)
                                            {
                                                if (l_nExpirydate == l_nExpiryDate || l_nExpirydate == 0)
                                                {
                                                    f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            }

            
            // Returns 0 whether or not any record was added.
            return 0; // On success
        }

        /// <summary>
        /// Appends every distinct symbol key of the symbol-to-FTCode table to the list, skipping
        /// those already in it; the list is not cleared first. It logs and returns -1 only when the
        /// list is still empty afterwards, which happens when nothing is loaded and the caller
        /// passed an empty list.
        /// </summary>
        public short GetCBOTFXIDXSymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            string l_strKey = "";
            while (l_objIDictionaryEnumerator.MoveNext())
            {
                l_strKey = (string)l_objIDictionaryEnumerator.Key;
                // ArrayList.Contains is a linear search, so the work grows with the square of the
                // number of symbols.
                if (!f_strArrayListSymbol.Contains(l_strKey))
                    f_strArrayListSymbol.Add(l_strKey);
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXIDXSymbol()", "GetCBOTFXIDXSymbol() Failed.");
                return -1;
            }

            return 0;
        }

       
        /// <summary>
        /// Appends display strings such as "AB Z9" for records that match a portfolio request, each
        /// string once. Unlike GetCBOTFXIDXScripInfo, it does not pre-select FTCodes by symbol:
        /// every FTCode in the symbol-to-FTCode table is tried under the rebuilt portfolio key.
        /// Returns 0 in all cases.
        /// </summary>
        public short GetCBOTFXIDXSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            int l_nSegmentId = 48;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
           
            // An empty option type is replaced by "XX" before the portfolio key is built, as in
            // the other portfolio queries.
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            string l_strStrikePrice ="";
            double l_dbStrikePrice = 0.0;
            double l_dbQWStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strQWStrikePrice = l_dbQWStrikePrice.ToString("0.0000");
            int l_nExpirydate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            string l_strFullCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strSplittedCodeSymbol = "";
            // Split as in GetCBOTFXIDXScripInfo: "AB Z9" gives "AB" and "Z9", and text with no
            // inner space is kept whole and trimmed.
            if (l_strFullCodeSymbol.Contains(" ") == true && l_strFullCodeSymbol.IndexOf(" ") != l_strFullCodeSymbol.Length - 1)
            {
                //Splitting based on spaces(" ") to separate Product Code and CMBLeg
                l_strCodeSymbol = l_strFullCodeSymbol.Substring(0, l_strFullCodeSymbol.IndexOf(" "));
                l_strSplittedCodeSymbol = l_strFullCodeSymbol.Substring(l_strFullCodeSymbol.IndexOf(" ")).Trim();
            }
            else
            {
                l_strCodeSymbol = l_strFullCodeSymbol.Trim();
            }
           
            while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
            {
                // An FTCode reached through two symbol keys is searched twice. The Contains checks
                // below keep repeated display strings out of the list.
                int l_nCMBCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;

                string l_strCBOTFXCMBSymbolFilteredKey = "";
                if (-1 == CreatePortfolioKey(l_nSegmentId, 1, l_nCMBCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXIDXSymbol()", "CreatePortfolioKey() Failed.");
                }
                else
                {
                    string l_strKey = "";
                    if (-1 != CreateKey(l_nSegmentId, 1, l_nCMBCode, ref l_strKey))
                    {
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                        if (1 == IsKeyExist(l_strKey))
                        {
                            l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey];
                        }
                        Hashtable l_objHashFiltered = new Hashtable();
                        if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                        {
                            l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                        }
                        if (l_objHashFiltered.Count != 0)
                        {
                            IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                            while (l_objFilteredEnumerator.MoveNext())
                            {
                                byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                                l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                                if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                                {
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                    int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                    string l_strOption = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                    string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                    // Builds the same display form as
                                    // AddOrUpdateCBOTFXIDXSymbolAndFTCode: the part after the last
                                    // ':', cut before the first backslash, prefixed by the symbol
                                    // and a space. "AB" with "FAB:Z9\1" gives "AB Z9".
                                    string l_strSymbolInterconnect = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                    int l_nIndex = l_strSymbolInterconnect.IndexOf("\\");
                                    if (l_nIndex != -1)
                                    {
                                        l_strSymbolInterconnect = l_strSymbolInterconnect.Replace("\\", " ").Substring(0, l_nIndex);
                                    }

                                    l_strSymbolInterconnect = l_strSymbol + " " + l_strSymbolInterconnect;

                                    // With a zero request strike, both branches below apply the
                                    // same test: expiry (0 accepts any), session, and instrument
                                    // with option type. The record's symbol is not compared with
                                    // the code symbol here.
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                    {
                                        if (l_strSplittedCodeSymbol != "")
                                        {
                                            if (((l_nExpirydate == 0 || l_nExpirydate == l_nExpiryDate)) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                            {
                                                if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                                {
                                                    if (!f_strArrayListSymbol.Contains(l_strSymbolInterconnect))
                                                    {
                                                        f_strArrayListSymbol.Add(l_strSymbolInterconnect);
                                                    }
                                                }
                                                else
                                                {
                                                    if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOption))
                                                    {
                                                        if (!f_strArrayListSymbol.Contains(l_strSymbolInterconnect))
                                                        {
                                                            f_strArrayListSymbol.Add(l_strSymbolInterconnect);
                                                        }
                                                    }
                                                }
                                            }


                                        }
                                        else
                                        {
                                            if (((l_nExpirydate == 0 || l_nExpirydate == l_nExpiryDate)) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                            {
                                                if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                                {
                                                    if (!f_strArrayListSymbol.Contains(l_strSymbolInterconnect))
                                                    {
                                                        f_strArrayListSymbol.Add(l_strSymbolInterconnect);
                                                    }
                                                }
                                                else
                                                {
                                                    if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOption))
                                                    {
                                                        if (!f_strArrayListSymbol.Contains(l_strSymbolInterconnect))
                                                        {
                                                            f_strArrayListSymbol.Add(l_strSymbolInterconnect);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // As in GetCBOTFXIDXScripInfo, which branch runs depends
                                        // on the decimal separator in the four-decimal request
                                        // strike.
                                        if (l_strQWStrikePrice.Contains(".") == false)
                                        {
                                            l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                        }
                                        else
                                        {
                                            // Scaling as elsewhere. Without a multiplier, raw
                                            // 12345 becomes 123.45 and is formatted "123.4500".
                                            // With multiplier 3, 12345 times 10^-3 gives 12.345,
                                            // formatted "12.3450".
                                            if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                                            {
                                                l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 100, 4);

                                                if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                                                {
                                                    l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1, 4) * (1 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                                }
                                                l_strStrikePrice = l_dbStrikePrice.ToString("0.0000");
                                            }
                                        }

                                        // With a remainder, the symbol must equal the product and
                                        // the display string must start with the remainder text.
                                        // Without one, a symbol prefix match is used. Both cases
                                        // need an O-prefixed OPTION record, equal session and
                                        // strike text, and an expiry that is equal or requested as
                                        // 0.
                                        if (l_strSplittedCodeSymbol != "")
                                        {
                                            if (l_strSymbol.Equals(l_strCodeSymbol) &&
                                                l_strSymbolInterconnect.StartsWith(l_strSplittedCodeSymbol) &&
                                                l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                                l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") &&
                                                l_strQWStrikePrice == l_strStrikePrice &&
                                                (l_nExpirydate == l_nExpiryDate || l_nExpirydate == 0))
                                            {
                                                if (!f_strArrayListSymbol.Contains(l_strSymbolInterconnect))
                                                {
                                                    f_strArrayListSymbol.Add(l_strSymbolInterconnect);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (l_strSymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                                l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") &&
                                                l_strQWStrikePrice == l_strStrikePrice)
                                            {
                                                if (l_nExpirydate == l_nExpiryDate || l_nExpirydate == 0)
                                                {
                                                    if (!f_strArrayListSymbol.Contains(l_strSymbolInterconnect))
                                                    {
                                                        f_strArrayListSymbol.Add(l_strSymbolInterconnect);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends series strings of records that match a portfolio request. The series keeps
        /// everything after the last ':' and turns each backslash into a space, so "FAB:Z9\1"
        /// yields "Z9 1" rather than the "Z9" used elsewhere. The code symbol is used whole here,
        /// without the space split of the other portfolio queries.
        /// </summary>
        public short GetCBOTFXIDXExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            IDictionaryEnumerator l_objHashTableCBOTFXIDXExchangeSymbolHashTableEnumerator = m_objCBOTFXIDXExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;

            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_btInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strStrikePrice = "";
            string l_strSymbol = "";
            double l_dbStrikePrice = 0.0;
            double l_dbQWStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strQWStrikePrice = l_dbQWStrikePrice.ToString("0.0000");
            int l_nExpirydate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            if (l_strOptionType == "")
                l_strOptionType = "XX";

            // The outer loop walks the display-string table and reads each entry's symbol, and the
            // inner loop tries every FTCode for each entry. The same records are therefore fetched
            // once per display entry, and the Contains checks below stop repeats in the list.
            while (l_objHashTableCBOTFXIDXExchangeSymbolHashTableEnumerator.MoveNext())
            {
                string l_strValue = (string)l_objHashTableCBOTFXIDXExchangeSymbolHashTableEnumerator.Value;

                // This enumerator is created once, before the outer loop, and is reset on each
                // pass.
                l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Reset();
                while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
                {
                    int l_nCMBCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;

                    string l_strCBOTFXCMBSymbolFilteredKey = "";
                    if (-1 == CreatePortfolioKey(48, 1, l_nCMBCode, l_btInstrument, l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXIDXExchangeSymbol()", "CreatePortfolioKey() Failed.");
                    }

                    else
                    {
                        string l_strKey1 = "";
                        if (-1 != CreateKey(48, 1, l_nCMBCode, ref l_strKey1))
                        {
                            CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                            if (1 == IsKeyExist(l_strKey1))
                            {
                                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey1];
                            }
                            Hashtable l_objHashFiltered = new Hashtable();
                            if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                            {
                                l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                            }
                            if (l_objHashFiltered.Count != 0)
                            {
                                IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                                while (l_objFilteredEnumerator.MoveNext())
                                {
                                    byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                                    if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                                    {
                                        string l_strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                        int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                        string l_strOption = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                        string l_strSymbolInterconnect = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);

                                        // Replace swaps every backslash and nothing is cut:
                                        // "Z9\1\2" gives "Z9 1 2".
                                        if (l_strSymbolInterconnect.Contains("\\"))
                                            l_strSymbolInterconnect =  l_strSymbolInterconnect.Replace("\\", " ");

                                        if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                        {
                                            if (l_strSymbol != "")
                                            {
                                                if (l_strSymbol1.Equals(l_strCodeSymbol) && ((l_nExpirydate == 0 || l_nExpirydate == l_nExpiryDate)) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                                {
                                                    if (l_btInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                                    {
                                                        if (!f_strArrayListExchangeSymbol.Contains(l_strSymbolInterconnect))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(l_strSymbolInterconnect);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (l_btInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOption))
                                                        {
                                                            if (!f_strArrayListExchangeSymbol.Contains(l_strSymbolInterconnect))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(l_strSymbolInterconnect);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With a zero request strike, the record's symbol
                                                // must equal the whole code symbol and the session
                                                // must be equal. A request expiry of 0 accepts any
                                                // expiry, and instrument with option type is checked
                                                // as in the other queries.
                                                if (l_strSymbol1.Equals(l_strCodeSymbol) && ((l_nExpirydate == 0 || l_nExpirydate == l_nExpiryDate)) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                                {
                                                    if (l_btInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                                    {
                                                        if (!f_strArrayListExchangeSymbol.Contains(l_strSymbolInterconnect))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(l_strSymbolInterconnect);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (l_btInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOption))
                                                        {
                                                            if (!f_strArrayListExchangeSymbol.Contains(l_strSymbolInterconnect))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(l_strSymbolInterconnect);
                                                            }
                                                        }
                                                    }
                                                }


                                            }
                                        }
                                        else
                                        {
                                            // Same strike formatting as in GetCBOTFXIDXSymbol, so
                                            // the request and record strikes compare as
                                            // four-decimal text such as "123.4500".
                                            if (l_strQWStrikePrice.Contains(".") == false)
                                            {
                                                l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                            }
                                            else
                                            {
                                                if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                                                {
                                                    l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 100, 4);
                                                    if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                                                    {
                                                        l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1, 4) * (1 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                                    }
                                                    l_strStrikePrice = l_dbStrikePrice.ToString("0.0000");
                                                }
                                            }



                                            if (l_strSymbol != "")
                                            {
                                                if (l_strValue.Equals(l_strCodeSymbol) && 
                                                    l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                                    l_btInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && 
                                                    l_strQWStrikePrice == l_strStrikePrice &&
                                                    (l_nExpirydate == l_nExpiryDate || l_nExpirydate == 0))
                                                {
                                                    if (!f_strArrayListExchangeSymbol.Contains(l_strSymbolInterconnect))
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(l_strSymbolInterconnect);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // For a non-zero strike it is the symbol behind the
                                                // current display entry, not the record's own
                                                // symbol, that must equal the code symbol. The
                                                // record must be an O-prefixed OPTION with equal
                                                // session and strike text, and its expiry must be
                                                // equal or requested as 0.
                                                if (l_strValue.Equals(l_strCodeSymbol) &&
                                                    l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                                    l_btInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && 
                                                    l_strQWStrikePrice == l_strStrikePrice)
                                                {
                                                    if (l_nExpirydate == l_nExpiryDate || l_nExpirydate == 0)
                                                    {
                                                        if (!f_strArrayListExchangeSymbol.Contains(l_strSymbolInterconnect))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(l_strSymbolInterconnect);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// This method Converts Structure to Class.
        /// </summary>
        /// <param name="f_stInfoFeedCBOTFXIDXScripinfo">CBOT FXIDX Scrip structure.</param>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo">CBOT FXIDX Scrip obj.</param>
        /// <returns></returns>
        private short ConvertStructToClassInfo(tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTFXIDXScripinfo, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {           
            //Msg Header
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.SegmentId;
            // The header version copies all 12 bytes, as ConvertClassToStructInfo writes 12.
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            //Info
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FTCode;
            // The symbol and exchange symbol copy 21 bytes each and the option type 3, into arrays
            // the target object already owns. A destination shorter than that makes
            // Buffer.BlockCopy throw ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExpiryDate;
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, 3);
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettlementPrice;
            // The LastUpdateTime and RealtimeProcessFlag copied here drive the time bounds and the
            // flag filter in LoadCBOTFXIDXScripMasterFileInfo.
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.RealtimeProcessFlag;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastDeliveryDate;

            return 0;
        }

        /// <summary>
        /// This method Gets the Expiry Dates for the Passed Symbol.
        /// </summary>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_strExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_nSortedlistExpiryDates">String sorted Expiry Dates Array</param>
        /// <returns></returns>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {   
            // The exchange symbol must contain ':'. Without one, LastIndexOf returns -1 and
            // Substring(0, -1) throws ArgumentOutOfRangeException. For "FAB:Z9\1" the prefix is
            // "FAB".
            string l_strSymbol = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string l_strExpmonth = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            // The series is cut at the last backslash, so "Z9\1\2" keeps "Z9\1". The other parsers
            // in this class cut at the first backslash.
            int l_nIndex = l_strExpmonth.LastIndexOf("\\");
            if (l_nIndex != -1)
            {
                l_strExpmonth = l_strExpmonth.Substring(0, l_nIndex);
            }
            
            string l_strCBOTFXIDXScripKey = "";
            if (-1 == CreateKey(48, 1, f_nFTCode, ref l_strCBOTFXIDXScripKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", "  GetExpiryDates()", "CreateKey() Failed.");
            }
            CLINKLIST l_objLinkListRecords = new CLINKLIST();
            // An unknown FTCode leaves the record list empty, and the method returns 0 with
            // nothing added.
            if (m_objCBOTFXIDXScripInfoHashtable.ContainsKey(l_strCBOTFXIDXScripKey))
            {
                CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strCBOTFXIDXScripKey];
                l_objCBOTFXIDXScripDetail.GetCBOTFXIDXDetailRecords(l_objLinkListRecords);
            }

            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            for (int j = 0; j < l_objLinkListRecords.GetNoOfNodes(); j++)
            {
                l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                l_objTickerPlantCBOTScripInfo = (CTickerPlantCBOTScripInfo)l_objLinkListRecords.GetNode(j);

                if (l_objTickerPlantCBOTScripInfo != null)
                {
                    string Exchange_Symbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                    // Every record under the FTCode is parsed the same way, so a stored exchange
                    // symbol without ':' also throws here.
                    string l_strPreviousSymbol = Exchange_Symbol.Substring(0, Exchange_Symbol.LastIndexOf(':'));
                    string l_strPreviousConSeries = Exchange_Symbol.Substring(Exchange_Symbol.LastIndexOf(':') + 1);
                    l_nIndex = l_strPreviousConSeries.LastIndexOf("\\");
                    if (l_nIndex != -1)
                    {
                        l_strPreviousConSeries = l_strPreviousConSeries.Substring(0, l_nIndex);
                    }

                    // A record qualifies when both its prefix and its series equal the request's,
                    // for example "FAB" and "Z9". Its expiry date becomes the SortedList key, so
                    // the dates come out in ascending order.
                    if (l_strPreviousConSeries == l_strExpmonth && l_strSymbol == l_strPreviousSymbol)
                    {
                        //Add to the list which was filtered as per symbol and Instrument type.
                        if (false == f_nSortedlistExpiryDates.Contains(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                        {
                            //Create an Array
                            object[] l_objListExpInfoArray = new object[2];
                            // Only the first record for each expiry date is stored. Its value is a
                            // two-item array holding the full exchange symbol and the first
                            // delivery date.
                            l_objListExpInfoArray[0] = Exchange_Symbol;
                            l_objListExpInfoArray[1] = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate;
                            f_nSortedlistExpiryDates.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objListExpInfoArray);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends distinct expiry dates of records that match the portfolio's code symbol, session
        /// and option type, with the instrument applied through the portfolio key. Dates appear in
        /// the order found, with no sorting. Returns 0 in all cases.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objHashTableCBOTFXIDXILFilteredScrips = new Hashtable();
            string l_strSplittedSymbolString1 = "";
            string l_strSplittedSymbolString2 = "";
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFTCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSegmentId = 48;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            l_strSplittedSymbolString1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // "AB Z9" gives "AB" and "Z9". Text with no inner space, or only a trailing one, is
            // kept whole and trimmed.
            if (l_strSymbol.Contains(" ") == true && l_strSymbol.IndexOf(" ") != l_strSymbol.Length - 1)
            {
                l_strSplittedSymbolString1 = l_strSymbol.Substring(0, l_strSymbol.IndexOf(" "));
                l_strSplittedSymbolString2 = l_strSymbol.Substring(l_strSymbol.IndexOf(" ") + 1).Trim();
            }
            else
            {
                l_strSplittedSymbolString1 = l_strSymbol.Trim();
            }



            while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
            {
                string l_strKey = (string)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Key;
                // With a remainder, the keys are compared against the split product code, such as
                // "AB".
                if (l_strSplittedSymbolString2 != "")
                {
                    if (l_strKey.Equals(l_strSplittedSymbolString1))
                    {
                        l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                        if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                            l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
                else
                {
                    // Without a remainder, any key starting with the code symbol is a candidate,
                    // so "AB" also selects "ABC".
                    if (l_strKey.StartsWith(l_strSplittedSymbolString1))
                    {
                        l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                        if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                            l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }

            // No candidate FTCode returns 0 and leaves the list untouched.
            if (l_objHashTableCBOTFXIDXILFilteredScrips.Count == 0)
            {
                return 0;
            }

            IDictionaryEnumerator l_objHashTableEnumerator = l_objHashTableCBOTFXIDXILFilteredScrips.GetEnumerator();
            while (l_objHashTableEnumerator.MoveNext())
            {
                int l_nCMBCode = (int)l_objHashTableEnumerator.Value;

                string l_strCBOTFXCMBSymbolFilteredKey = "";
                if (-1 == CreatePortfolioKey(l_nSegmentId, 1, l_nCMBCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.");
                }

                else
                {
                    string l_strKey = "";
                    if (-1 != CreateKey(l_nSegmentId, 1, l_nCMBCode, ref l_strKey))
                    {
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                        if (1 == IsKeyExist(l_strKey))
                        {
                            l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey];
                        }
                        Hashtable l_objHashFiltered = new Hashtable();
                        if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                        {
                            l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                        }
                        if (l_objHashFiltered.Count != 0)
                        {
                            IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                            while (l_objFilteredEnumerator.MoveNext())
                            {
                                byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                                l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                                if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                                {
                                    int l_nExpirydate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                    // Dates already in the list are skipped before any other field
                                    // is read, so each date appears once.
                                    if (!f_nArrayExpiryDates.Contains(l_nExpirydate))
                                    {
                                        string l_strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                      
                                        string l_strOption = CCommonFunctions.RemoveTrailingNullChar(
                                            l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);

                                        // The record's option type must equal the request's
                                        // exactly. With a remainder the symbol must equal the
                                        // product; without one a prefix match is enough. The
                                        // remainder's own text is not compared.
                                        if (l_strSplittedSymbolString2 != "")
                                        {
                                            if (l_strSymbol1.Equals(l_strSplittedSymbolString1) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator) &&
                                                (l_strOptionType != "" && l_strOptionType == l_strOption))
                                            {
                                                f_nArrayExpiryDates.Add(l_nExpirydate);
                                            }
                                        }
                                        else
                                        {
                                            if (l_strSymbol1.StartsWith(l_strSplittedSymbolString1) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator) &&
                                                (l_strOptionType != "" && l_strOptionType == l_strOption))
                                            {
                                                f_nArrayExpiryDates.Add(l_nExpirydate);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Groups matching records by display string. Each selected display string gets a
        /// SortedList of records keyed by expiry date, and each such list, not a single record, is
        /// appended as one node to the caller's list. Display strings are selected from the display
        /// table by prefix, or by equality when m_bExactStatus is set.
        /// </summary>
        public short GetCBOTFXIDXContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCBOTFXIDXScripMaster)
        {
            SortedList<int, CTickerPlantCBOTScripInfo> l_objSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
            Hashtable l_objHashTableScrip = new Hashtable();
            Hashtable l_objHashTableCBOTFXIDXFilteredScrips = new Hashtable();
            IDictionaryEnumerator l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator = m_objCBOTFXIDXExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFTCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The request strike is kept as the text from Convert.ToString and later compared with
            // the record's raw, unscaled strike text.
            string l_strStrikePrice = System.Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string l_strQuote = "";

            if (l_strOptionType == "")
                l_strOptionType = "XX";
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

          
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable l_objHastSymbols = new Hashtable();
            string l_objKey = "";
            while (l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator.MoveNext())
            {
                l_objKey = (string)l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator.Key;
                // A non-exact request selects every display string starting with the code symbol,
                // so "AB" picks "AB Z9" and also "ABC H1". An exact request needs the whole
                // display string, such as "AB Z9".
                if ((l_objKey.StartsWith(l_strCodeSymbol) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) || (l_objKey.Equals(l_strCodeSymbol) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                {
                    l_objHastSymbols.Add((string)l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator.Key, ((string)l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator.Value));
                }
            }
            // No selected display string returns 0 with nothing appended.
            if (l_objHastSymbols.Count == 0)
            {
                return 0;
            }
            l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator = l_objHastSymbols.GetEnumerator();
            string l_strQWCodeSymbol;
            while (l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator.MoveNext())
            {
                l_strQWCodeSymbol = l_objHashTableCBOTFXExchangeSymbolHashTableEnumerator.Key.ToString();
                //Filter the symbol based on the FTCode:
                l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
                // The candidate table is cleared for each display string, so FTCodes are gathered
                // afresh each time.
                l_objHashTableCBOTFXIDXFilteredScrips.Clear();
                while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
                {
                    // The display string was taken from the display table, so it is found there
                    // and l_strQuote becomes its symbol, "AB" for "AB Z9". This lookup does not
                    // depend on the inner key and gives the same result on every pass.
                    string l_strKey = (string)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Key;

                    //Take the symbol for the Exchange Symbol
                    if (m_objCBOTFXIDXExchangeSymbolHashTable.Contains(l_strQWCodeSymbol))
                        l_strQuote = m_objCBOTFXIDXExchangeSymbolHashTable[l_strQWCodeSymbol].ToString();
                    else
                        l_strQuote = l_strQWCodeSymbol;

                    // Any symbol key starting with that symbol is a candidate, so "AB" also
                    // gathers the FTCode of "ABC". The exact symbol test further down drops those
                    // records.
                    if (l_strKey.StartsWith(l_strQuote))
                    {
                        l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                        if (!l_objHashTableCBOTFXIDXFilteredScrips.Contains(l_nFTCode.ToString()))
                            l_objHashTableCBOTFXIDXFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                    }

                }
                // If one display string gathers no FTCode, the method returns -1 at once and
                // appends nothing, not even the groups already built for earlier display strings.
                if (l_objHashTableCBOTFXIDXFilteredScrips.Count == 0)
                {
                    return -1;
                }

                //Search in the CBOT FXIDX Scrip info Hash:
                IDictionaryEnumerator l_objHashEnumerator = l_objHashTableCBOTFXIDXFilteredScrips.GetEnumerator();
                while (l_objHashEnumerator.MoveNext())
                {
                    // A failed portfolio key also returns -1 at once, with nothing appended.
                    int l_nCMBCode = (int)l_objHashEnumerator.Value;

                    string l_strCBOTFXCMBSymbolFilteredKey = "";
                    if (-1 == CreatePortfolioKey(48, 1, l_nCMBCode, l_strInstrument,l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDates()", " CreatePortfolioKey() Failed.");
                        return -1;
                    }

                    else
                    {
                        string l_strKey = "";
                        if (-1 != CreateKey(48, 1, l_nCMBCode, ref l_strKey))
                        {
                            CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                            if (1 == IsKeyExist(l_strKey))
                            {
                                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey];
                            }
                            Hashtable l_objHashFiltered = new Hashtable();
                            if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                            {
                                l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                            }
                            if (l_objHashFiltered.Count != 0)
                            {
                                IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                                while (l_objFilteredEnumerator.MoveNext())
                                {
                                    byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                                    if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                                    {
                                        string l_strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(
                                            l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                        string l_strOption = CCommonFunctions.RemoveTrailingNullChar(
                                            l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                            l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                        string l_strStrike = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();

                                        // A record must have exactly the display string's symbol,
                                        // the request's session and option type, and an exchange
                                        // symbol whose first letter fits the request instrument: O
                                        // for OPTION, F for FUTURE.
                                        if (l_strSymbol1.Equals(l_strQuote) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator &&
                                            ((l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O"))
                                            || (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))) &&
                                            l_strOptionType == l_strOption)
                                        {
                                            // This holds whenever the display string carries a
                                            // series after the symbol. The string's last
                                            // space-separated token, "Z9" in "AB Z9", must equal
                                            // the record's series, taken after the last ':' and
                                            // before the first backslash. A series with no
                                            // backslash leaves the compared text empty, so it
                                            // cannot match a non-empty token.
                                            if (l_strQuote != l_strQWCodeSymbol)
                                            {
                                                string[] l_strSplitQuote = l_strQWCodeSymbol.Split(' ');
                                                string l_strSplittedSymbol = l_strSplitQuote[l_strSplitQuote.Length - 1].ToString();
                                                l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                                int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
                                                string l_strSymbolInterconnect = "";

                                                if (l_nIndex != -1)
                                                {
                                                    l_strSymbolInterconnect = l_strExchangeSymbol.Substring(0, l_nIndex);
                                                }
                                                if (l_strSymbolInterconnect == l_strSplittedSymbol)
                                                {
                                                    // The first record grouped under a display string
                                                    // must carry the request's strike as raw text and a
                                                    // positive expiry. Once the group exists, later
                                                    // records join on any positive expiry not already in
                                                    // it, without the strike test. For a duplicate
                                                    // expiry, the record added first is kept.
                                                    if (l_objHashTableScrip.Contains(l_strQWCodeSymbol))
                                                    {
                                                        if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            l_objSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                            l_objSortedList = ((SortedList<int, CTickerPlantCBOTScripInfo>)l_objHashTableScrip[l_strQWCodeSymbol]);
                                                            if (!l_objSortedList.ContainsKey(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                                                            {
                                                                l_objSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                                l_objHashTableScrip[l_strQWCodeSymbol] = l_objSortedList;
                                                            }
                                                        }
                                                    }
                                                    else if (l_strStrikePrice != "")
                                                    {
                                                        if (l_strStrikePrice == l_strStrike && l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            l_objSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                            l_objSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                            l_objHashTableScrip[l_strQWCodeSymbol] = l_objSortedList;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            l_objSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                            l_objSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                            l_objHashTableScrip[l_strQWCodeSymbol] = l_objSortedList;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (l_objHashTableScrip.Contains(l_strSymbol1))
                                                {
                                                    l_objSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                    l_objSortedList = ((SortedList<int, CTickerPlantCBOTScripInfo>)l_objHashTableScrip[l_strQWCodeSymbol]);
                                                    if (!l_objSortedList.ContainsKey(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                                                    {
                                                        l_objSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                        l_objHashTableScrip[l_strQWCodeSymbol] = l_objSortedList;
                                                    }
                                                }
                                                else
                                                {
                                                    l_objSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                    l_objSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                    l_objHashTableScrip[l_strQWCodeSymbol] = l_objSortedList;
                                                }

                                            }


                                        }


                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The order of the appended groups follows Hashtable enumeration, so callers cannot
            // rely on it. Within each group the records are in ascending expiry order.
            IDictionaryEnumerator l_objIEnum = l_objHashTableScrip.GetEnumerator();

            while (l_objIEnum.MoveNext())
                f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objIEnum.Value);

           

            return 0;
        }
        /// <summary>
        /// Scans every detail's records and appends each distinct expiry date from a record whose
        /// symbol starts with f_strSymbol and whose option type starts with f_strOptionType.
        /// Because matching is by prefix, empty arguments accept every record. Returns 0 in all
        /// cases.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator l_objHashTableEnumerator = m_objCBOTFXIDXScripInfoHashtable.GetEnumerator();
            CLINKLIST l_objLinkList = new CLINKLIST();
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail;
            string l_strSymbol = "";
            string l_strOptionType = "";
            while (l_objHashTableEnumerator.MoveNext())
            {
                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)l_objHashTableEnumerator.Value;
                l_objLinkList = new CLINKLIST();

                // A fresh list is made for each detail and filled with that detail's records,
                // which are then walked by index.
                l_objCBOTFXIDXScripDetail.GetCBOTFXIDXDetailRecords(l_objLinkList);

                for (int j = 0; j < l_objLinkList.GetNoOfNodes(); j++)
                {
                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                    l_objTickerPlantCBOTScripInfo = (CTickerPlantCBOTScripInfo)l_objLinkList.GetNode(j);
                    if (l_objTickerPlantCBOTScripInfo != null)
                    {
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);

                        if (!f_ArrayListExpiryDate.Contains(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate)
                            && l_strSymbol.StartsWith(f_strSymbol) && l_strOptionType.StartsWith(f_strOptionType))
                        {
                            f_ArrayListExpiryDate.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate);
                        }

                    }
                    // Scanning of one detail's records stops at the first record whose symbol does
                    // not start with f_strSymbol, and the next detail is scanned. Records after
                    // that point in the same detail are not examined. After a null node, this test
                    // reuses the previous record's symbol.
                    if (!l_strSymbol.StartsWith(f_strSymbol))
                    {
                        break;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Appends distinct expiry dates of records matching a symbol, option type, instrument and
        /// session, with exact or prefix symbol matching. f_strSymbol may be a display string such
        /// as "AB Z9", which is turned into its symbol, or a plain symbol used as given. Returns -1
        /// only when no candidate FTCode is found, otherwise 0.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objHashTableCBOTFXIDXILFilteredScrips = new Hashtable();
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFTCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = f_nSessionIndicator;
            string l_strOptionType = f_strOptionType;
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            string l_strInstrument = f_strInstrument;
            string l_strKey;
            string l_strQuote = "";
            while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
            {
                l_strKey = (string)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Key;
                // A display string found in the display table is replaced by its symbol, so "AB
                // Z9" gives "AB"; anything else is used unchanged. The result is the same on every
                // pass of the loop.
                if (m_objCBOTFXIDXExchangeSymbolHashTable.Contains(f_strSymbol))
                    l_strQuote = m_objCBOTFXIDXExchangeSymbolHashTable[f_strSymbol].ToString();
                else
                    l_strQuote = f_strSymbol;
                // Candidates are FTCodes whose symbol key starts with that text, so "AB" also
                // gathers "ABC".
                if (l_strKey.StartsWith(l_strQuote))
                {
                    l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                    if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                        l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                }
            }

            if (l_objHashTableCBOTFXIDXILFilteredScrips.Count == 0)
            {
                return -1;
            }

            IDictionaryEnumerator l_objHashTableEnumerator = l_objHashTableCBOTFXIDXILFilteredScrips.GetEnumerator();
            while (l_objHashTableEnumerator.MoveNext())
            {
                int l_nCMBCode = (int)l_objHashTableEnumerator.Value;

                string l_strCBOTFXCMBSymbolFilteredKey = "";
                if (-1 == CreatePortfolioKey(48, 1, l_nCMBCode, l_strInstrument,l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.");
                }

                else
                {
                    string l_strKey1 = "";
                    if (-1 != CreateKey(48, 1, l_nCMBCode, ref l_strKey1))
                    {
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                        if (1 == IsKeyExist(l_strKey1))
                        {
                            l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey1];
                        }
                        Hashtable l_objHashFiltered = new Hashtable();
                        if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                        {
                            l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                        }
                        // An FTCode without a filtered entry is skipped, and the remaining
                        // candidate FTCodes are still searched.
                        if (l_objHashFiltered.Count == 0)
                        {
                            continue;
                        }
                        IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                        while (l_objFilteredEnumerator.MoveNext())
                        {
                            byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                            l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                    l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                string l_strOption = CCommonFunctions.RemoveTrailingNullChar(
                                    l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                  l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                               
                                // Exact mode needs the symbol to equal the text, the session to be
                                // equal, an exchange-symbol letter that fits the instrument (O for
                                // OPTION, F for FUTURE), and an equal option type.
                                if (f_bExactmatch)
                                {
                                    if (l_strSymbol.Equals(l_strQuote) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator) &&
                                        ((l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O"))
                                        || (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))) &&
                                        l_strOptionType == l_strOption)
                                    {
                                        // When f_strSymbol was a display string, its last
                                        // space-separated token must also equal the record's
                                        // series before the first backslash. For "AB Z9" the
                                        // record's series must be "Z9".
                                        if (l_strQuote != f_strSymbol)
                                        {
                                            string[] l_strQuote1 = f_strSymbol.Split(' ');
                                            string l_strSplittedSymbol = l_strQuote1[l_strQuote1.Length - 1].ToString();
                                            l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                            int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
                                            string l_strSymbolInterconnect = "";

                                            if (l_nIndex != -1)
                                            {
                                                l_strSymbolInterconnect = l_strExchangeSymbol.Substring(0, l_nIndex);
                                            }
                                            if (l_strSymbolInterconnect == l_strSplittedSymbol)
                                            {
                                                if (!f_nArrayExpiryDates.Contains(l_nExpiryDate))
                                                {
                                                    f_nArrayExpiryDates.Add(l_nExpiryDate);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (!f_nArrayExpiryDates.Contains(l_nExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(l_nExpiryDate);
                                            }
                                        }
                                    }
                                }
                                else if (l_strSymbol.StartsWith(l_strQuote) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator))
                                {
                                    // Prefix mode admits "ABC" records for "AB" and applies no
                                    // series check, so every series of a matching symbol
                                    // contributes its dates.
                                    if ((l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O"))
                                        || (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F")))
                                    {
                                        if (l_strOptionType == l_strOption)
                                        {
                                            if (!f_nArrayExpiryDates.Contains(l_nExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(l_nExpiryDate);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks up one record by FTCode and exchange-symbol bytes and writes its expiry date to
        /// f_nExpiryDate. Returns -1 and leaves the output unchanged when the FTCode has no detail
        /// or the record lookup fails.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
            string l_strCBOTFXIDXScripKey = "";
            CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
            if (-1 == CreateKey(48, 1, f_nFTCode, ref l_strCBOTFXIDXScripKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDate()", "CreateKey() Failed.");
                return -1;
            }

            if (1 == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strCBOTFXIDXScripKey];
                if (l_objCBOTFXIDXScripDetail != null)
                {
                    if (-1 == l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(f_nFTCode, f_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                    {
                        return -1;
                    }
                    f_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }
        
        /// <summary>
        /// Appends distinct expiry dates of OPTION records with a given symbol, option type,
        /// session and strike. The strike is compared as text, so the caller must send it in the
        /// form this method builds: digits only for the raw strike, or four decimals such as
        /// "123.4500" when it contains '.'. Returns -1 only when no candidate FTCode exists.
        /// </summary>
        public short GetExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType,int f_nSessionIndicator,string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objHashTableCBOTFXIDXILFilteredScrips = new Hashtable();
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFTCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = f_nSessionIndicator;
            string l_strStrikePrice = "";

            double l_dbStrikePrice = 0.0;
            string l_strOptionType = f_strOptionType;
            if (l_strOptionType == "")
                l_strOptionType = "XX";
            // The instrument is fixed to OPTION, so only the option entries of the filtered table
            // are searched.
            string l_strInstrument = "OPTION";
            string l_strKey;
            string l_strQuote = "";
            while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
            {
                l_strKey = (string)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Key;
                // As in the expiry query above, a display string is turned into its symbol, and
                // any other text is used as given.
                if (m_objCBOTFXIDXExchangeSymbolHashTable.Contains(f_strSymbol))
                    l_strQuote = m_objCBOTFXIDXExchangeSymbolHashTable[f_strSymbol].ToString();
                else
                    l_strQuote = f_strSymbol;
                if (l_strKey.StartsWith(l_strQuote))
                {
                    l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                    if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                        l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                }
            }

            if (l_objHashTableCBOTFXIDXILFilteredScrips.Count == 0)
            {
                return -1;
            }

            IDictionaryEnumerator l_objHashTableEnumerator = l_objHashTableCBOTFXIDXILFilteredScrips.GetEnumerator();
            while (l_objHashTableEnumerator.MoveNext())
            {
                int l_nCMBCode = (int)l_objHashTableEnumerator.Value;

                string l_strCBOTFXCMBSymbolFilteredKey = "";
                if (-1 == CreatePortfolioKey(48, 1, l_nCMBCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.");
                }
                else
                {
                    string l_strKey1 = "";
                    if (-1 != CreateKey(48, 1, l_nCMBCode, ref l_strKey1))
                    {
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                        if (1 == IsKeyExist(l_strKey1))
                        {
                            l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey1];
                        }
                        Hashtable l_objHashFiltered = new Hashtable();
                        if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                        {
                            l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                        }
                        if (l_objHashFiltered.Count == 0)
                        {
                            continue;
                        }
                        IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                        while (l_objFilteredEnumerator.MoveNext())
                        {
                            byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                            l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                    l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                string l_strOption = CCommonFunctions.RemoveTrailingNullChar(
                                    l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                  l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                // Without '.' the request is matched against the raw strike, for
                                // example "12345". With '.' it is matched against the four-decimal
                                // form described below, and unlike the portfolio queries no
                                // division by 100 is made.
                                if (f_strStrikePrice.Contains(".") == false)
                                {
                                    l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                }
                                else
                                {
                                    if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                                    {                                        
                                        // Without a multiplier the raw strike is used unscaled.
                                        // For example, 12345 gives "12345.0000". With a multiplier
                                        // it is scaled down by 10^multiplier, so 12345 with
                                        // multiplier 2 gives "123.4500".
                                        l_dbStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
                                        if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_dbStrikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1, 4) * (1 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                        }

                                        l_strStrikePrice = l_dbStrikePrice.ToString("0.0000");
                                    }
                                }

                                // Besides an exact symbol, equal strike text, equal session, O
                                // prefix and equal option type, the record's exchange symbol must
                                // contain the last two characters of f_strSymbol somewhere. For
                                // "AB Z9" it must contain "Z9". An f_strSymbol shorter than two
                                // characters makes Substring throw.
                                if (l_strSymbol.Equals(l_strQuote) && l_strStrikePrice == f_strStrikePrice && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator) &&
                                    (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O")) &&
                                    l_strOptionType == l_strOption)
                                {
                                    string l_strDayMonthInSymbol = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if (l_strExchangeSymbol.Contains(l_strDayMonthInSymbol))
                                    {
                                        if (!f_nArrayExpiryDates.Contains(l_nExpiryDate))
                                        {
                                            f_nArrayExpiryDates.Add(l_nExpiryDate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

      
        /// <summary>
        /// Finds one record for a quick-watch request and assigns it to the ref argument, which is
        /// left as it was when nothing matches. Returns -1 when no candidate FTCode exists or a
        /// portfolio key fails. Otherwise it returns 0, whether or not a record was found.
        /// </summary>
        public short GetCBOTFXIDXQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate,
            int f_nSessionIndicator, ref CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo)
        {
            Hashtable l_objHashTableCBOTFXIDXILFilteredScrips = new Hashtable();
            IDictionaryEnumerator l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFTCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSegmentId = 48;
            string l_strOptionType = f_strOptionType;
            // "N/A", as well as an empty option type, becomes "XX" before the portfolio key is
            // built and before the option-type prefix test below.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
                l_strOptionType = "XX";
            string l_strInstrument = f_strInstrument;
            string l_strKey;
            double l_dbStrikePrice = 0.0;
            string l_strQuote = "";
            int l_nSessionIndicator = 0;

            while (l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.MoveNext())
            {
                l_strKey = (string)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Key;
                if (m_objCBOTFXIDXExchangeSymbolHashTable.Contains(f_strSymbol))
                    l_strQuote = m_objCBOTFXIDXExchangeSymbolHashTable[f_strSymbol].ToString();
                else
                    l_strQuote = f_strSymbol;
                if (l_strKey.StartsWith(l_strQuote))
                {
                    l_nFTCode = (int)l_objHashTableCBOTFXIDXSymbolAndFTCodeHashTableEnumerator.Value;
                    if (!l_objHashTableCBOTFXIDXILFilteredScrips.Contains(l_nFTCode.ToString()))
                        l_objHashTableCBOTFXIDXILFilteredScrips.Add(l_nFTCode.ToString(), l_nFTCode);
                }
            }

            if (l_objHashTableCBOTFXIDXILFilteredScrips.Count == 0)
            {
                return -1;
            }

            IDictionaryEnumerator l_objHashTableEnumerator = l_objHashTableCBOTFXIDXILFilteredScrips.GetEnumerator();
            while (l_objHashTableEnumerator.MoveNext())
            {
                // Each candidate FTCode is searched under the portfolio key for the request's
                // instrument, session and option type.
                int l_nCMBCode = (int)l_objHashTableEnumerator.Value;

                string l_strCBOTFXCMBSymbolFilteredKey = "";
                if (-1 == CreatePortfolioKey(l_nSegmentId, 1, l_nCMBCode, l_strInstrument,f_nSessionIndicator, l_strOptionType, ref l_strCBOTFXCMBSymbolFilteredKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXCIDXQuickWatch()", "CreatePortfolioKey() Failed.");
                    return -1;
                }

                else
                {
                    string l_strKey1 = "";
                    if (-1 != CreateKey(l_nSegmentId, 1, l_nCMBCode, ref l_strKey1))
                    {
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = new CCBOTFXIDXScripDetail();
                        if (1 == IsKeyExist(l_strKey1))
                        {
                            l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey1];
                        }
                        Hashtable l_objHashFiltered = new Hashtable();
                        if (m_objCBOTFXIDXFilteredHashTable.Contains(l_strCBOTFXCMBSymbolFilteredKey))
                        {
                            l_objHashFiltered = (Hashtable)m_objCBOTFXIDXFilteredHashTable[l_strCBOTFXCMBSymbolFilteredKey];
                        }
                        if (l_objHashFiltered.Count != 0)
                        {


                            IDictionaryEnumerator l_objFilteredEnumerator = l_objHashFiltered.GetEnumerator();
                            while (l_objFilteredEnumerator.MoveNext())
                            {
                                byte[] l_btExchangeSymbol = (byte[])l_objFilteredEnumerator.Value;
                                l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                                if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_nCMBCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                                {
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                    string l_strOption = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                    string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                    // The record's series is kept after the last ':' and cut
                                    // before the first backslash. It is compared with the last
                                    // space-separated token of f_strSymbol, so "AB Z9" needs
                                    // series "Z9".
                                    l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                    int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
                                    if (l_nIndex != -1)
                                    {
                                        l_strExchangeSymbol = l_strExchangeSymbol.Substring(0, l_nIndex);
                                    }
                                    string[] l_strQuote1 = f_strSymbol.Split(' ');
                                    string l_strSplittedSymbol = l_strQuote1[l_strQuote1.Length - 1].ToString();
                                    l_nSessionIndicator = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                                    // A FUTURE request without a strike needs the symbol, session,
                                    // expiry and series to match. Its option type must be "XX",
                                    // which holds when the request sent "", "N/A" or "XX". A
                                    // record that fails moves on to the next exchange symbol
                                    // without reaching the strike test.
                                    if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                                    {
                                        if (!(l_strSymbol.Equals(l_strQuote) && f_nSessionIndicator == l_nSessionIndicator && l_strOptionType == "XX" && f_nExpiryDate == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate &&
                                        l_strExchangeSymbol.Equals(l_strSplittedSymbol)))
                                        {
                                            continue;
                                        }
                                        f_objTickerPlantCBOTScripInfo = l_objTickerPlantCBOTScripInfo;
                                        // break leaves only the exchange-symbol loop; the FTCode
                                        // loop goes on. A match under a later candidate FTCode
                                        // replaces this one, and Hashtable order decides which
                                        // candidate comes last.
                                        break;
                                    }

                                    double l_nQWStrikePrice = 0.0;
                                    // With an empty strike, both compared values stay 0, so the
                                    // strike test below passes for every record.
                                    if (f_strStrikePrice != "")
                                    {
                                        l_nQWStrikePrice = Convert.ToDouble(f_strStrikePrice);
                                        l_dbStrikePrice = 0.0;
                                        if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                                        {
                                            // A record strike of 0 is compared as 0.
                                            l_dbStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
                                        }
                                        if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            // The request is scaled up rather than the record
                                            // scaled down: "123.45" with multiplier 2 becomes
                                            // 12345 and is compared with the raw strike 12345.
                                            // With multiplier 0 the request is compared unscaled
                                            // with the raw strike. The comparison is exact
                                            // floating-point equality.
                                            l_nQWStrikePrice = l_nQWStrikePrice * Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier);
                                        }
                                    }
                                    // The record's option type only has to start with the
                                    // request's, so a request "X" accepts a record "XY". The
                                    // symbol, expiry, session and series must be equal.
                                    if (l_strSymbol.Equals(l_strQuote) && l_strOption.StartsWith(l_strOptionType) && l_dbStrikePrice == l_nQWStrikePrice &&
                                        f_nExpiryDate == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate && f_nSessionIndicator == l_nSessionIndicator
                                         && l_strExchangeSymbol.Equals(l_strSplittedSymbol))
                                    {
                                        f_objTickerPlantCBOTScripInfo = l_objTickerPlantCBOTScripInfo;
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Appends distinct strikes, scaled to plain numbers, of OPTION records whose display
        /// string, option type, session and expiry equal the request's. A non-OPTION request finds
        /// no FTCode and returns 0 with nothing added.
        /// </summary>
        public short GetCBOTFXIDXStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator,int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int l_nFTCode = 0;
            // f_strSymbol must contain a space. The text before the first one, "AB" in "AB Z9",
            // must equal a symbol key exactly. Without a space, IndexOf returns -1 and Substring
            // throws ArgumentOutOfRangeException.
            string l_strSymbol = f_strSymbol.Substring(0, f_strSymbol.IndexOf(" "));
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator l_objHashEnum = m_objCBOTFXIDXSymbolAndFTCodeHashTable.GetEnumerator();
                while (l_objHashEnum.MoveNext())
                {
                    string l_strKey = (string)l_objHashEnum.Key;
                    if (l_strKey.Equals(l_strSymbol))
                    {
                        // The first equal key gives the FTCode. An FTCode of 0 counts as not found
                        // and ends the method with 0.
                        l_nFTCode = (int)l_objHashEnum.Value;
                        break;
                    }
                }
            }


            if (l_nFTCode != 0)
            {
                string l_strCBOTFXIDXScripKey = "";
                if (-1 == CreateKey(48, 1, l_nFTCode, ref l_strCBOTFXIDXScripKey))
                {
                    return -1;
                }
                CCBOTFXIDXScripDetail l_objMCXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strCBOTFXIDXScripKey];
                CLINKLIST l_objLinkListRecords = new CLINKLIST();
                // Every record of that FTCode's detail is scanned, not just the filtered entries.
                l_objMCXScripDetail.GetCBOTFXIDXDetailRecords(l_objLinkListRecords);
                double l_nStikePrice = 0.0;
                string l_strQuote = "";
                string l_strQuote1 = "";
                for (int i = 0; i < l_objLinkListRecords.GetNoOfNodes(); i++)
                {
                    CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                    l_objTickerPlantCBOTScripInfo = (CTickerPlantCBOTScripInfo)l_objLinkListRecords.GetNode(i);
                    l_strQuote = CCommonFunctions.RemoveTrailingNullChar(
                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                    l_strQuote1 = CCommonFunctions.RemoveTrailingNullChar(
                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                    l_strQuote1 = l_strQuote1.Substring(l_strQuote1.LastIndexOf(':') + 1);
                    int l_nIndex = l_strQuote1.IndexOf("\\");
                    if (l_nIndex != -1)
                    {
                        l_strQuote1 = l_strQuote1.Substring(0, l_nIndex);
                    }
                    // Rebuilds the "symbol series" display string so that it can be compared with
                    // f_strSymbol as a whole.
                    l_strQuote = l_strQuote + " " + l_strQuote1;
                    string l_strQWOptiontype = CCommonFunctions.RemoveTrailingNullChar(
                        l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                    if (f_strOptionType == l_strQWOptiontype)
                    {
                        int l_nSessionIndicator = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                        if (f_nSessionIndicator == l_nSessionIndicator)
                        {
                            if (f_nExpiryDate == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate)
                            {
                                if (f_strSymbol == l_strQuote)
                                {
                                    // The strike is the raw value divided by 10^multiplier and
                                    // rounded to four places. 12345 with multiplier 2 gives
                                    // 123.45, and with multiplier 0 it stays 12345. Unlike the
                                    // portfolio queries, no division by 100 is made.
                                    l_nStikePrice = System.Math.Round((double)l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier), 4);
                                    // Boxed doubles compare by value in Contains, so each strike
                                    // appears once, in the order found.
                                    if (!f_nArrayStrikePrices.Contains(l_nStikePrice))
                                    {
                                        f_nArrayStrikePrices.Add(l_nStikePrice);
                                    }



                                }
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// This method Converts Class to Structure.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo">CBOTFXIDX Scrip obj.</param>
        /// <param name="f_stInfoFeedCBOTFXIDXScripinfo">CBOTFXIDX Scrip structure.</param>
        /// <returns></returns>
        private short ConvertClassToStructInfo(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo, ref tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTFXIDXScripinfo)
        {
            //Msg Header
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Fresh arrays of 12, 21, 21 and 3 bytes are set on the structure before copying, so
            // it never shares arrays with the object. The object's arrays must be at least that
            // long, or Buffer.BlockCopy throws ArgumentException.
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            //Info
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FTCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate;            

            return 0;
        }


        #region Date and Min update time

        /// <summary>
        /// This method Modifies the Time Parameters for the CBOTFXIDXScripmaster File
        /// </summary>
        /// <param name="f_objCBOTFXIDXScripMasterList">CBOTFXIDX Scrip Master List</param>
        /// <param name="f_enumtransferType">TransferType</param>
        /// <returns></returns>
        public short ModifyTimeParameterForCBOTFXIDXScripMasterFileInfo(CLINKLIST f_objCBOTFXIDXScripMasterList, TransferType f_enumtransferType)
        {
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTFXIDXScripInfo = null;

            // Get the Number of Nodes
            int l_nSize = f_objCBOTFXIDXScripMasterList.GetNoOfNodes();

            // Assigns record numbers and widens the time bounds as
            // LoadCBOTFXIDXScripMasterFileInfo does. It does this for every non-null node
            // regardless of the real-time flag, and touches no index table.
            if (f_enumtransferType == TransferType.HTTP)
            {
                //For Start Record Number
                m_nRecordNo = 0;
            }
            //Iterate thro' the Linklist to get the CBOT FXIDX Scrip Detail Info
            for (int i = 0; i < l_nSize; i++)
            {
                if (i == 0)
                    l_objTickerPlantCBOTFXIDXScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTFXIDXScripMasterList.GetFirstNode();
                else
                    l_objTickerPlantCBOTFXIDXScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTFXIDXScripMasterList.GetNextNode();

                // The min time is seeded from node 0 only. If node 0 is null it is not seeded in
                // this call, and the comparisons below start from its previous value.
                if (l_objTickerPlantCBOTFXIDXScripInfo != null)
                {
                    //Set the Min Time Stamp
                    if (i == 0)
                        m_nMinTime = l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    if (f_enumtransferType == TransferType.HTTP)
                    {
                        //Set the Record No.
                        l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = i + 1;                        
                        m_nRecordNo++;
                    }
                    else if (f_enumtransferType == TransferType.MULTICAST)
                    {
                        //For Start Record Number
                        l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // The max only rises and is never reset, as in AddOrUpdateCBOTFXIDXScrip.
                    if (l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    }
                }
            }

            return 0;
        }
        #endregion

        #region Methods for Change File

        /// <summary>
        /// This method Adds the Records To the Hashtable. 
        /// </summary>
        /// <returns></returns>
        public short AddInChangeRecordsHash(CLINKLIST f_objCBOTFXIDXScripMasterList)
        {
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTFXIDXScripInfo = null;          

            // Get the Number of Nodes
            int l_nSize = f_objCBOTFXIDXScripMasterList.GetNoOfNodes();

            //Iterate thro' the Linklist to get the CBOT FXIDX Scrip Detail Info
            for (int i = 0; i < l_nSize; i++)
            {
                if (i == 0)
                    l_objTickerPlantCBOTFXIDXScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTFXIDXScripMasterList.GetFirstNode();
                else
                    l_objTickerPlantCBOTFXIDXScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTFXIDXScripMasterList.GetNextNode();

                if (l_objTickerPlantCBOTFXIDXScripInfo != null)
                {
                    string l_strCBOTFXIDXScripKey = "";
                    // The change key is built by CCBOTFXIDXScripDetail.CreateKey from the FTCode
                    // and the exchange-symbol bytes. WriteCBOTFXIDXScrip later passes the same key
                    // to the detail to find the record's position in the file.
                    if (-1 == CCBOTFXIDXScripDetail.CreateKey(48, 1, l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode, l_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, ref l_strCBOTFXIDXScripKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.");
                        return -1;
                    }
                    // A key already queued keeps the record queued first. A newer record for the
                    // same key is ignored until WriteCBOTFXIDXScrip clears the queue.
                    if (!m_objUpdatedKeyHashTable.Contains(l_strCBOTFXIDXScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(l_strCBOTFXIDXScripKey, l_objTickerPlantCBOTFXIDXScripInfo);
                    }
                }
            }
            // Returns 0 when every node is queued. The -1 path above stops at the first key
            // failure, leaving earlier nodes of the call queued.
            return 0;
        }
        #endregion

        
        #region Methods for Writing CBOT FXIDX Master File

        /// <summary>
        /// This method Writes Updated CBOT FXIDX Scrips into the Scrip Master File.
        /// </summary>
        /// <returns></returns>
        public short WriteCBOTFXIDXScrip()
        {
            try
            {
                // Writes go through the same shared stream that GetCBOTFXIDXScripMasterFileInfo
                // reads CBOTFXIDXScripMaster.dat from. This method neither flushes nor closes it.
                FileStream l_objFileStreamCBOTFXIDXScripFile = CGetCBOTFXIDXScripFromFile.GetObj_CGetCBOTFXIDXScripFromFile().l_ReadFileCBOTFXIDX;

                //Iterate thro' the Hashtable 
                IDictionaryEnumerator l_objIDEnum = m_objUpdatedKeyHashTable.GetEnumerator();
                // Each queued record is written in place. The queue is cleared only after every
                // entry is handled, so any early return leaves it whole, including entries already
                // written.
                while (l_objIDEnum.MoveNext())
                {
                    string l_strCBOTFXIDXScripKey = l_objIDEnum.Key.ToString();
                    CTickerPlantCBOTScripInfo l_objCBOTFXIDXScripData = new CTickerPlantCBOTScripInfo();
                    l_objCBOTFXIDXScripData = (CTickerPlantCBOTScripInfo)l_objIDEnum.Value;

                    //Create a Key
                    string l_strKey = "";
                    if (-1 == CreateKey(48, 1, l_objCBOTFXIDXScripData.m_objTickerPlantCBOTScripDetail.m_nFTCode, ref l_strKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " WriteCBOTFXIDXScrip()", " CreateKey() Failed.");
                        return -1;
                    }

                    // The record's FTCode must still have a detail. Otherwise the method logs and
                    // returns -1 with the queue kept.
                    if (m_objCBOTFXIDXScripInfoHashtable.ContainsKey(l_strKey))
                    {
                        CCBOTFXIDXScripDetail l_objCBOTFXIDXScripDetail = (CCBOTFXIDXScripDetail)m_objCBOTFXIDXScripInfoHashtable[l_strKey];

                        //Get the Record No. where the data is stored in the File.
                        int l_nRecordNo = 0;
                        // The record number stored in the detail for this change key overrides the
                        // one in the queued record. If the detail returns -1 for the key, the
                        // record is skipped without error.
                        if (-1 != l_objCBOTFXIDXScripDetail.GetCBOTFXIDXScripDetail(l_strCBOTFXIDXScripKey, ref l_nRecordNo))
                        {
                            if (l_objCBOTFXIDXScripData.m_objTickerPlantCBOTScripDetail.m_nRecordNo != l_nRecordNo)
                            {
                                l_objCBOTFXIDXScripData.m_objTickerPlantCBOTScripDetail.m_nRecordNo = l_nRecordNo;
                            }
                            tagInfoFeedCBOTScripInfo l_stInfoFeedCBOTScripItemInfo = new tagInfoFeedCBOTScripInfo();

                            //Convert to Structure
                            ConvertClassToStructInfo(l_objCBOTFXIDXScripData, ref l_stInfoFeedCBOTScripItemInfo);

                            // This is the same marshaled record size used by the reader and by
                            // CheckFileSizeIntegrityFXIDX, so offsets line up with whole records.
                            int l_nSize = Marshal.SizeOf(l_stInfoFeedCBOTScripItemInfo);

                            //Create a Byte array based on the above size of the structure.
                            byte[] l_btBytes = new byte[l_nSize];

                            // The structure is marshaled into unmanaged memory, copied out to the
                            // byte array, and the block is freed before the write.
                            IntPtr l_objPointer = Marshal.AllocCoTaskMem(l_btBytes.Length);
                            Marshal.StructureToPtr(l_stInfoFeedCBOTScripItemInfo, l_objPointer, true);
                            Marshal.Copy(l_objPointer, l_btBytes, 0, l_btBytes.Length);
                            Marshal.FreeCoTaskMem(l_objPointer);

                            // Record numbers are 1-based, so record 3 with record size S is
                            // written at offset 2S. A record number of 0 gives a negative offset,
                            // which makes Seek throw, and the catch below then returns -1.
                            l_objFileStreamCBOTFXIDXScripFile.Seek((l_objCBOTFXIDXScripData.m_objTickerPlantCBOTScripDetail.m_nRecordNo - 1) * l_nSize, SeekOrigin.Begin);

                            //Write to the File.
                            l_objFileStreamCBOTFXIDXScripFile.Write(l_btBytes, 0, l_nSize);
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", "  WriteCBOTFXIDXScrip()", "Key does not exist in Hash");
                        return -1;
                    }
                }
                //Clear the Hashtable.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                // Any exception, such as an I/O error, returns -1 and leaves the queue uncleared.
                return -1;
            }
        }
        #endregion
        #endregion 
    }
}
