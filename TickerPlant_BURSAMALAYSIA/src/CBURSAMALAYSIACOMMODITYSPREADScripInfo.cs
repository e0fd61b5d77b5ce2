/*
 * Keeps the Bursa Malaysia commodity-spread scrip master in memory and writes changes back to
 * disk. GetBURSAMALYSIACommoditySPREADScripMasterFileInfo reads fixed-size marshalled records from
 * the master .dat file into a CLINKLIST. LoadBURSAMALYSIACommoditySPREADScripMasterFileInfo then
 * files each flagged record into four tables: FT-code key to a per-FT-code detail container,
 * portfolio key to the exchange symbols under it, symbol to FT code, and upper-cased exchange
 * symbol to symbol. The Get... queries turn a requested symbol into FT codes, build portfolio
 * keys, fetch records through the containers and filter them by instrument, session, option type,
 * expiry and strike. Records queued by AddInChangeRecordsHash... are written back in place through
 * the shared file stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    public class CBURSAMALAYSIACOMMODITYSPREADScripInfo
    {
        #region "Variables"
        /// <summary>
        /// Maps the FT-code key ("50|2|FTCode") to the CBURSAMALAYSIACOMMODITYSPREADScripDetail
        /// container that holds every record of that FT code. Every query reaches full records only
        /// through these containers, by passing them an FT code and exchange-symbol bytes.
        /// </summary>
        private Hashtable m_objBURSAMALYSIACommoditySpreadScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps a plain symbol, with trailing nulls removed, to one FT code. The first record seen
        /// for a symbol decides the FT code, and later records with the same symbol leave the entry
        /// as it is.
        /// </summary>
        private Hashtable m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key to an inner Hashtable. The inner table maps the trimmed exchange
        /// symbol to the record's raw exchange-symbol bytes. Queries enumerate the inner table and
        /// hand those bytes back to the FT code's container to find each record.
        /// </summary>
        private Hashtable m_objBURSAMALYSIACommoditySpreadFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps the upper-cased tail of a display symbol (the text after the last ':' and before
        /// the first backslash) to the plain symbol. This lets a request given as an exchange
        /// symbol be turned into the symbol that the other tables use.
        /// </summary>
        private Hashtable m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Holds the records queued for write-back, keyed by the container's
        /// FT-code-plus-exchange-symbol key. A later change to the same instrument replaces an
        /// earlier one. WriteBURSAMALAYSIACommoditySPREADScrip clears it only after every queued
        /// record has been handled.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Running record counter passed by reference to a container on every add or update. The
        /// loaders reset it to 0 for a complete download and set it to -1 for each record of an
        /// incremental one.
        /// </summary>
        int m_nRecordNo;
        /// <summary>
        /// Smallest last-update time seen. The loaders seed it from the first list node; before
        /// that it holds the int default of 0, and it only moves down from whatever value it has.
        /// </summary>
        int m_nMinTime;
        /// <summary>
        /// Largest last-update time seen across adds and ModifyTimeParameter... calls. It only
        /// grows.
        /// </summary>
        int m_nMaxLastUpdatetime;
        #endregion

        #region "Functions"
        /// <summary>
        /// This function clears the Hash tables having data for BURSAMALAYSIAScrip Info.
        /// </summary>
        public Int16 Cleanup()
        {
            // Clearing the Hash Tables
            m_objBURSAMALYSIACommoditySpreadScripInfoHashtable.Clear();
            m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.Clear();
            m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Clear();
            m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();

            // Only the five tables are emptied. The record counter and the min and max times keep
            // their values across a Cleanup, so after a reload the maximum stays at the old value
            // unless a newer time arrives.
            return 0;
        }

        public int GetBURSAMALYSIACommoditySPREADMaxLastUpdateTime()
        {
            // The value only rises while records are added, so it reflects the newest last-update
            // time of anything loaded since the object was created.
            return m_nMaxLastUpdatetime;
        }

        public int GetBURSAMALYSIACommoditySPREADMinLastUpdateTime()
        {
            // After a load this is the first list node's time, unless a later record was older.
            return m_nMinTime;
        }

        /// <summary>
        /// Accepts a file length only when it is an exact multiple of one marshalled
        /// tagInfoFeedBURSAMALAYSIAScripInfo record. With record size R, a length of 3R returns 0
        /// and 3R + 1 returns -1. An empty file of length 0 also passes.
        /// </summary>
        public Int16 CheckFileSizeIntegrityBURSAMALYSIACommoditySPREAD(Int64 f_nFileSize)
        {
            // if zero remainder then some more integrity checking can be done
            // else return -1
            if (f_nFileSize % Marshal.SizeOf(default(tagInfoFeedBURSAMALAYSIAScripInfo)) == 0)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// This function takes the Ticker Plant BURSAMALYSIASPREAD ScripInfo and adds or updates the BURSAMALYSIASPREADScrip.
        /// </summary>
        /// <param name="f_objTickerPlantBURSAMALYSIASPREADScripInfo"></param>
        /// <returns></returns>
        private Int16 AddOrUpdateBURSAMALYSIACommoditySPREADScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIASPREADScripInfo)
        {
            // Local variables
            string l_strKey = "";


            // Update the max and min one time field
            if (f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                // The time range is widened for every record passed here, whether the record is
                // new or replaces one already held.
                m_nMaxLastUpdatetime = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                // m_nMinTime only decreases here. Unless a loader seeded it first, it stays at 0
                // until a record with a negative time arrives.
                m_nMinTime = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }

            // Create the key
            if (-1 == CreateKey(50, 2, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,
                                       ref l_strKey))
            {
                // CreateKey returns 0 for every input, so this log and the -1 depend only on its
                // return contract.
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIASPREADScrip()", "CreateKey() Failed.", 35);
                return -1;
            }

            // There is one container per FT code. The first record of an FT code creates it, and
            // later records with the same FT code go into the same container, which each time
            // receives the shared record counter by reference.
            CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripContainer;


            // Check whether the scrip already exists in the Ticker Plant internal cache
            if (IsKeyExist(l_strKey) == 1)
            {
                // key exists
                // Update the FAOSPREADScrip
                l_objBURSAMALYSIASPREADScripContainer = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strKey];
                // A null value stored under an existing key is neither replaced nor filled. The
                // method still returns 0 for it.
                if (l_objBURSAMALYSIASPREADScripContainer != null)
                {

                    l_objBURSAMALYSIASPREADScripContainer.UpdateBURSAMALAYSIACommoditySPREADScripDetail(f_objTickerPlantBURSAMALYSIASPREADScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // key doesnt exist
                // add the scrip
                l_objBURSAMALYSIASPREADScripContainer = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                if (l_objBURSAMALYSIASPREADScripContainer != null)
                {

                    // A new container is filled before it is added, so the table never exposes an
                    // empty container for this FT code.
                    l_objBURSAMALYSIASPREADScripContainer.UpdateBURSAMALAYSIACommoditySPREADScripDetail(f_objTickerPlantBURSAMALYSIASPREADScripInfo, ref m_nRecordNo);

                    // Hashtable.Add throws on a duplicate key. The IsKeyExist test above ensures
                    // the key is new at this point.
                    m_objBURSAMALYSIACommoditySpreadScripInfoHashtable.Add(l_strKey, l_objBURSAMALYSIASPREADScripContainer);

                }
            }
            return 0;
        }



        /// <summary>
        /// This function takes the Ticker Plant BURSAMALYSIASPREAD ScripInfo and adds or updates the BURSAMALYSIASPREADFilteredScrip.
        /// </summary>
        /// <param name="f_objTickerPlantBURSAMALYSIASPREADScripInfo"></param>
        /// <returns></returns>
        private Int16 AddOrUpdateBURSAMALYSIACommoditySPREADFilteredScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIASPREADScripInfo)
        {
            //Local variables
            string l_strKey = "";
            Hashtable l_objExchangeSymbolHashtable;
            string l_strInstrument = "";

            // Trailing nulls are removed, so the inner table's key is the visible symbol. The
            // stored value keeps the record's original byte array, which a container needs for its
            // own lookup.
            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

            // The instrument part of the portfolio key comes from the exchange symbol's first
            // letter: 'S' gives SPREAD, 'F' FUTURE and 'O' OPTION, and any other letter leaves it
            // empty. Example: FT code 1234, an 'F' symbol, session 0 and option type "XX" give
            // "50|2|1234|FUTURE|0|XX".
            if (l_strExchangeSymbol.StartsWith("S"))
                l_strInstrument = "SPREAD";
            else if (l_strExchangeSymbol.StartsWith("F"))
                l_strInstrument = "FUTURE";
            else if (l_strExchangeSymbol.StartsWith("O"))
                l_strInstrument = "OPTION";


            // Create the key
            if (-1 == CreatePortfolioKey(50, 2, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,
                                          l_strInstrument, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator,
                                          CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType),
                                          ref l_strKey))
            {
                // CreatePortfolioKey returns 0 for every input, so this branch depends only on
                // that return contract.
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFAOFilteredScrip()", " CreatePortfolioKey() Failed.", 35);
                return -1;
            }

            // The portfolio key groups all records that share FT code, instrument letter, session
            // and option type. The inner table lists the distinct exchange symbols among them.
            if (IsSymbolAndFTCodeKeyExist(l_strKey) == 1)
            {
                // key exists
                l_objExchangeSymbolHashtable = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strKey];

                // Each trimmed exchange symbol is kept once per portfolio key. A repeat keeps the
                // bytes of the first record that brought it.
                if (l_objExchangeSymbolHashtable != null && !l_objExchangeSymbolHashtable.Contains(l_strExchangeSymbol))
                {
                    l_objExchangeSymbolHashtable.Add(l_strExchangeSymbol, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    // This stores the same inner table again. The Add above has already changed
                    // that table in place.
                    m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strKey] = l_objExchangeSymbolHashtable;
                }
            }
            else
            {
                // key doesnt exist
                // add the exchange symbol
                l_objExchangeSymbolHashtable = new Hashtable();

                l_objExchangeSymbolHashtable.Add(l_strExchangeSymbol, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                // A new portfolio key starts with an inner table that holds just this record's
                // symbol.
                m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Add(l_strKey, l_objExchangeSymbolHashtable);

            }

            return 0;
        }

        /// <summary>
        /// This function takes the Ticker Plant BURSAMALAYSIASPREAD ScripInfo and adds or updates the BURSAMALYSIASPREADSymbol and FTCode.
        /// </summary>
        /// <param name="f_objTickerPlantBURSAMALYSIASPREADScripInfo"></param>
        /// <returns></returns>
        private Int16 AddOrUpdateBURSAMALYSIACommoditySPREADSymbolAndFTCode(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIASPREADScripInfo)
        {
            //Local Variables
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
            // The exchange-symbol table is built from the display symbol, not from
            // m_btExchangeSymbol.
            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
            // Keeps only the text after the last ':'. With no ':', LastIndexOf gives -1 and the
            // whole string is kept.
            l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);

            int l_nIndexOfSlash = l_strExchangeSymbol.IndexOf("\\");
            if (l_nIndexOfSlash != -1)
            {
                // Replace does not change the length, so cutting at the first backslash's index
                // keeps only the text before it. A display symbol X:FCPO\M5 becomes FCPO\M5 and
                // then FCPO.
                l_strExchangeSymbol = l_strExchangeSymbol.Replace("\\", " ");
                l_strExchangeSymbol = l_strExchangeSymbol.Substring(0, l_nIndexOfSlash);
            }
            // First record wins. A symbol already present keeps its FT code even when a later
            // record with the same symbol carries a different one.
            if (IsSymbolKeyExist(l_strSymbol) == 0)
            {
                // Key doesnt exists
                // Adding the symbol and FTcode
                m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.Add(l_strSymbol, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
            }
            // The key is upper-cased both for the check and for the add, so lookups must pass
            // upper-case text. The mapped value keeps the symbol's own case.
            if (IsKeyExistsInExchangeSymbolHash(l_strExchangeSymbol.ToUpper()) == 0)
            {
                // Key doesnt exists
                // Adding the exchange symbol and symbol
                m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Add(l_strExchangeSymbol.ToUpper(), l_strSymbol);
            }
            return 0;
        }

        /// <summary>
        /// This function takes the FileName and fills the BURSAMALYSIASPREADScripMaster link list from the master file.
        /// </summary>
        /// <param name="f_strFileName"></param>
        /// <param name="f_objBURSAMALYSIAScripMasterList"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALYSIACommoditySPREADScripMasterFileInfo(String f_strFileName, CLINKLIST f_objBURSAMALYSIAScripMasterList)
        {
            // Filestream objects variables required to access the .dat files
            FileStream l_FileStreamObject;
            Object l_objScripInfoFromFile;
            tagInfoFeedBURSAMALAYSIAScripInfo l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo = new tagInfoFeedBURSAMALAYSIAScripInfo();

            // Create a new TickerPlant Market segment id object
            // This will hold the data for the corresponding market segment id
            CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

            // Chk for the dir first
            String l_strTempPathNameForMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            if (l_strTempPathNameForMasterFile != null)
            {
                // Creates the masters directory under the startup path on first use. The
                // non-shared branch below needs it to create its file.
                if (!Directory.Exists(l_strTempPathNameForMasterFile)) // first chk for the dir
                    Directory.CreateDirectory(l_strTempPathNameForMasterFile); // if dir doesnt exist then create dir
            }
            if (!l_strTempPathNameForMasterFile.EndsWith("\\"))
                l_strTempPathNameForMasterFile = l_strTempPathNameForMasterFile + "\\";

            String l_strFile;
            // Only the file name comes from the caller. The folder is always the startup path plus
            // MarketViewTerminalMasters.
            l_strFile = l_strTempPathNameForMasterFile + f_strFileName;

            // Set the file pointer to beginning of file
            if (f_strFileName == "BURSAMALAYSIACommoditySPREADScripMaster.dat")
            {
                // First chk whether the file exists already
                if (!File.Exists(l_strFile))
                {
                    // A missing spread master is not an error. The list is left unchanged and 0 is
                    // returned.
                    return 0;
                }
                // This branch reads through the stream held by the
                // CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile singleton and does not close it,
                // because WriteBURSAMALAYSIACommoditySPREADScrip writes back through the same
                // stream. The seek to 0 is needed because the shared stream's position depends on
                // how it was used before.
                l_FileStreamObject = CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIASPREAD;
                l_FileStreamObject.Seek(0, SeekOrigin.Begin);
                // The buffer holds exactly one marshalled record. Each Read continues from the
                // stream's position, so nodes are added in file order, and the loop ends when Read
                // returns 0 at end of file.
                byte[] ar = new byte[Marshal.SizeOf(default(tagInfoFeedBURSAMALAYSIAScripInfo))];
                while (l_FileStreamObject.Read(ar, 0, ar.Length) > 0)
                {
                    l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                    l_objTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                    // Unmanaged memory pointer which will hold the info of the current record pointed to by the file pointer.
                    // This will be converted into the structure record.
                    IntPtr l_ptrFromFile = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo));
                    // The bytes are copied into unmanaged memory and marshalled back as
                    // tagInfoFeedBURSAMALAYSIAScripInfo, which turns the ByValArray fields into
                    // managed byte arrays. Each record gets a new struct and a new
                    // CTickerPlantBURSAMALAYSIAScripInfo before it is added to the list.
                    // DestroyStructure and FreeCoTaskMem then release what the marshalling
                    // allocated.
                    Marshal.Copy(ar, 0, l_ptrFromFile, Marshal.SizeOf(l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo));

                    // Object for storing the Scrip info which has been read from the file
                    l_objScripInfoFromFile = Marshal.PtrToStructure(l_ptrFromFile, l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo.GetType());

                    // Converting Scrip info object into structure
                    l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo = (tagInfoFeedBURSAMALAYSIAScripInfo)l_objScripInfoFromFile;

                    // Destroy the unmanaged memory
                    Marshal.DestroyStructure(l_ptrFromFile, l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo.GetType());

                    // Converting Structure to Class format for future use
                    ConvertStructToClassInfo(l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo, l_objTickerPlantBURSAMALYSIASPREADScripInfo);

                    // At last adding a node to the link list
                    f_objBURSAMALYSIAScripMasterList.AddNode(l_objTickerPlantBURSAMALYSIASPREADScripInfo);

                    // Free the unmanaged memory
                    Marshal.FreeCoTaskMem(l_ptrFromFile);

                }
            }



            else
            {
                if (!File.Exists(l_strFile))
                {
                    // For other file names, a missing file is created empty. A first run therefore
                    // reads nothing and returns 0 with the list unchanged.
                    l_FileStreamObject = new FileStream(l_strFile, FileMode.CreateNew);
                    l_FileStreamObject.Close();
                }
                // Opened read-only for this call alone and closed after the loop, unlike the
                // shared stream above.
                l_FileStreamObject = new FileStream(l_strFile, FileMode.Open, FileAccess.Read);
                byte[] ar = new byte[Marshal.SizeOf(default(tagInfoFeedBURSAMALAYSIAScripInfo))];
                while (l_FileStreamObject.Read(ar, 0, ar.Length) > 0)
                {
                    l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                    l_objTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                    // Unmanaged memory pointer which will hold the info of the current record pointed to by the file pointer.
                    // This will be converted into the structure record.
                    IntPtr l_ptrFromFile = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo));
                    // The same per-record marshalling as the shared branch: copy into unmanaged
                    // memory, convert to the struct, convert to the class, add the node, then free
                    // the memory.
                    Marshal.Copy(ar, 0, l_ptrFromFile, Marshal.SizeOf(l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo));

                    // Object for storing the Scrip info which has been read from the file
                    l_objScripInfoFromFile = Marshal.PtrToStructure(l_ptrFromFile, l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo.GetType());

                    // Converting Scrip info object into structure
                    l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo = (tagInfoFeedBURSAMALAYSIAScripInfo)l_objScripInfoFromFile;

                    // Destroy the unmanaged memory
                    Marshal.DestroyStructure(l_ptrFromFile, l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo.GetType());

                    // Converting Structure to Class format for future use
                    ConvertStructToClassInfo(l_stInfoFeedBURSAMALYSIACommoditySPREADScripinfo, l_objTickerPlantBURSAMALYSIASPREADScripInfo);

                    // At last adding a node to the link list
                    f_objBURSAMALYSIAScripMasterList.AddNode(l_objTickerPlantBURSAMALYSIASPREADScripInfo);

                    // Free the unmanaged memory
                    Marshal.FreeCoTaskMem(l_ptrFromFile);

                }
                l_FileStreamObject.Close();
            }

            // The list now holds one node per record read, including records whose real-time flag
            // is 0; the loader decides which of them to use.
            return 0;
        }

        /// <summary>
        /// This function takes the LinkListBURSAMALYSIASPREADScripMaster and loads the Scrip detail,BURSAMALYSIASPREADScrip,BURSAMALYSIASPREADFilteredScrip and BURSAMALYSIASPREADSymbol.
        /// </summary>
        /// <param name="f_objBURSAMALYSIAScripMasterList"></param>
        /// <returns></returns>
        public Int16 LoadBURSAMALYSIACommoditySPREADScripMasterFileInfo(CLINKLIST f_objBURSAMALYSIAScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantBURSAMALYSIASPREADScripInfo = null;
            // The node count is read once before the loop, and the list is walked with
            // GetFirstNode and then GetNextNode, so it must not change during the load.
            int l_nTempnNoOfNodes = f_objBURSAMALYSIAScripMasterList.GetNoOfNodes();

            // A complete download restarts numbering at 0. An incremental one leaves the counter
            // alone until its first flagged node sets it to -1.
            if (f_enumTransferType == TransferType.COMPLETE_DOWNLOAD)
                m_nRecordNo = 0;

            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nTempnNoOfNodes; l_nLoopIndex++)
            {
                if (l_nLoopIndex == 0)
                {
                    l_objTickerPlantBURSAMALYSIASPREADScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)(object)f_objBURSAMALYSIAScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantBURSAMALYSIASPREADScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)(object)f_objBURSAMALYSIAScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantBURSAMALYSIASPREADScripInfo != null)
                {
                    // Nodes with m_nRealTimeProcessFlag equal to 0 are skipped entirely. They get
                    // no record number, enter none of the tables and do not widen the time range.
                    if (l_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag != 0)
                    {
                        // m_nMinTime is seeded only from list position 0, and only when that node
                        // is flagged. Otherwise it keeps the value it had before the load.
                        if (l_nLoopIndex == 0)
                        {
                            // Update the min one time 
                            m_nMinTime = l_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                        }
                        if (f_enumTransferType == TransferType.COMPLETE_DOWNLOAD)
                        {
                            // The record number is the 1-based list position, not a count of
                            // flagged nodes. Flags [1, 0, 1] give record numbers 1 and 3, while
                            // m_nRecordNo ends at 2.
                            l_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = l_nLoopIndex + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.INCREMENTAL_DOWNLOAD)
                        {
                            // Every incremental record gets record number 0, and the counter is
                            // set to -1 each time.
                            l_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }

                        // Add or update BURSAMALYSIASPREADScrip Hashtable
                        if (-1 == AddOrUpdateBURSAMALYSIACommoditySPREADScrip(l_objTickerPlantBURSAMALYSIASPREADScripInfo))
                        {
                            // The three updates run in this order for each record, so an FT code's
                            // container exists before the symbol table points at that FT code. Any
                            // failure returns -1 at once, and the records processed earlier stay
                            // in the tables.
                            CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIASPREADScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIASPREADScrip() Failed.", 35);
                            return -1;
                        }

                        // Add or update BURSAMALYSIASPREADFilteredScrip Hashtable
                        if (-1 == AddOrUpdateBURSAMALYSIACommoditySPREADFilteredScrip(l_objTickerPlantBURSAMALYSIASPREADScripInfo))
                        {
                            CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIASPREADScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIASPREADFilteredScrip() Failed.", 35);
                            return -1;
                        }

                        // Add or update BURSAMALYSIASPREADSymbolAndFTCode Hashtable
                        if (-1 == AddOrUpdateBURSAMALYSIACommoditySPREADSymbolAndFTCode(l_objTickerPlantBURSAMALYSIASPREADScripInfo))
                        {
                            CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIASPREADScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIASPREADSymbolAndFTCode() Failed.", 35);
                            return -1;
                        }

                    }
                }
            }
            // Returns 0 when every flagged node was filed. An empty list also returns 0, with
            // m_nRecordNo reset for a complete download.
            return 0;
        }

        /// <summary>
        /// This function takes Segment id, Instrument Type and FTCode and returns the BURSAMALYSIASPREADScripKey.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strBURSAMALYSIASPREADScripKey"></param>
        /// <returns></returns>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                                      ref String f_strBURSAMALYSIASPREADScripKey)
        {
            // Example: segment 50, instrument type 2 and FT code 1234 give "50|2|1234". The method
            // returns 0 for any input, and the result is passed back only through the ref string.
            f_strBURSAMALYSIASPREADScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// This function takes Segment ID, Instrument Type, FTCode, Instrument, Session Indicator, Option type and returns the Portfolio key.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_nSessionIndicator"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strPortfolioKey"></param>
        /// <returns></returns>
        public static Int16 CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, String f_strInstrument,
                                                       int f_nSessionIndicator, String f_strOptionType,
                                                             ref String f_strPortfolioKey)
        {
            // Example: 50, 2, 1234, "OPTION", session 1 and option type "XX" give
            // "50|2|1234|OPTION|1|XX". The option type text is used as given, so "" and "XX"
            // produce different keys.
            f_strPortfolioKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString()    // Key
                                 + '|' + f_strInstrument + '|' + f_nSessionIndicator.ToString()
                                 + '|' + f_strOptionType;

            return 0;
        }

        /// <summary>
        /// This function takes the exchange symbol key and checks whether it is a Key Exists in the BURSAMALYSIASPREAD ScripInfoHashtable.
        /// </summary>
        /// <param name="f_strBURSAMALYSIASPREADScripKey"></param>
        /// <returns></returns>
        Int16 IsKeyExist(String f_strBURSAMALYSIASPREADScripKey)
        {
            // Returns 1 when the FT-code key has a container and 0 otherwise. Callers compare the
            // result with 1.
            if (!m_objBURSAMALYSIACommoditySpreadScripInfoHashtable.ContainsKey(f_strBURSAMALYSIASPREADScripKey))
            {
                return 0;
            } //fn returned, meaning not exists
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function takes the Symbol and FTCode key and checks whether it is a Key Exists in BURSAMALYSIASPREADFilteredHashTable.
        /// </summary>
        /// <param name="f_strBURSAMALYSIASPREADSymbolAndFTCodeKey"></param>
        /// <returns></returns>
        Int16 IsSymbolAndFTCodeKeyExist(String f_strBURSAMALYSIASPREADSymbolAndFTCodeKey)
        {
            // Returns 1 when the portfolio key already has an inner exchange-symbol table and 0
            // otherwise.
            if (!m_objBURSAMALYSIACommoditySpreadFilteredHashTable.ContainsKey(f_strBURSAMALYSIASPREADSymbolAndFTCodeKey))
            {
                return 0;
            } //fn returned, meaning not exists
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function takes the exchange symbol and checks whether it is a Key Exists in the BURSAMALYSIASPREADSymbolAndFTCodeHashTable.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <returns></returns>
        public Int16 IsSymbolKeyExist(String f_strSymbol)
        {

            // Tests the plain symbol exactly as given. Symbols are stored without trailing nulls,
            // so callers pass trimmed text.
            if (!m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            } //fn returned, meaning not exists
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function takes exchange symbol text and checks whether it exists in the BURSAMALYSIASPREADExchangeSymbolHashTable.
        /// </summary>
        /// <param name="f_strExchangeSymbol"></param>
        /// <returns></returns>
        public Int16 IsKeyExistsInExchangeSymbolHash(String f_strExchangeSymbol)
        {

            // Tests exact keys. Keys are stored upper-cased, so a lower-case request returns 0
            // even when its upper-case form is present.
            if (!m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            } //fn returned, meaning not exists
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function takes the FTCode and Exchange Symbol and returns the BURSAMALYSIASPREADScripDetail of that particular Exchange Symbol.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <param name="f_objTickerPlantBURSAMALYSIASPREADScripInfo"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALYSIACommoditySPREADScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIASPREADScripInfo)
        {
            // Local variables
            String l_strBURSAMALYSIASPREADScripKey = "";
            // The new container is only a placeholder. It is replaced from the table when the key
            // exists, and otherwise the method returns -1 before using it.
            CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripDetail = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();

            // create the key
            if (-1 == CreateKey(50, 2, f_nFTCode, ref l_strBURSAMALYSIASPREADScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIASPREADScripInfo()", "CreateKey() Failed.", 35);
                return -1;
            }

            // The container looks up the record by FT code and exchange-symbol bytes and fills the
            // caller's object. An unknown FT code, or -1 from the container, gives -1 without this
            // method copying anything.
            if (IsKeyExist(l_strBURSAMALYSIASPREADScripKey) == 1)
            {
                // key exists
                l_objBURSAMALYSIASPREADScripDetail = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripKey];
                // A null value stored under the key counts as found: 0 is returned without filling
                // the object.
                if (l_objBURSAMALYSIASPREADScripDetail != null)
                {
                    // Getting the info of the scrip from BURSAMALYSIASPREADScripDetail
                    if (-1 == l_objBURSAMALYSIASPREADScripDetail.GetBURSAMALAYSIACommoditySPREADScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALYSIASPREADScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // key doesnt exist
                return -1;
            }
            // On 0 the caller's object holds the record the container matched for this FT code and
            // exchange symbol.
            return 0;
        }

        /// <summary>
        /// This function takes portfolio details and Hash table to return the qualifying records based on the portfolio details.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListBURSAMALYSIASPREADScripMaster"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALYSIACommoditySPREADScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALYSIASPREADScripMaster)
        {
            // Hash table to store the FTCode corresponding to the respective code type
            Hashtable l_BURSAMALYSIASPREADFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objIEnumInternalHashTable = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();

            // Local variable
            int l_nFTCode = 0;

            //Converting Char to String
            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The option type is compared as text with trailing nulls removed.
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type becomes "XX", so the portfolio keys built below match records
            // whose option type is "XX".
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            String l_strLocalStrikePriceString = "";
            Double l_nLocalTickerPlantScripInfoStrikePrice = 0;
            Double l_CurrentStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The request strike is formatted with four decimals (25 gives "25.0000"), so it can
            // be compared as text with the record strike formatted the same way below.
            String l_CurrentStrikePriceString = l_CurrentStrikePrice.ToString("0.0000");
            int l_nLocalTickerPlantScripInfoExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            String l_strLocalTickerPlantScripInfoOptionType = "";
            // The instrument name goes into the portfolio key, so it must be spelled as the loader
            // spells it: "SPREAD", "FUTURE" or "OPTION".
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nLocalTickerPlantScripInfoSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strLocalExchangeSymbol = "";
            String l_strlocalTickerPlantPortFolioKey = "";
            String l_strCurrentCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            String l_strTempCodeSymbol = "";
            String l_strmatchExchgSymbol = "";


            // Loop for getting the symbol matching the code symbol
            IDictionaryEnumerator l_objIEnumMatchingExchgSymbolHashTable1 = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();
            // Picks the symbol behind an exchange-symbol key that starts with the request's code
            // symbol, ignoring case. When several keys match, the last one enumerated wins, and
            // the enumeration order of a Hashtable is not defined.
            while (l_objIEnumMatchingExchgSymbolHashTable1.MoveNext())
            {
                String l_strExchangeSymbolKey = (String)l_objIEnumMatchingExchgSymbolHashTable1.Key;
                if (l_strExchangeSymbolKey.StartsWith(l_strCurrentCodeSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    (l_objIEnumMatchingExchgSymbolHashTable1.Key).ToString();
                    l_strmatchExchgSymbol = (l_objIEnumMatchingExchgSymbolHashTable1.Value).ToString();
                }

            }

            // Collects the FT code of every symbol key that starts with the chosen symbol. When no
            // exchange-symbol key matched, the chosen symbol is "", StartsWith("") is true for
            // every key, and so every FT code is collected.
            while (l_objIEnumLocalFilteredHashTable.MoveNext())
            {
                l_strlocalTickerPlantPortFolioKey = (String)l_objIEnumLocalFilteredHashTable.Key;
                if (l_strTempCodeSymbol != "")
                {
                    if (l_strlocalTickerPlantPortFolioKey.Contains(l_strmatchExchgSymbol))
                    {
                        //if this passes it means that this symbol should be added as a result
                        l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;


                        // adding the FTCode to the hash table
                        // checking of the FTCode doesn't exist in the collection
                        if (!l_BURSAMALYSIASPREADFTCodeTable.Contains(l_nFTCode.ToString()))
                        {
                            // FT codes are keyed by their text, so each is collected once even
                            // when several symbols map to it.
                            l_BURSAMALYSIASPREADFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                        }
                    }
                }
                else
                {
                    if (l_strlocalTickerPlantPortFolioKey.StartsWith(l_strmatchExchgSymbol))
                    {
                        //if this passes it means that this symbol should be added as a result
                        l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;


                        // adding the FTCode to hash table
                        // checking of the FTCode doesn't exist in the hash table
                        if (!l_BURSAMALYSIASPREADFTCodeTable.Contains(l_nFTCode.ToString()))
                        {
                            l_BURSAMALYSIASPREADFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                        }
                    }
                }
            }

            //returning if the count is equal to zero
            if (l_BURSAMALYSIASPREADFTCodeTable.Count == 0)
            {
                // No FT code means no match. The caller's list is left as it was passed and 0 is
                // returned.
                return 0;
            }
            // getting the CTickerPlantBURSAMALYSIAScripInfo of all FTCode records corresponding to that code type
            IDictionaryEnumerator l_objIEnumBURSAMALYSIASPREADFTCodeTable = l_BURSAMALYSIASPREADFTCodeTable.GetEnumerator();
            // For each FT code the portfolio key is built from the request's instrument, session
            // and option type, so only exchange symbols filed under exactly that combination are
            // visited.
            while (l_objIEnumBURSAMALYSIASPREADFTCodeTable.MoveNext())
            {
                int l_nValue = (int)l_objIEnumBURSAMALYSIASPREADFTCodeTable.Value;
                String l_strLocalPortFolioKey = "";

                //Create the Portfolio key
                if (-1 == CreatePortfolioKey(50, 2, l_nValue, l_strInstrument, l_nLocalTickerPlantScripInfoSessionIndicator, l_strOptionType,
                                          ref l_strLocalPortFolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOScripInfo()", "CreatePortfolioKey() Failed.", 35);
                    continue;
                }

                // Create the key for BURSAMALYSIASPREADScripInfo
                String l_strBURSAMALYSIASPREADScripInfoKey = "";
                if (-1 == CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                {
                    continue;
                }
                // A placeholder container is used when the FT code has no entry in the scrip
                // table. Symbols it cannot resolve are skipped by the -1 test below.
                CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                {

                    l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                }

                // Hastable for BURSAMALYSIASPREADFiltered
                Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();

                // Getting the BURSAMALYSIASPREADFiltered list if the key exists
                if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                {
                    l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];
                }
                //Local TickerPlant BURSAMALYSIASPREAD ScripInfo
                CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = null;

                // Each exchange symbol under the portfolio key is handed to the FT code's
                // container to rebuild the full record into a new object. Only symbols the
                // container resolves go on to the filters.
                if (l_objBURSAMALYSIASPREADFilteredCollection.Count != 0)
                {
                    IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();

                    while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                    {
                        byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                        l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                        if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                        {

                            // Getting the exchange symbol
                            l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                            // Expiry dates are compared as whole integers; a request expiry of 0
                            // accepts any record expiry on the paths below.
                            int l_nScripExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                            l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                            String l_strLocalExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                            // A zero strike in the request selects the futures, spread and
                            // option-type path. Any other strike selects the option-by-strike path
                            // below.
                            if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0000))
                            {
                                if (l_strTempCodeSymbol != "")
                                {
                                    if (l_strLocalExchangeSymbol.StartsWith(l_strCurrentCodeSymbol) && (l_nLocalTickerPlantScripInfoExpiryDate == 0 || l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {
                                        if (l_strInstrument == "FUTURE" && l_strLocalExchangeSymbol1.StartsWith("F"))
                                        {
                                            // Add Link List
                                            f_objLinkListBURSAMALYSIASPREADScripMaster.AddNode(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo);
                                        }
                                        else if (l_strInstrument == "OPTION" && l_strLocalExchangeSymbol1.StartsWith("O") && ((l_strOptionType == "ALL") || (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)))
                                        {
                                            // Add Link List
                                            f_objLinkListBURSAMALYSIASPREADScripMaster.AddNode(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo);
                                        }
                                    }

                                }
                                else
                                {
                                    // Matches when the display symbol starts with the request code
                                    // (case-sensitive here), the request expiry is 0 or equal to
                                    // the record's, and the sessions are equal.
                                    if (l_strLocalExchangeSymbol.StartsWith(l_strCurrentCodeSymbol) && (l_nLocalTickerPlantScripInfoExpiryDate == 0 || l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {
                                        // The request instrument must also agree with the first
                                        // letter of the exchange symbol. An option must have the
                                        // requested option type, unless "ALL" was asked.
                                        if ((l_strInstrument == "FUTURE" && l_strLocalExchangeSymbol1.StartsWith("F")) || ((l_strInstrument == "SPREAD" && l_strLocalExchangeSymbol1.StartsWith("S"))))
                                        {
                                            // Add Link List
                                            f_objLinkListBURSAMALYSIASPREADScripMaster.AddNode(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo);
                                        }
                                        else if (l_strInstrument == "OPTION" && l_strLocalExchangeSymbol1.StartsWith("O") && ((l_strOptionType == "ALL") || (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)))
                                        {
                                            // Add Link List
                                            f_objLinkListBURSAMALYSIASPREADScripMaster.AddNode(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo);
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Record strike as text: when the request text has no '.', the raw
                                // integer is used. Otherwise the strike is divided by 100 and
                                // rounded to 4 places, or, when a multiplier is set, divided by
                                // 10^multiplier. Example: 250000 with multiplier 4 gives 25, i.e.
                                // "25.0000"; with multiplier 0 it gives 2500, i.e. "2500.0000".
                                if (!l_CurrentStrikePriceString.Contains("."))
                                {
                                    l_strLocalStrikePriceString = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                                }
                                else
                                {
                                    if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                                    {
                                        l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 100), 4);
                                        if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1), 4) * (1 / System.Math.Pow(10, (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                                        }

                                        l_strLocalStrikePriceString = l_nLocalTickerPlantScripInfoStrikePrice.ToString("0.0000");
                                    }
                                }
                                if (l_strTempCodeSymbol != "")
                                {
                                    if ((l_strLocalExchangeSymbol.StartsWith(l_strCurrentCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "OPTION" && l_strLocalExchangeSymbol1.StartsWith("O")) && (l_CurrentStrikePriceString == l_strLocalStrikePriceString) && ((l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate || l_nLocalTickerPlantScripInfoExpiryDate == 0)))
                                    {
                                        // Add Link List
                                        f_objLinkListBURSAMALYSIASPREADScripMaster.AddNode(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo);

                                    }
                                }
                                else
                                {
                                    // On the strike path only options qualify. Display-symbol
                                    // prefix and session are tested first.
                                    if (l_strLocalExchangeSymbol.StartsWith(l_strCurrentCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {
                                        // The formatted strikes must be equal as text, and the
                                        // expiry must match unless the request expiry is 0.
                                        if ((l_strInstrument == "OPTION" && l_strLocalExchangeSymbol1.StartsWith("O")) && (l_CurrentStrikePriceString == l_strLocalStrikePriceString))
                                        {
                                            if ((l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate || l_nLocalTickerPlantScripInfoExpiryDate == 0))
                                            {
                                                // Add Link List
                                                f_objLinkListBURSAMALYSIASPREADScripMaster.AddNode(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo);
                                            }
                                        }
                                    }
                                }


                            }

                        }
                    }
                }
            }

            // Returns 0 whether or not anything was added. Callers find matches only by inspecting
            // the list.
            return 0;
        }

        /// <summary>
        /// This function returns the Symbol.
        /// </summary>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALYSIACommoditySPREADSymbol(ref ArrayList f_strArrayListSymbol)
        {
            // iterating thru the hash table and filling the link list
            IDictionaryEnumerator l_objIEnumTickerPlantBURSAMALYSIASPREADSymbolAndFTCodeHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
            String l_strTickerPlantBURSAMALYSIASPREADSymbolKey = "";
            // Copies every key of the symbol table, so the caller gets the plain symbols, not
            // exchange symbols.
            while (l_objIEnumTickerPlantBURSAMALYSIASPREADSymbolAndFTCodeHashTable.MoveNext())
            {
                l_strTickerPlantBURSAMALYSIASPREADSymbolKey = (String)l_objIEnumTickerPlantBURSAMALYSIASPREADSymbolAndFTCodeHashTable.Key;
                // A symbol already in the caller's list is not added again, so a list with
                // existing entries can be passed.
                if (!f_strArrayListSymbol.Contains(l_strTickerPlantBURSAMALYSIASPREADSymbolKey))
                {
                    f_strArrayListSymbol.Add(l_strTickerPlantBURSAMALYSIASPREADSymbolKey);
                }
            }
            // -1 only when the list is still empty afterwards. That includes an empty symbol table
            // combined with an empty list passed in.
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIASPREADSymbol()", "GetBURSAMALYSIASPREADSymbol() Failed.", 35);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function takes the portfolio details and returns the symbol corresponding to those portfolio details.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALYSIACommoditySPREADSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            // Hash table to store the FTCode corresponding to the respective code type
            Hashtable l_BURSAMALYSIASPREADFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objIEnumInternalHashTable = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();

            //Converting Char to String
            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            // Empty option types become "XX", matching how portfolio keys are built elsewhere in
            // this class.
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            String l_strLocalStrikePriceString = "";
            Double l_nLocalTickerPlantScripInfoStrikePrice = 0;

            Double l_CurrentStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // Four-decimal text of the request strike, compared below with the record strike
            // formatted the same way.
            String l_CurrentStrikePriceString = l_CurrentStrikePrice.ToString("0.0000");

            int l_nLocalTickerPlantScripInfoExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            String l_strLocalTickerPlantScripInfoOptionType = "";
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            int l_nLocalTickerPlantScripInfoSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            String l_strLocalExchangeSymbol = "";
            String l_strCurrentCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            String l_strspecificCodeSymbol = "";
            // A code symbol with an inner space is split at the first space: "FCPO F" gives code
            // "FCPO" and specific part "F". A single trailing space is not a split point; the text
            // is trimmed instead, so "FCPO " gives "FCPO".
            if (l_strCurrentCodeSymbol.Contains(" ") && l_strCurrentCodeSymbol.IndexOf(" ") != (l_strCurrentCodeSymbol.Length - 1))
            {
                l_strCodeSymbol = l_strCurrentCodeSymbol.Substring(0, l_strCurrentCodeSymbol.IndexOf(" "));
                l_strspecificCodeSymbol = l_strCurrentCodeSymbol.Substring(l_strCurrentCodeSymbol.IndexOf(" ")).Trim();
            }
            else
                l_strCodeSymbol = l_strCurrentCodeSymbol.Trim();


            // Loop for getting the FTCode corresponding to the code type
            while (l_objIEnumLocalFilteredHashTable.MoveNext())
            {

                // Unlike the query above, every FT code in the symbol table is visited. Only the
                // portfolio key narrows the records, to the request's instrument, session and
                // option type.
                int l_nValue = (int)l_objIEnumLocalFilteredHashTable.Value;
                String l_strLocalPortFolioKey = "";

                //Create the Portfolio key
                if (-1 == CreatePortfolioKey(
                     50, 2, l_nValue, l_strInstrument, l_nLocalTickerPlantScripInfoSessionIndicator, l_strOptionType,
                     ref l_strLocalPortFolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "CreatePortfolioKey() Failed.", 35);
                    continue;
                }

                // Create the key for BURSAMALYSIASPREADScripInfo
                String l_strBURSAMALYSIASPREADScripInfoKey = "";
                if (-1 == CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                {
                    continue;
                }
                // A placeholder container is used when the FT code has no entry in the scrip
                // table. The container's -1 below then skips the symbol.
                CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                {

                    l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                }

                // Hastable for BURSAMALYSIASPREADFiltered
                Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();

                // Getting the BURSAMALYSIASPREADFiltered list if the key exists
                if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                {
                    l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];

                }
                //Local TickerPlant BURSAMALYSIASPREAD ScripInfo
                CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = null;

                // An FT code whose portfolio key has no exchange symbols contributes nothing.
                if (l_objBURSAMALYSIASPREADFilteredCollection.Count != 0)
                {
                    IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();

                    while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                    {
                        byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                        l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                        if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                        {
                            //Converting the char to string
                            String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                            int l_nScripExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                            l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                            l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                            // The value reported is the record's display symbol, trimmed of
                            // trailing nulls.
                            String l_strAddsymbol = l_strLocalExchangeSymbol;
                            if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0000))
                            {
                                short l_nExpiryFlag = 1;
                                int l_nDaysToExpire = -1;
                                // CheckForExpiry is given the segment and the record's expiry
                                // date, and writes l_nExpiryFlag. A record for which it writes 0
                                // is left out of the zero-strike results.
                                CCommonFunctions.CheckForExpiry(50, l_nScripExpiryDate, ref l_nExpiryFlag);
                                if (l_nExpiryFlag != 0)
                                {
                                    // With a specific part, FUTURE and OPTION requests are
                                    // accepted. Without one, SPREAD and OPTION requests are.
                                    if (l_strspecificCodeSymbol != "")
                                    {
                                        if ((l_nLocalTickerPlantScripInfoExpiryDate == 0 || l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            if (l_strInstrument == "FUTURE")
                                            {
                                                // Results on this path are stored upper-cased, and
                                                // the duplicate test uses the same upper-cased text.
                                                if (!f_strArrayListSymbol.Contains(l_strAddsymbol.ToUpper()))
                                                {
                                                    f_strArrayListSymbol.Add(l_strAddsymbol.ToUpper());
                                                }

                                            }
                                            else if (l_strInstrument == "OPTION" && ((l_strOptionType == "ALL") || (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)))
                                            {
                                                // This option branch tests and adds the symbol in
                                                // its original case, while the other branches add it
                                                // upper-cased.
                                                if (!f_strArrayListSymbol.Contains(l_strAddsymbol))
                                                {
                                                    f_strArrayListSymbol.Add(l_strAddsymbol);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if ((l_nLocalTickerPlantScripInfoExpiryDate == 0 || l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            if (l_strInstrument == "SPREAD")
                                            {
                                                if (!f_strArrayListSymbol.Contains(l_strAddsymbol.ToUpper()))
                                                {
                                                    f_strArrayListSymbol.Add(l_strAddsymbol.ToUpper());
                                                }

                                            }
                                            else if (l_strInstrument == "OPTION" && ((l_strOptionType == "ALL") || (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)))
                                            {
                                                if (!f_strArrayListSymbol.Contains(l_strAddsymbol.ToUpper()))
                                                {
                                                    f_strArrayListSymbol.Add(l_strAddsymbol.ToUpper());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Same strike text rule as in the portfolio record query: the raw
                                // integer without a '.', otherwise strike/100 or
                                // strike/10^multiplier, with four decimals.
                                if (!l_CurrentStrikePriceString.Contains("."))
                                {
                                    l_strLocalStrikePriceString = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                                }
                                else
                                {
                                    if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                                    {
                                        l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 100), 4);
                                        if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1), 4) * (1 / System.Math.Pow(10, (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                                        }

                                        l_strLocalStrikePriceString = l_nLocalTickerPlantScripInfoStrikePrice.ToString("0.0000");
                                    }
                                }
                                if (l_strspecificCodeSymbol != "")
                                {
                                    // With a specific part, the record symbol must equal the code
                                    // part and the display symbol must start with the specific
                                    // part. The record must also be an 'O' option with equal
                                    // strike text, equal session, and a matching expiry unless the
                                    // request expiry is 0.
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strCodeSymbol) && l_strAddsymbol.StartsWith(l_strspecificCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && (l_strInstrument == "OPTION") && (l_strLocalExchangeSymbol.StartsWith("O")) && (l_CurrentStrikePriceString == l_strLocalStrikePriceString) && (l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate || l_nLocalTickerPlantScripInfoExpiryDate == 0) && (!f_strArrayListSymbol.Contains(l_strAddsymbol)))
                                    {
                                        f_strArrayListSymbol.Add(l_strAddsymbol.ToUpper());
                                    }

                                }
                                else
                                {
                                    // Without a specific part, a prefix match of the record symbol
                                    // on the code is enough, together with session, 'O' symbol and
                                    // strike text.
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.StartsWith(l_strCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && (l_strInstrument == "OPTION") && (l_strLocalExchangeSymbol.StartsWith("O")) && (l_CurrentStrikePriceString == l_strLocalStrikePriceString))
                                    {
                                        if ((l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate || l_nLocalTickerPlantScripInfoExpiryDate == 0))
                                        {
                                            if (!f_strArrayListSymbol.Contains(l_strAddsymbol.ToUpper()))
                                                f_strArrayListSymbol.Add(l_strAddsymbol.ToUpper());
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // Returns 0 in every case. The caller's list holds whatever matched.
            return 0;
        }

        /// <summary>
        /// This function takes the portfolio details and returns the Exchange Symbol corresponding to those portfolio details.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_strArrayListExchangeSymbol"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALAYSIACommoditySPREADExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            // Hash table to store the FTCode corresponding to the respective code type
            Hashtable l_BursaMalaysiaSpreadFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalExchangeSymbolHashTable = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();
            // This enumerator is recreated for each exchange-symbol entry below, so every entry
            // rescans all FT codes. The work grows with entries × FT codes × symbols per portfolio
            // key.
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();

            // Incoming requset
            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol); ;
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nLocalTickerPlantScripInfoSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            String l_strTempCodeSymbol = "";
            String l_strLocalStrikePriceString = "";
            Double l_nLocalTickerPlantScripInfoStrikePrice = 0;

            Double l_CurrentStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            String l_CurrentStrikePriceString = l_CurrentStrikePrice.ToString("0.0000");

            int l_nLocalTickerPlantScripInfoExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            // As in the other queries, an empty option type becomes "XX" before it is used in
            // portfolio keys.
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            //Loop for getting the FTCode corresponding to the code type
            while (l_objIEnumLocalExchangeSymbolHashTable.MoveNext())
            {
                String l_strTickerPlantBURSAMALYSIASPREADExchangeSymbolKey = (String)l_objIEnumLocalExchangeSymbolHashTable.Key;
                // The value is the plain symbol the exchange symbol maps to. It is used only on
                // the strike path below.
                String l_strTickerPlantBURSAMALYSIASPREADExchangeSymbolValue = (String)l_objIEnumLocalExchangeSymbolHashTable.Value;
                l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
                while (l_objIEnumLocalFilteredHashTable.MoveNext())
                {

                    int l_nValue = (int)l_objIEnumLocalFilteredHashTable.Value;
                    String l_strLocalPortFolioKey = "";

                    //Create the Portfolio key
                    if (-1 == CreatePortfolioKey(50, 2, l_nValue, l_strInstrument, l_nLocalTickerPlantScripInfoSessionIndicator,
                                                          l_strOptionType, ref l_strLocalPortFolioKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIASPREADExchangeSymbol()", "CreatePortfolioKey() Failed.", 35);
                        continue;
                    }

                    // Create the key for BURSAMALYSIASPREADScripInfo
                    String l_strBURSAMALYSIASPREADScripInfoKey = "";
                    if (-1 == CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                    {
                        continue;
                    }
                    CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                    if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                    {
                        l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                    }

                    // Hastable for BURSAMALYSIASPREADFiltered
                    Hashtable l_objLocalPortFolioList = new Hashtable();

                    // Getting the BURSAMALYSIASPREADFiltered list if the key exists
                    if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                    {
                        l_objLocalPortFolioList = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];

                    }
                    //Local TickerPlant BURSAMALYSIASPREAD ScripInfo
                    CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;

                    if (l_objLocalPortFolioList.Count != 0)
                    {
                        IDictionaryEnumerator LienumLocalPortFolioList = l_objLocalPortFolioList.GetEnumerator();
                        while (LienumLocalPortFolioList.MoveNext())
                        {
                            byte[] l_btLocalExchangeSymbol = (byte[])LienumLocalPortFolioList.Value;
                            l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                            // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                            if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                            {
                                // Getting the info of the scrip from BURSAMALAYSIASPREADScripDetail
                                String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                int l_nScripExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                String l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                // The reported text is the exchange symbol after its last ':',
                                // with every backslash turned into a space: A:FCPO\M5 gives FCPO
                                // M5.
                                String l_strAddSymbol = l_strLocalExchangeSymbol.Substring(l_strLocalExchangeSymbol.LastIndexOf(':') + 1);
                                if (l_strAddSymbol.Contains("\\"))
                                    l_strAddSymbol = l_strAddSymbol.Replace("\\", " ");

                                // A zero strike uses the record's own symbol for matching. A
                                // non-zero strike uses the exchange-symbol table's value instead.
                                if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0000))
                                {

                                    if (l_strTempCodeSymbol != "")
                                    {
                                        if ((l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strCodeSymbol)) && (l_nLocalTickerPlantScripInfoExpiryDate == 0 || l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            if (l_strInstrument == "COMMODITYSPREAD" && l_strLocalExchangeSymbol.StartsWith("F"))
                                            {
                                                if (!f_strArrayListExchangeSymbol.Contains(l_strAddSymbol))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strAddSymbol);
                                                }

                                            }
                                            else if (l_strInstrument == "COMMODITYSPREAD" && l_strLocalExchangeSymbol.StartsWith("O") && ((l_strOptionType == "ALL") || (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)))
                                            {
                                                if (!f_strArrayListExchangeSymbol.Contains(l_strAddSymbol))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strAddSymbol);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On the zero-strike path the record symbol must equal the
                                        // request code exactly. FUTURE needs an 'F' exchange
                                        // symbol, and COMMODITYSPREAD an 'O' one with a matching
                                        // option type or "ALL".
                                        if ((l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strCodeSymbol)) && (l_nLocalTickerPlantScripInfoExpiryDate == 0 || l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            if (l_strInstrument == "FUTURE" && l_strLocalExchangeSymbol.StartsWith("F"))
                                            {
                                                if (!f_strArrayListExchangeSymbol.Contains(l_strAddSymbol))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strAddSymbol);
                                                }

                                            }
                                            else if (l_strInstrument == "COMMODITYSPREAD" && l_strLocalExchangeSymbol.StartsWith("O") && ((l_strOptionType == "ALL") || (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)))
                                            {
                                                if (!f_strArrayListExchangeSymbol.Contains(l_strAddSymbol))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strAddSymbol);
                                                }

                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Strike text as elsewhere: the raw integer when the request
                                    // has no '.', otherwise strike/100 or strike/10^multiplier
                                    // with four decimals.
                                    if (!l_CurrentStrikePriceString.Contains("."))
                                    {
                                        l_strLocalStrikePriceString = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                                    }
                                    else if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                                    {
                                        l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 100), 4);
                                        if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1), 4) * (1 / System.Math.Pow(10, (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                                        }

                                        l_strLocalStrikePriceString = l_nLocalTickerPlantScripInfoStrikePrice.ToString("0.0000");
                                    }
                                    if (l_strTempCodeSymbol != "")
                                    {
                                        if (l_strTickerPlantBURSAMALYSIASPREADExchangeSymbolValue.Equals(l_strCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && (l_strInstrument == "OPTION") && (l_strLocalExchangeSymbol.StartsWith("O")) && (l_CurrentStrikePriceString == l_strLocalStrikePriceString) && (l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate || l_nLocalTickerPlantScripInfoExpiryDate == 0))
                                        {
                                            if (!f_strArrayListExchangeSymbol.Contains(l_strAddSymbol))
                                            {
                                                f_strArrayListExchangeSymbol.Add(l_strAddSymbol);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // On the strike path, the request code is compared with
                                        // the exchange-symbol table's value, not with the record's
                                        // own symbol. A record can therefore be reached once per
                                        // matching exchange-symbol entry, and the Contains test
                                        // keeps it in the list once.
                                        if (l_strTickerPlantBURSAMALYSIASPREADExchangeSymbolValue.Equals(l_strCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && (l_strInstrument == "OPTION") && (l_strLocalExchangeSymbol.StartsWith("O")) && (l_CurrentStrikePriceString == l_strLocalStrikePriceString))
                                        {
                                            if ((l_nLocalTickerPlantScripInfoExpiryDate == l_nScripExpiryDate || l_nLocalTickerPlantScripInfoExpiryDate == 0))
                                            {
                                                if (!f_strArrayListExchangeSymbol.Contains(l_strAddSymbol))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strAddSymbol);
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
            // Returns 0 always. The reported symbols are the part after ':', not the display
            // symbols used by the other queries.
            return 0;
        }

        /// <summary>
        /// This function converts the InfoFeed scrip info structure into the TickerPlant scrip info class.
        /// </summary>
        /// <param name="f_stInfoFeedBURSAMALAYSIASPREADScripinfo"></param>
        /// <param name="f_objTickerPlantBURSAMALYSIASPREADScripInfo"></param>
        /// <returns></returns>
        private Int16 ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIASPREADScripinfo, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIASPREADScripInfo)
        {
            // The destination arrays must already exist with at least the lengths used below,
            // since BlockCopy copies into them and throws on a null or short array. A null source
            // array also throws, and there is no catch here.
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.FTCode;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.SessionIndicator;
            // The real-time flag copied here is what the loader tests to decide whether a record
            // enters the tables.
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate = f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.LastDeliveryDate;
            // The lengths 21, 21, 3, 101, 11, 26, 101, 51 and 21 are the same ones
            // ConvertClassToStructInfo allocates, so a record written back keeps the layout it was
            // read with.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.Description, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ISIN, 0, f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, 21);

            // The record number is not part of the feed struct; the loaders set it afterwards from
            // the list position.
            return 0;
        }
        /// <summary>
        /// This function takes FTCode and Exchange Symbol and fills the Expiry Dates and Delivery Dates of the matching records.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strExchangeSymbol"></param>
        /// <param name="f_nSortedlistExpiryDates"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALAYSIACommoditySPREADExpiryDates(Int32 f_nFTCode, String f_strExchangeSymbol,
                                         ref SortedList f_nSortedlistExpiryDates)
        {
            //removing the futPK
            string l_strSubstr = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));

            //removing the pk and the slash
            string l_strSubSymbol = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            // The request is split into the part before its last ':' and the part after it, and
            // the latter is cut at its last backslash: A:FCPO\M5 gives A and FCPO. A symbol
            // without ':' makes Substring(0, -1) throw.
            int l_nIndexOfSlash = l_strSubSymbol.LastIndexOf("\\");
            if (l_nIndexOfSlash != -1)
            {
                l_strSubSymbol = l_strSubSymbol.Substring(0, l_nIndexOfSlash);
            }

            String l_strBURSAMALYSIASPREADScripKey = "";
            // The FT-code key leads to the container. A missing key leaves the record list empty,
            // and the method returns 0 with the sorted list unchanged.
            if (-1 == CreateKey(50, 2, f_nFTCode, ref l_strBURSAMALYSIASPREADScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  GetBURSAMALYSIAFAOExpiryDates()", "CreateKey() Failed.", 35);
            }

            //Getting CLINKLIST records from the relevant BURSAMALYSIASPREAD ScripInfo record
            CLINKLIST l_LinkListBURSAMALYSIASPREADRecords = new CLINKLIST();
            if (m_objBURSAMALYSIACommoditySpreadScripInfoHashtable.ContainsKey(l_strBURSAMALYSIASPREADScripKey))
            {
                CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALAYSIASPREADScripDetail = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                l_objBURSAMALAYSIASPREADScripDetail = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripKey];
                int l_nStdDelDate = -1;
                // The container fills the list with all of its records, which are then filtered
                // one by one below.
                l_objBURSAMALAYSIASPREADScripDetail.GetBURSAMALAYSIACommoditySPREADDetailRecords(l_LinkListBURSAMALYSIASPREADRecords);
            }
            CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantscripdetails;

            for (int l_nLoopIndex = 0; l_nLoopIndex < l_LinkListBURSAMALYSIASPREADRecords.GetNoOfNodes(); l_nLoopIndex++)
            {

                l_objTickerPlantscripdetails = new CTickerPlantBURSAMALAYSIAScripInfo();
                l_objTickerPlantscripdetails = ((CTickerPlantBURSAMALAYSIAScripInfo)(object)(l_LinkListBURSAMALYSIASPREADRecords.GetNode(l_nLoopIndex)));

                if (l_objTickerPlantscripdetails != null)
                {
                    String l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                    //removing the futPK
                    string l_strTempStr = l_strExchangeSymbol.Substring(0, l_strExchangeSymbol.LastIndexOf(':'));

                    //removing the pk and the slash
                    string l_strTempStrSubSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                    l_nIndexOfSlash = l_strTempStrSubSymbol.LastIndexOf("\\");
                    if (l_nIndexOfSlash != -1)
                    {
                        l_strTempStrSubSymbol = l_strTempStrSubSymbol.Substring(0, l_nIndexOfSlash);
                    }

                    // A record matches when both parts of its own exchange symbol equal the
                    // request's parts. A record whose exchange symbol has no ':' throws at the
                    // split above, just as the request would.
                    if (l_strTempStrSubSymbol == l_strSubSymbol && l_strSubstr == l_strTempStr)
                    {
                        // The sorted list is keyed by expiry date, so results come out in
                        // ascending expiry order. The first record with a given expiry is kept,
                        // and each value is an object array of exchange symbol and first delivery
                        // date. Keys must all be ints, because SortedList compares keys with each
                        // other.
                        if (!f_nSortedlistExpiryDates.Contains(l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                        {
                            Object[] l_objArrayList = new Object[2];
                            l_objArrayList[0] = l_strExchangeSymbol;
                            l_objArrayList[1] = l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
                            f_nSortedlistExpiryDates.Add(l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objArrayList);
                        }
                    }

                }

            }
            // Returns 0 even when nothing matched.
            return 0;

        }

        /// <summary>
        /// This function takes portfolio details and Hash table to return the qualifying Expiry Dates based on the portfolio details.
        /// </summary> 
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALAYSIACommoditySPREADExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Hash table to store the FTCode corresponding to the respective code type
            Hashtable l_BursaMalaysiaSpreadFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            String l_strCodeSymbol = "";
            String l_strTempCodeSymbol = "";
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();

            // Local variable
            int l_nFTCode = 0;

            //Converting Char to String
            l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            //Chk for the option code here 
            String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            Double l_CurrentStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            String l_CurrentStrikePriceString = l_CurrentStrikePrice.ToString("0.0000");

            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nLocalTickerPlantScripInfoSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strlocalTickerPlantPortFolioKey = "";


            // Loop for getting the symbol matching the code symbol
            String l_strmatchExchgSymbol = "";

            // Picks the symbol behind an exchange-symbol key that starts with the code symbol,
            // ignoring case; when several keys match, the last one enumerated wins.
            IDictionaryEnumerator l_objIEnumMatchingExchgSymbolHashTable1 = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();
            while (l_objIEnumMatchingExchgSymbolHashTable1.MoveNext())
            {
                String l_strExchangeSymbolKey = (String)l_objIEnumMatchingExchgSymbolHashTable1.Key;
                if (l_strExchangeSymbolKey.StartsWith(l_strCodeSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    (l_objIEnumMatchingExchgSymbolHashTable1.Key).ToString();
                    l_strmatchExchgSymbol = (l_objIEnumMatchingExchgSymbolHashTable1.Value).ToString();
                }

            }

            // Collects FT codes whose symbol key starts with that symbol. When nothing matched
            // above, the symbol is "", and every FT code is collected.
            while (l_objIEnumLocalFilteredHashTable.MoveNext())
            {
                l_strlocalTickerPlantPortFolioKey = (String)l_objIEnumLocalFilteredHashTable.Key;
                if (l_strTempCodeSymbol != "")
                {
                    if (l_strlocalTickerPlantPortFolioKey.Contains(l_strmatchExchgSymbol))
                    {
                        //if this passes it means that this symbol should be added as a result
                        l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;


                        // adding the FTCode to the hash table
                        // checking of the FTCode doesn't exist in the collection
                        if (!l_BursaMalaysiaSpreadFTCodeTable.Contains(l_nFTCode.ToString()))
                        {
                            l_BursaMalaysiaSpreadFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                        }
                    }
                }
                else
                {
                    if (l_strlocalTickerPlantPortFolioKey.StartsWith(l_strmatchExchgSymbol))
                    {
                        //if this passes it means that this symbol should be added as a result
                        l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;


                        // adding the FTCode to hash table
                        // checking of the FTCode doesn't exist in the hash table
                        if (!l_BursaMalaysiaSpreadFTCodeTable.Contains(l_nFTCode.ToString()))
                        {
                            l_BursaMalaysiaSpreadFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                        }
                    }
                }
            }

            //returning if the count is equal to zero
            if (l_BursaMalaysiaSpreadFTCodeTable.Count == 0)
            {
                // No FT code leaves the caller's list unchanged and returns 0.
                return 0;
            }
            // getting the CTickerPlantBURSAMALYSIAScripInfo of all FTCode records corresponding to that code type
            IDictionaryEnumerator l_objIEnumBursaMalaysiaSpreadFTCodeTable = l_BursaMalaysiaSpreadFTCodeTable.GetEnumerator();
            // For each FT code, the exchange symbols filed under the request's instrument, session
            // and option type are resolved to records through the container.
            while (l_objIEnumBursaMalaysiaSpreadFTCodeTable.MoveNext())
            {
                int l_nValue = (int)l_objIEnumBursaMalaysiaSpreadFTCodeTable.Value;
                String l_strLocalPortFolioKey = "";

                //Create the Portfolio key
                if (-1 == CreatePortfolioKey(
                     50, 2, l_nValue, l_strInstrument, l_nLocalTickerPlantScripInfoSessionIndicator, l_strOptionType,
                     ref l_strLocalPortFolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIASPREADExpiryDates()", "CreatePortfolioKey() Failed.", 35);
                    continue;
                }

                // Create the key for BURSAMALYSIASPREADScripInfo
                String l_strBURSAMALYSIASPREADScripInfoKey = "";
                if (-1 == CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                {

                    l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                }

                // Hastable for BURSAMALYSIASPREADFiltered
                Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();

                // Getting the BURSAMALYSIASPREADFiltered list if the key exists
                if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                {
                    l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];

                }
                //Local TickerPlant BURSAMALYSIASPREAD ScripInfo
                CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = null;

                if (l_objBURSAMALYSIASPREADFilteredCollection.Count != 0)
                {
                    IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();

                    while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                    {
                        byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                        l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                        if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                        {
                            // Getting the info of the scrip from BURSAMALAYSIASPREADScripDetail
                            int l_nValueNew = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                            // Dates already in the caller's list are skipped before any other
                            // test, so the list only gains new dates.
                            if (!f_nArrayExpiryDates.Contains(l_nValueNew))
                            {
                                String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                String l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                if (l_strLocalTickerPlantScripInfoCodeSymbol.StartsWith(l_strCodeSymbol) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                {

                                    // Only FUTURE and SPREAD requests add dates, and only for
                                    // records whose option type equals the request's, with "" read
                                    // as "XX".
                                    if (l_strInstrument == "FUTURE" || l_strInstrument == "SPREAD")
                                    {
                                        if (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)
                                        {
                                            // When the request code differs from f_strSymbol, the
                                            // record's display symbol, upper-cased, must equal
                                            // f_strSymbol. When they are the same, a
                                            // display-symbol prefix match on the code is enough.
                                            if (l_strCodeSymbol != f_strSymbol)
                                            {
                                                if (l_strLocalTickerPlantScripInfoCodeSymbol.StartsWith(l_strCodeSymbol) && f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper())
                                                {
                                                    if (!f_nArrayExpiryDates.Contains(l_nValueNew))
                                                    {
                                                        f_nArrayExpiryDates.Add(l_nValueNew);
                                                    }
                                                }


                                            }
                                            else
                                            {
                                                if (l_strLocalTickerPlantScripInfoCodeSymbol.StartsWith(l_strCodeSymbol))
                                                {
                                                    if (!f_nArrayExpiryDates.Contains(l_nValueNew))
                                                    {
                                                        f_nArrayExpiryDates.Add(l_nValueNew);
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
            // The dates are added in the order found, not sorted.
            return 0;
        }

        /// <summary>
        /// This function takes portfolio details and then returns all the records corresponding to the portfolio details.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListBURSAMALAYSIASPREADScripMaster"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALYSIACommoditySPREADContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALAYSIASPREADScripMaster)
        {
            // sorterlist is a working variable. Each value in finalhash is its own SortedList
            // keyed by expiry date.
            SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo> sorterlist = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
            // finalhash maps a matched exchange-symbol key to the records found for it, ordered by
            // expiry. One CLINKLIST node per key is added at the end.
            Hashtable finalhash = new Hashtable();
            Hashtable setCodeFT = new Hashtable();
            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalExchangeSymbolHashTable = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objLinkListAPNScripInfo = new CLINKLIST();
            String l_strOptionType;

            // Local variable
            int l_nFTCode = 0;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            String l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp;

            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The request strike becomes text through Convert.ToString. It is compared below with
            // the record's raw integer strike converted the same way.
            String l_CurrentStrikePrice = System.Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            String l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            //Loop for getting the exchange symbols matching the code symbol
            String l_strCurrentCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            Hashtable l_objHashTableOfMatchingExchgSymbol = new Hashtable();
            String l_strMatchingExchangeSymbolResult = "";
            String l_strTempCodeSymbol = "";
            while (l_objIEnumLocalExchangeSymbolHashTable.MoveNext())
            {
                l_strTempCodeSymbol = (String)l_objIEnumLocalExchangeSymbolHashTable.Key;
                // && binds tighter than ||, so the test reads as (prefix match ignoring case and
                // not exact) or (ordinal equality and exact).
                if (l_strTempCodeSymbol.StartsWith(l_strCurrentCodeSymbol, StringComparison.OrdinalIgnoreCase) && f_objTickerPlantPortFolioInfo.m_bExactStatus == false || (l_strTempCodeSymbol.Equals(l_strCurrentCodeSymbol)) && f_objTickerPlantPortFolioInfo.m_bExactStatus == true)
                {
                    // Add would throw on a duplicate key, but the keys come from enumerating one
                    // Hashtable and are therefore unique.
                    l_objHashTableOfMatchingExchgSymbol.Add((string)l_objIEnumLocalExchangeSymbolHashTable.Key, (string)l_objIEnumLocalExchangeSymbolHashTable.Value);
                }
            }

            if (l_objHashTableOfMatchingExchgSymbol.Count == 0)
            {
                // No matching exchange symbol returns 0 with the list untouched.
                return 0;
            }
            IDictionaryEnumerator l_objIEnumMatchingExchgSymbolHashTable = l_objHashTableOfMatchingExchgSymbol.GetEnumerator();

            // For each matched exchange symbol, the FT codes whose symbol key starts with the
            // symbol it maps to are collected.
            while (l_objIEnumMatchingExchgSymbolHashTable.MoveNext())
            {
                String l_strTemp = l_objIEnumMatchingExchgSymbolHashTable.Key.ToString();
                l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
                // setCodeFT is cleared for each exchange symbol, so the FT codes of one symbol do
                // not carry over to the next.
                setCodeFT.Clear();
                while (l_objIEnumLocalFilteredHashTable.MoveNext())
                {
                    String l_strSymbolKey = (String)l_objIEnumLocalFilteredHashTable.Key;

                    if (m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Contains(l_strTemp))
                    {
                        // The matched key came from this table, so the lookup finds the plain
                        // symbol it maps to.
                        l_strMatchingExchangeSymbolResult = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable[l_strTemp].ToString();
                    }
                    else
                    {
                        l_strMatchingExchangeSymbolResult = l_strTemp;
                    }

                    if (l_strSymbolKey.StartsWith(l_strMatchingExchangeSymbolResult))
                    {
                        l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;
                        if (!setCodeFT.Contains(l_nFTCode.ToString()))
                        {
                            setCodeFT.Add(l_nFTCode.ToString(), l_nFTCode);
                        }
                    }
                }

                // An exchange symbol with no FT code ends the whole query with -1. The caller's
                // list is still untouched at that point, because results are added only after
                // every symbol has been processed.
                if (setCodeFT.Count == 0)
                {
                    return -1;
                }

                IDictionaryEnumerator l_objIEnumBursaMalaysiaSpreadFTCodeTable = setCodeFT.GetEnumerator();
                while (l_objIEnumBursaMalaysiaSpreadFTCodeTable.MoveNext())
                {
                    int l_nValue = (int)l_objIEnumBursaMalaysiaSpreadFTCodeTable.Value;
                    String l_strTemp1 = "";

                    //Create the Portfolio key
                    if (-1 == CreatePortfolioKey(
                        50, 2, l_nValue, l_strInstrument,
                        l_nSessionIndicator, l_strOptionType, ref l_strTemp1))
                    {
                        // A failed portfolio key also returns -1 without adding anything to the
                        // caller's list.
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs",
                            " GetBURSAMALYSIASPREADContractScripInfo()", " CreatePortfolioKey() Failed.", 35);
                        return -1;
                    }

                    // Create the key for BURSAMALYSIASPREADScripInfo
                    String l_strTemp2 = "";
                    if (-1 != CreateKey(50, 2, l_nValue, ref l_strTemp2))
                    {
                        //Getting the Hashtabel corresponding to the FTCode
                        CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                        if (IsKeyExist(l_strTemp2) == 1)
                        {

                            l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strTemp2];
                        }
                        Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();

                        if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strTemp1))
                        {
                            l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strTemp1];
                        }
                        if (l_objBURSAMALYSIASPREADFilteredCollection.Count != 0)
                        {
                            IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();
                            while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                            {
                                byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                                l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp = new CTickerPlantBURSAMALAYSIAScripInfo();
                                // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                                if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp))
                                {
                                    String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                    int l_nLocalTickerPlantScripInfoExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    String l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                    String l_strLocalActualDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                    String l_strLocalDisplaySymbol = (l_strLocalActualDisplaySymbol).ToUpper();
                                    String l_CurrentStrikePriceString_temp = System.Convert.ToString(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
                                    // A record must have exactly the mapped symbol and the
                                    // request's session. Then SPREAD needs an 'S' exchange symbol,
                                    // FUTURE an 'F' one, and the option type must equal the
                                    // request's.
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strMatchingExchangeSymbolResult) && l_nSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {
                                        if ((l_strInstrument == "SPREAD" && l_strLocalExchangeSymbol.StartsWith("S")) || (l_strInstrument == "FUTURE" && l_strLocalExchangeSymbol.StartsWith("F")))
                                        {
                                            if (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)
                                            {
                                                // When the request was an exchange symbol rather
                                                // than the symbol itself, only records whose
                                                // upper-cased display symbol equals it are kept,
                                                // under that key.
                                                if (l_strMatchingExchangeSymbolResult != l_strTemp)
                                                {
                                                    if (l_strLocalDisplaySymbol == l_strTemp)
                                                    {
                                                        if (finalhash.Contains(l_strTemp))
                                                        {
                                                            // On this path records with an expiry of 0 or below
                                                            // are not added. A second record with the same
                                                            // expiry under the same key is dropped.
                                                            if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                                            {
                                                                sorterlist = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                                sorterlist = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>)finalhash[l_strTemp];
                                                                if (!sorterlist.ContainsKey(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                                {
                                                                    sorterlist.Add(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp);
                                                                    finalhash[l_strTemp] = sorterlist;
                                                                }
                                                            }
                                                        }
                                                        else if (l_CurrentStrikePrice != "")
                                                        {
                                                            // The first record for a key must also carry the
                                                            // request's strike, compared as the Convert.ToString
                                                            // text of both values.
                                                            if (l_CurrentStrikePrice == l_CurrentStrikePriceString_temp && l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                                            {
                                                                sorterlist = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                                if (!sorterlist.ContainsKey(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                                {
                                                                    sorterlist.Add(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp);
                                                                    // A new SortedList holding just this record is
                                                                    // stored under the key.
                                                                    finalhash[l_strTemp] = sorterlist;
                                                                }
                                                            }
                                                        }
                                                        else if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            sorterlist = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                            if (!sorterlist.ContainsKey(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                            {
                                                                sorterlist.Add(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp);
                                                                finalhash[l_strTemp] = sorterlist;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (finalhash.Contains(l_strLocalTickerPlantScripInfoCodeSymbol))
                                                {
                                                    // Here the record symbol equals l_strTemp, so the
                                                    // Contains test and the indexer address the same
                                                    // finalhash entry.
                                                    sorterlist = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                    sorterlist = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>)finalhash[l_strTemp];
                                                    if (!sorterlist.ContainsKey(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                    {
                                                        sorterlist.Add(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp);
                                                        finalhash[l_strTemp] = sorterlist;
                                                    }
                                                }
                                                else
                                                {
                                                    // The first record for a key creates its SortedList.
                                                    // No expiry or strike filter applies on this path.
                                                    sorterlist = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                    if (!sorterlist.ContainsKey(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                    {
                                                        sorterlist.Add(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfotemp);
                                                        finalhash[l_strTemp] = sorterlist;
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

            IDictionaryEnumerator l_objHashEnum = finalhash.GetEnumerator();
            while (l_objHashEnum.MoveNext())
            {
                // Each node added is a SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>, not a
                // single record. Callers read the records from it in expiry order.
                f_objLinkListBURSAMALAYSIASPREADScripMaster.AddNode(l_objHashEnum.Value);
            }
            return 0;
        }

        public Int16 GetBURSAMALAYSIACommoditySPREADExpiryDates(String f_strSymbol, String f_strOptionType,
                                         ref ArrayList f_ArrayListExpiryDate)
        {
            String l_strLocalTickerPlantScripInfoCodeSymbol = "";
            String l_strLocalTickerPlantScripInfoOptionType = "";

            IDictionaryEnumerator l_objCTickerPlantBURSAMALAYSIAScripInfoHashtable = m_objBURSAMALYSIACommoditySpreadScripInfoHashtable.GetEnumerator();
            CLINKLIST l_BursaMalaysiaSpreadFTCodeTable = new CLINKLIST();

            CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;

            CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection;

            // Scans every FT-code container, not just the one for the symbol.
            while (l_objCTickerPlantBURSAMALAYSIAScripInfoHashtable.MoveNext())
            {
                l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)l_objCTickerPlantBURSAMALAYSIAScripInfoHashtable.Value;
                l_BursaMalaysiaSpreadFTCodeTable = new CLINKLIST();
                l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADDetailRecords(l_BursaMalaysiaSpreadFTCodeTable);

                for (int l_nLoopIndex = 0; l_nLoopIndex < l_BursaMalaysiaSpreadFTCodeTable.GetNoOfNodes(); l_nLoopIndex++)
                {
                    l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = ((CTickerPlantBURSAMALAYSIAScripInfo)(object)(l_BursaMalaysiaSpreadFTCodeTable.GetNode(l_nLoopIndex)));
                    if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo != null)
                    {
                        l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                        // A record adds its expiry when its symbol starts with f_strSymbol and its
                        // option type starts with f_strOptionType. An empty option type matches
                        // every record.
                        if (!(f_ArrayListExpiryDate.Contains(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)) &&
                            l_strLocalTickerPlantScripInfoCodeSymbol.StartsWith(f_strSymbol) && (l_strLocalTickerPlantScripInfoOptionType.StartsWith(f_strOptionType)))
                        {
                            f_ArrayListExpiryDate.Add(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                        }
                    }
                    // After its own test, the scan of a container stops at the first record whose
                    // symbol is not exactly f_strSymbol.
                    if (l_strLocalTickerPlantScripInfoCodeSymbol != f_strSymbol)
                        break;
                }

            }
            // Dates are added in the order found, not sorted.
            return 0;
        }

        /// <summary>
        /// This function takes symbol, option type, instrument and session and returns the qualifying Expiry Dates.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_nSessionIndicator"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALAYSIACommoditySPREADExpiryDates(String f_strSymbol, String f_strOptionType, String f_strInstrument,
                                                       int f_nSessionIndicator, bool f_bExactmatch,
                                                       ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_BursaMalaysiaSpreadFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();

            // Local variable
            int l_nFTCode = 0;

            CLINKLIST l_objLinkListAPNScripInfo = new CLINKLIST();
            CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;

            // Incoming requset
            String l_strCodeSymbol = f_strSymbol;
            String l_strOptionType = f_strOptionType;
            int l_nLocalTickerPlantScripInfoSessionIndicator = f_nSessionIndicator;
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            String l_strInstrument = f_strInstrument;

            String l_strMatchingExchangeSymbolResult = "";

            while (l_objIEnumLocalFilteredHashTable.MoveNext())
            {
                String l_strSymbol = (String)l_objIEnumLocalFilteredHashTable.Key;
                // A request that is a key of the exchange-symbol table is replaced by the symbol
                // it maps to; otherwise it is used as it is. The lookup is exact, so an exchange
                // symbol must be passed in upper case.
                if (m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Contains(l_strCodeSymbol))
                {
                    l_strMatchingExchangeSymbolResult = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable[l_strCodeSymbol].ToString();
                }
                else
                {
                    l_strMatchingExchangeSymbolResult = l_strCodeSymbol;
                }

                if (l_strSymbol.StartsWith(l_strMatchingExchangeSymbolResult))
                {

                    l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;
                    if (!l_BursaMalaysiaSpreadFTCodeTable.Contains(l_nFTCode.ToString()))
                    {
                        l_BursaMalaysiaSpreadFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }


            // -1 when no symbol key starts with the resolved symbol.
            if (l_BursaMalaysiaSpreadFTCodeTable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objIEnumBursaMalaysiaSpreadFTCodeTable = l_BursaMalaysiaSpreadFTCodeTable.GetEnumerator();
            while (l_objIEnumBursaMalaysiaSpreadFTCodeTable.MoveNext())
            {
                int l_nValue = (int)l_objIEnumBursaMalaysiaSpreadFTCodeTable.Value;
                String l_strLocalPortFolioKey = "";

                //Create the Portfolio key
                if (-1 == CreatePortfolioKey(
                     50, 2, l_nValue, l_strInstrument, l_nLocalTickerPlantScripInfoSessionIndicator, l_strOptionType,
                     ref l_strLocalPortFolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIASPREADExpiryDates()", "CreatePortfolioKey() Failed.", 35);
                }
                else
                {
                    // Create the key for BURSAMALYSIASPREADScripInfo
                    String l_strBURSAMALYSIASPREADScripInfoKey = "";
                    if (-1 != CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                    {
                        CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                        if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                        {
                            l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                        }
                        Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();
                        if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                        {
                            l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];
                        }
                        // An FT code with nothing filed under the portfolio key is skipped.
                        if (l_objBURSAMALYSIASPREADFilteredCollection.Count == 0)
                        {
                            continue;
                        }
                        IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();
                        while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                        {
                            byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                            l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                            // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                            if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                            {
                                // Getting the info of the scrip from BURSAMALAYSIASPREADScripDetail
                                String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                int l_nLocalTickerPlantScripInfoExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                String l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                // Exact match: the record symbol must equal the resolved symbol,
                                // the request must be FUTURE or SPREAD, and the option types must
                                // be equal.
                                if (f_bExactmatch == true)
                                {
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strMatchingExchangeSymbolResult) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {

                                        if (l_strInstrument == "FUTURE" || l_strInstrument == "SPREAD")
                                        {
                                            if (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType)
                                            {
                                                // A request given as an exchange symbol further
                                                // needs the record's upper-cased display symbol to
                                                // equal it.
                                                if (l_strMatchingExchangeSymbolResult != f_strSymbol)
                                                {
                                                    if (l_strLocalTickerPlantScripInfoCodeSymbol == l_strMatchingExchangeSymbolResult && f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper())
                                                    {
                                                        if (!f_nArrayExpiryDates.Contains(l_nLocalTickerPlantScripInfoExpiryDate))
                                                        {
                                                            f_nArrayExpiryDates.Add(l_nLocalTickerPlantScripInfoExpiryDate);
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    if (!f_nArrayExpiryDates.Contains(l_nLocalTickerPlantScripInfoExpiryDate))
                                                    {
                                                        f_nArrayExpiryDates.Add(l_nLocalTickerPlantScripInfoExpiryDate);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Not exact: a prefix match on the resolved symbol plus equal
                                    // session. COMMODITYSPREAD then needs an 'O' exchange symbol
                                    // and FUTURE an 'F' one, and the option types must be equal.
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.StartsWith(l_strMatchingExchangeSymbolResult) && l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {

                                        if ((l_strInstrument == "COMMODITYSPREAD" && l_strLocalExchangeSymbol.StartsWith("O")) || (l_strInstrument == "FUTURE" && l_strLocalExchangeSymbol.StartsWith("F")))
                                        {
                                            if (l_strOptionType == l_strLocalTickerPlantScripInfoOptionType && !f_nArrayExpiryDates.Contains(l_nLocalTickerPlantScripInfoExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(l_nLocalTickerPlantScripInfoExpiryDate);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            // Returns 0 once FT codes were found, even if no date was added.
            return 0;
        }

        /// <summary>
        /// This function takes FTCode and Exchange Symbol and  returns the ExpiryDate corresponding to FTCode and Exchange Symbol.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <returns></returns>
        public Int16 GetBURSAMALAYSIACommoditySPREADExpiryDate(Int32 f_nFTCode, Byte[] f_btExchangeSymbol,
                                         ref int f_nExpiryDate)
        {
            // Create a new TickerPlantBURSAMALYSIASPREAD ScripInfo
            CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantBursaMalaysiaSpreadScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();


            // Local variables
            String l_strBURSAMALYSIASPREADScripKey = "";

            // Create BURSAMALYSIASPREADScripDetail
            CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripDetail = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();

            // create the key
            if (-1 == CreateKey(50, 2, f_nFTCode, ref l_strBURSAMALYSIASPREADScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIASPREADExpiryDate()", "CreateKey() Failed.", 35);
                return -1;
            }

            if (IsKeyExist(l_strBURSAMALYSIASPREADScripKey) == 1)
            {
                // key exists
                l_objBURSAMALYSIASPREADScripDetail = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripKey];
                if (l_objBURSAMALYSIASPREADScripDetail != null)
                {
                    // Getting the info of the scrip from BURSAMALYSIASPREADScripDetail
                    if (-1 == l_objBURSAMALYSIASPREADScripDetail.GetBURSAMALAYSIACommoditySPREADScripDetail(f_nFTCode, f_btExchangeSymbol, l_objTickerPlantBursaMalaysiaSpreadScripInfo))
                    {
                        return -1;
                    }
                    else
                    {
                        // f_nExpiryDate is written only on success. On -1 the caller's value stays
                        // as it was.
                        f_nExpiryDate = l_objTickerPlantBursaMalaysiaSpreadScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                    }
                }

            }
            else
            {
                // key doesnt exist
                return -1;
            }
            return 0;

        }

        public Int16 GetBURSAMALYSIACommoditySPREADExpiryDateForStrikePrice(String f_strSymbol, String f_strOptionType,
                                       int f_nSessionIndicator, String f_strStrikePrice,
                                      ref ArrayList f_nArrayExpiryDates)
        {
            // Hash table to store the FTCode corresponding to the respective code type
            Hashtable l_BursaMalaysiaSpreadFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();

            // Local variable
            int l_nFTCode = 0;

            CLINKLIST l_objLinkListAPNScripInfo = new CLINKLIST();
            CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;

            // Incoming requset
            String l_strCodeSymbol = f_strSymbol;
            int l_nLocalTickerPlantScripInfoSessionIndicator = f_nSessionIndicator;
            String l_nLocalTickerPlantScripInfoStrikePrice = "";
            double l_nLocalTickerPlantScripInfoScaleStrikePrice = 0;
            String l_strOptionType = f_strOptionType;
            String l_strmatchExchgSymbol = "";
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // The instrument is fixed to OPTION, so only exchange symbols filed under OPTION
            // portfolio keys are visited.
            String l_strInstrument = "OPTION";

            while (l_objIEnumLocalFilteredHashTable.MoveNext())
            {
                String l_strSymbol = (String)l_objIEnumLocalFilteredHashTable.Key;
                // The request is resolved through the exchange-symbol table when it is an exact
                // key; otherwise it is used as the symbol itself.
                if (m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Contains(l_strCodeSymbol))
                {
                    l_strmatchExchgSymbol = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable[l_strCodeSymbol].ToString();
                }
                else
                {
                    l_strmatchExchgSymbol = l_strCodeSymbol;
                }
                if (l_strSymbol.StartsWith(l_strmatchExchgSymbol))
                {
                    l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;
                    if (!l_BursaMalaysiaSpreadFTCodeTable.Contains(l_nFTCode.ToString()))
                    {
                        l_BursaMalaysiaSpreadFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }

            if (l_BursaMalaysiaSpreadFTCodeTable.Count == 0)
            {
                return -1;
            }

            IDictionaryEnumerator l_objIEnumBursaMalaysiaSpreadFTCodeTable = l_BursaMalaysiaSpreadFTCodeTable.GetEnumerator();
            while (l_objIEnumBursaMalaysiaSpreadFTCodeTable.MoveNext())
            {
                int l_nValue = (int)l_objIEnumBursaMalaysiaSpreadFTCodeTable.Value;
                String l_strLocalPortFolioKey = "";


                //Create the Portfolio key
                if (-1 == CreatePortfolioKey
                     (50, 2,
                      l_nValue, l_strInstrument, l_nLocalTickerPlantScripInfoSessionIndicator, l_strOptionType, ref l_strLocalPortFolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIASPREADExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", 35);
                }
                else
                {
                    // Create the key for BURSAMALYSIASPREADScripInfo
                    String l_strBURSAMALYSIASPREADScripInfoKey = "";
                    if (-1 != CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                    {

                        CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                        if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                        {
                            l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                        }
                        Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();
                        if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                        {
                            l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];
                        }
                        if (l_objBURSAMALYSIASPREADFilteredCollection.Count == 0)
                        {
                            continue;
                        }
                        IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();
                        while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                        {

                            byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                            l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                            // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                            if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                            {
                                // Getting the info of the scrip from BURSAMALAYSIASPREADScripDetail
                                String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                int l_nLocalTickerPlantScripInfoExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                String l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                // Strike as text: when the request has no '.', the raw integer is
                                // used. Otherwise the strike is multiplied by the multiplier (not
                                // divided) and given four decimals: 25 with multiplier 4 gives
                                // "100.0000", and a zero multiplier keeps the raw strike.
                                if (!f_strStrikePrice.Contains("."))
                                {
                                    l_nLocalTickerPlantScripInfoStrikePrice = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                                }
                                else
                                {
                                    if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                                    {
                                        l_nLocalTickerPlantScripInfoScaleStrikePrice = (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                        if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_nLocalTickerPlantScripInfoScaleStrikePrice = System.Math.Round(((double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1), 4) * (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
                                        }
                                        l_nLocalTickerPlantScripInfoStrikePrice = l_nLocalTickerPlantScripInfoScaleStrikePrice.ToString("0.0000");
                                    }
                                }



                                // Requires an exact symbol, equal strike text, equal session and
                                // option type, and an 'O' exchange symbol.
                                if (l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strmatchExchgSymbol) && (f_strStrikePrice == l_nLocalTickerPlantScripInfoStrikePrice) && (l_nLocalTickerPlantScripInfoSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "OPTION") && (l_strLocalExchangeSymbol.StartsWith("O")) && l_strOptionType.Equals(l_strLocalTickerPlantScripInfoOptionType))
                                {
                                    // The last two characters of the request must appear in the
                                    // record's exchange symbol. A request shorter than two
                                    // characters makes Substring throw.
                                    String expirymon = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if (l_strLocalExchangeSymbol.Contains(expirymon))
                                    {
                                        if (!f_nArrayExpiryDates.Contains(l_nLocalTickerPlantScripInfoExpiryDate))
                                        {
                                            f_nArrayExpiryDates.Add(l_nLocalTickerPlantScripInfoExpiryDate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Dates are added in the order found, not sorted.
            return 0;

        }

        public Int16 GetBURSAMALAYSIACommoditySPREADQuickWatch(String f_strInstrument, String f_strSymbol, String f_strOptionType,
                                       String f_strStrikePrice, int f_nExpiryDate,
                                      int f_nSessionIndicator, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            // Hash table to store the FTCode corresponding to the respective code type
            Hashtable l_BursaMalaysiaSpreadFTCodeTable = new Hashtable();

            // Iterator for accessing the hash tables
            IDictionaryEnumerator l_objIEnumLocalFilteredHashTable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objIEnumLocalExchangeHashTable = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.GetEnumerator();

            // Local variable
            int l_nFTCode = 0;

            CLINKLIST l_objLinkListBURSAMALAYSIASPREADScripMaster = new CLINKLIST();
            CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;

            // Incoming requset
            String l_strInstrument = f_strInstrument;
            String l_strCodeSymbol = f_strSymbol;
            int l_nLocalTickerPlantScripInfoSessionIndicator = 0;
            double l_nLocalTickerPlantScripInfoScaleStrikePrice = 0;
            String l_strOptionType = f_strOptionType;
            String l_strmatchExchgSymbol = "";
            // "N/A" is treated like an empty option type and becomes "XX".
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            while (l_objIEnumLocalFilteredHashTable.MoveNext())
            {
                String l_strSymbol = (String)l_objIEnumLocalFilteredHashTable.Key;
                if (m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Contains(l_strCodeSymbol))
                {
                    l_strmatchExchgSymbol = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable[l_strCodeSymbol].ToString();
                }
                else
                {
                    l_strmatchExchgSymbol = l_strCodeSymbol;
                }
                if (l_strSymbol.StartsWith(l_strmatchExchgSymbol))
                {
                    l_nFTCode = (Int32)l_objIEnumLocalFilteredHashTable.Value;
                    if (!l_BursaMalaysiaSpreadFTCodeTable.Contains(l_nFTCode.ToString()))
                    {
                        l_BursaMalaysiaSpreadFTCodeTable.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }

            if (l_BursaMalaysiaSpreadFTCodeTable.Count == 0)
            {
                // -1 when no FT code matched. The ref argument is then left as passed.
                return -1;
            }

            IDictionaryEnumerator l_objIEnumBursaMalaysiaSpreadFTCodeTable = l_BursaMalaysiaSpreadFTCodeTable.GetEnumerator();
            while (l_objIEnumBursaMalaysiaSpreadFTCodeTable.MoveNext())
            {
                int l_nValue = (int)l_objIEnumBursaMalaysiaSpreadFTCodeTable.Value;
                String l_strLocalPortFolioKey = "";


                //Create the Portfolio key
                if (-1 == CreatePortfolioKey
                     (50, 2,
                      l_nValue, f_strInstrument, f_nSessionIndicator, l_strOptionType,
                         ref l_strLocalPortFolioKey))
                {
                    // A failed portfolio key ends this search with -1.
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIASPREADQuickWatch()", "CreatePortfolioKey() Failed.", 35);
                    return -1;
                }

                // Create the key for BURSAMALYSIASPREADScripInfo
                String l_strBURSAMALYSIASPREADScripInfoKey = "";
                if (-1 != CreateKey(50, 2, l_nValue, ref l_strBURSAMALYSIASPREADScripInfoKey))
                {
                    CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripCollection = new CBURSAMALAYSIACOMMODITYSPREADScripDetail();
                    if (IsKeyExist(l_strBURSAMALYSIASPREADScripInfoKey) == 1)
                    {
                        l_objBURSAMALYSIASPREADScripCollection = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBURSAMALYSIASPREADScripInfoKey];
                    }
                    CLINKLIST l_objBURSAMALYSIASPREADScripList = new CLINKLIST();
                    Hashtable l_objBURSAMALYSIASPREADFilteredCollection = new Hashtable();
                    if (m_objBURSAMALYSIACommoditySpreadFilteredHashTable.Contains(l_strLocalPortFolioKey))
                    {
                        l_objBURSAMALYSIASPREADFilteredCollection = (Hashtable)m_objBURSAMALYSIACommoditySpreadFilteredHashTable[l_strLocalPortFolioKey];
                    }
                    if (l_objBURSAMALYSIASPREADFilteredCollection.Count != 0)
                    {
                        IDictionaryEnumerator l_ienumBURSAMALYSIASPREADFilteredCollection = l_objBURSAMALYSIASPREADFilteredCollection.GetEnumerator();
                        while (l_ienumBURSAMALYSIASPREADFilteredCollection.MoveNext())
                        {
                            byte[] l_btLocalExchangeSymbol = (byte[])l_ienumBURSAMALYSIASPREADFilteredCollection.Value;
                            l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                            // Getting the BURSAMALAYSIASPREADScripDetail and TickerPlantScripInfo
                            if (-1 != l_objBURSAMALYSIASPREADScripCollection.GetBURSAMALAYSIACommoditySPREADScripDetail(l_nValue, l_btLocalExchangeSymbol, l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo))
                            {
                                // Getting the info of the scrip from BURSAMALAYSIASPREADScripDetail
                                String l_strLocalTickerPlantScripInfoCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                int l_nLocalTickerPlantScripInfoExpiryDate = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                String l_strLocalTickerPlantScripInfoOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                // Here the display symbol, not the exchange symbol, must equal the
                                // request symbol.
                                String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                l_nLocalTickerPlantScripInfoSessionIndicator = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                                // A FUTURE request without a strike needs option type "XX", equal
                                // session and expiry, the exact resolved symbol, and a display
                                // symbol equal to f_strSymbol.
                                if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                                {
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strmatchExchgSymbol) && (f_nSessionIndicator == l_nLocalTickerPlantScripInfoSessionIndicator) && (l_strOptionType == "XX") && (f_nExpiryDate == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && (l_strLocalExchangeSymbol == f_strSymbol))
                                    {
                                        f_objTickerPlantBURSAMALAYSIAScripInfo = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;
                                        // break leaves only this FT code's symbol loop. Later FT
                                        // codes are still searched, and a later match replaces
                                        // this one.
                                        break;
                                    }
                                }
                                else
                                {
                                    Double l_nLocalTickerPlantScripInfoStrikePrice = 0;
                                    if (f_strStrikePrice != "")
                                    {
                                        l_nLocalTickerPlantScripInfoStrikePrice = System.Convert.ToDouble(f_strStrikePrice);
                                        if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                                        {
                                            l_nLocalTickerPlantScripInfoScaleStrikePrice = (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                        }
                                        if (l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            l_nLocalTickerPlantScripInfoStrikePrice = System.Math.Round((l_nLocalTickerPlantScripInfoStrikePrice * System.Math.Pow(10, (double)l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
                                        }
                                    }

                                    // The record option type must start with the request's.
                                    // Symbol, strike, expiry, session and display symbol must all
                                    // be equal.
                                    if (l_strLocalTickerPlantScripInfoCodeSymbol.Equals(l_strmatchExchgSymbol) && l_strLocalTickerPlantScripInfoOptionType.StartsWith(l_strOptionType) && (l_nLocalTickerPlantScripInfoScaleStrikePrice == l_nLocalTickerPlantScripInfoStrikePrice) && (f_nExpiryDate == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && (f_nSessionIndicator == l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strLocalExchangeSymbol == f_strSymbol))
                                    {
                                        f_objTickerPlantBURSAMALAYSIAScripInfo = l_objLocalTickerPlantBURSAMALYSIASPREADScripInfo;
                                        break;

                                    }
                                }

                            }
                        }
                    }

                }
            }
            // Returns 0 whether or not a record was assigned to the ref argument.
            return 0;
        }

        public Int16 GetBURSAMALYSIAXCommoditySPREADStrikePrice(String f_strSymbol, String f_strInstrument, String f_strOptionType,
                                        int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int l_nFtCode = 0;
            String l_strCodeSymbol = "";
            // The request must be an exact upper-case exchange-symbol key to be resolved.
            // Otherwise l_strCodeSymbol stays "", and only a symbol key equal to "" could match it
            // below.
            if (m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                l_strCodeSymbol = m_objBURSAMALYSIACommoditySpreadExchangeSymbolHashTable[f_strSymbol].ToString();
            }

            // Only OPTION requests look up an FT code. Any other instrument leaves l_nFtCode at 0.
            if (f_strInstrument == "OPTION")
            {

                IDictionaryEnumerator l_objIEnumSymbolscripHastable = m_objBURSAMALYSIACommoditySpreadSymbolAndFTCodeHashTable.GetEnumerator();
                while (l_objIEnumSymbolscripHastable.MoveNext())
                {
                    String l_strTemp = (String)l_objIEnumSymbolscripHastable.Key;
                    // The symbol table maps each symbol to one FT code, so this loop finds at most
                    // one.
                    if (l_strTemp.Equals(l_strCodeSymbol))
                    {
                        l_nFtCode = (Int32)l_objIEnumSymbolscripHastable.Value;
                        break;
                    }
                }
            }

            // FT code 0 means nothing resolved. The list is only sorted, and 0 is returned.
            if (l_nFtCode != 0)
            {

                String l_strTemp = "";
                if (-1 == CreateKey(50, 2, l_nFtCode, ref l_strTemp))
                {
                    return -1;
                }

                // A missing container would make the indexer return null and the next call throw.
                // Load adds the container before the symbol entry, so an FT code found in the
                // symbol table has one.
                CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripDetail = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strTemp];
                CLINKLIST l_LinkListBursaMalaysiaSpreadRecords = new CLINKLIST();
                l_objBURSAMALYSIASPREADScripDetail.GetBURSAMALAYSIACommoditySPREADDetailRecords(l_LinkListBursaMalaysiaSpreadRecords);
                CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantscripdetails;

                for (int l_nLoopIndex = 0; l_nLoopIndex < l_LinkListBursaMalaysiaSpreadRecords.GetNoOfNodes(); l_nLoopIndex++)
                {
                    l_objTickerPlantscripdetails = new CTickerPlantBURSAMALAYSIAScripInfo();
                    l_objTickerPlantscripdetails = ((CTickerPlantBURSAMALAYSIAScripInfo)(object)(l_LinkListBursaMalaysiaSpreadRecords.GetNode(l_nLoopIndex)));

                    String l_strLocalDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                    String l_strLocalExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    l_strLocalExchangeSymbol = l_strLocalExchangeSymbol.Substring(l_strLocalExchangeSymbol.LastIndexOf(':') + 1);
                    String l_strLocalOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);

                    //Condition for Put or Call
                    if (f_strOptionType == l_strLocalOptionType)
                    {
                        int l_nLocalSessionIndicatorValue = l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;



                        // The upper-cased display symbol must equal the request exactly, along
                        // with session and expiry.
                        if (f_nSessionIndicator == l_nLocalSessionIndicatorValue && f_nExpiryDate == l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate && f_strSymbol == l_strLocalDisplaySymbol)
                        {
                            // the strike price can be zero, as in a calendar spread
                            double bursaExchangeStrikePrice = Math.Round(((double)l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1), 4) * (1 / Math.Pow(10, l_objTickerPlantscripdetails.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));

                            // Strike is the raw value divided by 10^multiplier and rounded to 4
                            // places: 250000 with multiplier 4 gives 25, and multiplier 0 leaves
                            // 250000.
                            bursaExchangeStrikePrice = Math.Round(bursaExchangeStrikePrice, 4);
                            // ArrayList.Contains compares the boxed doubles by value, so each
                            // strike appears once.
                            if (!f_nArrayStrikePrices.Contains(bursaExchangeStrikePrice))
                            {
                                f_nArrayStrikePrices.Add(bursaExchangeStrikePrice);
                            }
                        }
                    }
                }
            }
            //Sort the arraylist
            if (f_nArrayStrikePrices.Count > 0)
            {
                // ArrayList.Sort orders the boxed doubles ascending. The list must hold only
                // doubles, because entries of mixed types cannot be compared.
                f_nArrayStrikePrices.Sort();
            }
            return 0;

        }

        private Int16 ConvertClassToStructInfo(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIASPREADScripInfo, ref tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIASPREADScripinfo)
        {

            // The reverse of ConvertStructToClassInfo. Each byte array is freshly allocated at its
            // ByValArray length, so marshalling sees the sizes the record layout expects.
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.FTCode = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.StrikePrice = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExchangeDescription = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ExchangeDescription, 0, 101);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ISIN = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.ISIN, 0, 21);
            // The real-time flag and delivery dates are written back too, so a rewritten record
            // loads the same way next time.
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedBURSAMALAYSIASPREADScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantBURSAMALYSIASPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate;

            return 0;
        }
        public Int16 ModifyTimeParameterForBURSAMALYSIACommoditySPREADScripMasterFileInfo(CLINKLIST f_objBURSAMALAYSIASPREADScripMasterList, TransferType f_enumtransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantBursaMalaysiaSpreadInfo = null;
            // Same numbering and time tracking as the loader, applied to every node whatever its
            // real-time flag, and without touching the lookup tables.
            int l_nTempnNoOfNodes = f_objBURSAMALAYSIASPREADScripMasterList.GetNoOfNodes();
            if (f_enumtransferType == TransferType.COMPLETE_DOWNLOAD)
                m_nRecordNo = 0;

            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nTempnNoOfNodes; l_nLoopIndex++)
            {
                if (l_nLoopIndex == 0)
                {
                    l_objTickerPlantBursaMalaysiaSpreadInfo = (CTickerPlantBURSAMALAYSIAScripInfo)(object)f_objBURSAMALAYSIASPREADScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantBursaMalaysiaSpreadInfo = (CTickerPlantBURSAMALAYSIAScripInfo)(object)f_objBURSAMALAYSIASPREADScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantBursaMalaysiaSpreadInfo != null)
                {
                    if (l_nLoopIndex == 0)
                    {
                        // m_nMinTime is reset from list position 0 on every call.
                        m_nMinTime = l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumtransferType == TransferType.COMPLETE_DOWNLOAD)
                    {
                        // Record numbers follow the list position: the third node gets 3.
                        l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = l_nLoopIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumtransferType == TransferType.INCREMENTAL_DOWNLOAD)
                    {
                        l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    // Here max and min are updated for every node. In the loader this happens
                    // inside AddOrUpdateBURSAMALYSIACommoditySPREADScrip, for flagged nodes only.
                    if (l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }

                    if (l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }

                }



            }
            return 0;
        }

        public Int16 AddInChangeRecordsHashBURSAMALAYSIACommoditySPREAD(CLINKLIST f_objBURSAMALAYSIASPREADScripMasterList)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantBursaMalaysiaSpreadInfo = null;
            // Queues every node of the list for write-back; nothing is written until
            // WriteBURSAMALAYSIACommoditySPREADScrip runs.
            int l_nTempnNoOfNodes = f_objBURSAMALAYSIASPREADScripMasterList.GetNoOfNodes();

            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nTempnNoOfNodes; l_nLoopIndex++)
            {
                if (l_nLoopIndex == 0)
                {
                    l_objTickerPlantBursaMalaysiaSpreadInfo = (CTickerPlantBURSAMALAYSIAScripInfo)(object)f_objBURSAMALAYSIASPREADScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantBursaMalaysiaSpreadInfo = (CTickerPlantBURSAMALAYSIAScripInfo)(object)f_objBURSAMALAYSIASPREADScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantBursaMalaysiaSpreadInfo != null)
                {
                    String l_strKey = "";
                    // Uses the container's key, built from FT code and exchange symbol, so two
                    // records of one FT code are queued separately.
                    if (-1 == CBURSAMALAYSIACOMMODITYSPREADScripDetail.CreateKey(50, 2, l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, l_objTickerPlantBursaMalaysiaSpreadInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, ref l_strKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddInChangeRecordsHashBURSAMALAYSIASPREAD()", " CreateKey() Failed.", 35);
                        return -1;
                    }
                    else
                    {
                        if (!m_objUpdatedKeyHashTable.Contains(l_strKey))
                        {
                            m_objUpdatedKeyHashTable.Add(l_strKey, l_objTickerPlantBursaMalaysiaSpreadInfo);
                        }
                        else
                        {
                            // A later node with the same key replaces the earlier one, so the last
                            // version is the one written.
                            m_objUpdatedKeyHashTable[l_strKey] = l_objTickerPlantBursaMalaysiaSpreadInfo;
                        }
                    }
                }
            }
            return 0;
        }

        public Int16 WriteBURSAMALAYSIACommoditySPREADScrip()
        {
            try
            {
                String l_strTempPathName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BURSAMALAYSIACommoditySPREADScripMaster.dat";

                // Writes through the singleton stream the loader reads from. If that stream is not
                // writable, Write throws and the catch returns -1.
                FileStream l_FileStreamObjectReadData = CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIASPREAD;
                IDictionaryEnumerator l_objIEnumUpdatedKeyHashTable = m_objUpdatedKeyHashTable.GetEnumerator();

                while (l_objIEnumUpdatedKeyHashTable.MoveNext())
                {
                    String l_strKey = l_objIEnumUpdatedKeyHashTable.Key.ToString();
                    CTickerPlantBURSAMALAYSIAScripInfo l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)l_objIEnumUpdatedKeyHashTable.Value;

                    String l_strBursaMalaysiaSpreadKey = "";
                    // The FT-code key finds the container, which supplies the record number for
                    // the queued key.
                    if (-1 == CreateKey(50, 2, l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref l_strBursaMalaysiaSpreadKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " WriteBURSAMALAYSIAFAOScrip()", " CreateKey() Failed.", 35);
                        return -1;
                    }

                    if (m_objBURSAMALYSIACommoditySpreadScripInfoHashtable.ContainsKey(l_strBursaMalaysiaSpreadKey))
                    {
                        // Getting the scrip detail corresponding to the key
                        CBURSAMALAYSIACOMMODITYSPREADScripDetail l_objBURSAMALYSIASPREADScripDetail = (CBURSAMALAYSIACOMMODITYSPREADScripDetail)m_objBURSAMALYSIACommoditySpreadScripInfoHashtable[l_strBursaMalaysiaSpreadKey];
                        int l_nRecordNo = 0;
                        // When the container does not know the key, the record is skipped without
                        // error and is dropped when the queue is cleared.
                        if (-1 != l_objBURSAMALYSIASPREADScripDetail.GetBURSAMALAYSIACommoditySPREADScripDetail(l_strKey, ref l_nRecordNo))
                        {


                            // The container's record number overrides the one in the queued
                            // object, so the write goes to the slot the container holds for the
                            // record.
                            if (l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo != l_nRecordNo)
                                l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = l_nRecordNo;

                            tagInfoFeedBURSAMALAYSIAScripInfo l_stInfoFeedBURSAMALAYSIASPREADScripinfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                            ConvertClassToStructInfo(l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo, ref l_stInfoFeedBURSAMALAYSIASPREADScripinfo);

                            // Converting the structure into the record bytes
                            int l_nRecordLength = Marshal.SizeOf(l_stInfoFeedBURSAMALAYSIASPREADScripinfo);
                            byte[] l_bySendBuffer = new byte[l_nRecordLength];
                            IntPtr l_ptrToFile = Marshal.AllocCoTaskMem(l_bySendBuffer.Length);
                            // StructureToPtr lays out the ByValArray fields inline, so the bytes
                            // match the file's record format.
                            Marshal.StructureToPtr(l_stInfoFeedBURSAMALAYSIASPREADScripinfo, l_ptrToFile, true);
                            Marshal.Copy(l_ptrToFile, l_bySendBuffer, 0, l_bySendBuffer.Length);
                            Marshal.FreeCoTaskMem(l_ptrToFile);

                            // The slot offset is (record number − 1) × record length: record 3
                            // with length L starts at 2L. A record number of 0 gives a negative
                            // offset, which Seek rejects, and the catch then returns -1.
                            l_FileStreamObjectReadData.Seek(((l_objLocalTickerPlantBursaMalaysiaSpreadScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo - 1) * l_nRecordLength), SeekOrigin.Begin);
                            l_FileStreamObjectReadData.Write(l_bySendBuffer, 0, l_nRecordLength);


                        }

                    }
                    else
                    {
                        // An FT code without a container stops the write with -1. Records written
                        // before stay written, and the queue is not cleared, so they are written
                        // again on the next call.
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  WriteBURSAMALAYSIASPREADScrip()", "Key does not exist in Hash", 35);
                        return -1;
                    }

                }

                // The queue is cleared only after every queued record has been handled.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                // Any exception, including one from Seek or Write, returns -1 and leaves the queue
                // as it is.
                return -1;
            }
        }
        #endregion
    }
}
