/*
 * Holds an in-memory index of contract records read from a file of fixed-size binary records, and
 * answers lookups over it by code, symbol, display name, instrument, session, option type, expiry
 * and strike. GetBURSAMALYSIACommodityCommodityFAOScripMasterFileInfo turns the file into a
 * CLINKLIST of record objects. LoadBURSAMALYSIACommodityFAOScripMasterFileInfo then passes each
 * kept record through three AddOrUpdate methods, which fill the shared hashtables and widen the
 * last-update time bounds. Most queries map a requested name to a symbol, gather the matching
 * codes, build a code key and a portfolio key, and filter the records those keys reach. Changed
 * records are queued by AddInChangeRecordsHashBURSAMALAYSIACommodityFAO and written back in place
 * by WriteBURSAMALAYSIACommodityFAOScrip at positions derived from record numbers set during
 * loading, so loading must come before writing.
 */
namespace TickerPlant_BURSAMALAYSIA
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    /// <summary>
    /// One instance carries all the tables below between calls. The load path fills them and every
    /// query reads them, and nothing in this class locks them, so callers decide the order of
    /// loads, queries and writes.
    /// </summary>
    public class CBURSAMALYSIACOMMODITYFAOScripInfo
    {
        /// <summary>
        /// Running record counter. The load and time-modify walks reset it to 0 for LOAD_FROM_FILE
        /// and add one per processed record, and TRANSFER_TO_SD sets it to -1. Each detail store
        /// receives it by reference during AddOrUpdate, so the store can read or change it.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Smallest last-update time seen. It starts at 0, so it is only a true minimum after the
        /// load or time-modify walk seeds it from the first record. AddOrUpdate then lowers it
        /// whenever a record carries an earlier time.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Largest last-update time seen. It starts at 0 and only rises; neither Cleanup nor a new
        /// load lowers it.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        /// <summary>
        /// Maps a code key such as "50|1|1234" to the CBURSAMALAYSIACOMMODITYFAOScripDetail store
        /// that holds every record loaded under that code. Most lookups end by asking this store
        /// for a record.
        /// </summary>
        private Hashtable m_objBURSAMALYSIAFAOScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps a trimmed symbol to the code of the first record that carried it; later records
        /// with the same symbol do not replace the code. Queries scan this table to turn symbol
        /// prefixes into codes.
        /// </summary>
        private Hashtable m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key (code, instrument, session and option type joined by '|') to an
        /// inner Hashtable of exchange-symbol text to the record's raw exchange-symbol bytes.
        /// Queries pass these bytes to the detail store to reach one particular record.
        /// </summary>
        private Hashtable m_objBURSAMALYSIAFAOFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps an upper-cased display name to the symbol of the first record that produced it. The
        /// name is taken from the display symbol after its last colon and before its first
        /// backslash. Lookups are case-sensitive, so a request must already be upper case to hit.
        /// </summary>
        private Hashtable m_objBURSAMALYSIAFAOExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Maps a trimmed exchange symbol to its code, and the first record wins. Only
        /// GetBURSAMALYSIACommodityFAOSymbolFTCode reads it.
        /// </summary>
        private Hashtable m_objBURSAMALYSIAFAOExchangeSymbolHashTable1 = new Hashtable();
        /// <summary>
        /// Queue of changed records, keyed by the detail class's per-contract key.
        /// AddInChangeRecordsHashBURSAMALAYSIACommodityFAO fills it, and
        /// WriteBURSAMALAYSIACommodityFAOScrip drains it after a fully successful pass.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Empties all six tables so that a fresh load starts from nothing. The record counter and
        /// the two time bounds keep their values. Always returns 0.
        /// </summary>
        public short Cleanup()
        {
            this.m_objBURSAMALYSIAFAOScripInfoHashtable.Clear();
            this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.Clear();
            this.m_objBURSAMALYSIAFAOFilteredHashTable.Clear();
            this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Clear();
            this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.Clear();
            this.m_objUpdatedKeyHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Read-only accessors for the time bounds. Each returns whatever the last walk left, which
        /// is 0 before any load.
        /// </summary>
        public int GetBURSAMALYSIACommodityFAOMaxLastUpdateTime()
        {
            return this.m_nMaxLastUpdatetime;
        }

        public int GetBURSAMALYSIACommodityFAOMinLastUpdateTime()
        {
            return this.m_nMinTime;
        }

        /// <summary>
        /// Returns 0 when the byte length is a whole number of records and -1 otherwise. With a
        /// record size of R, a length of 3R passes and 3R + 1 fails. A length of 0 passes, so an
        /// empty file is accepted.
        /// </summary>
        public short CheckFileSizeIntegrityBURSAMALYSIACommodityFAO(long f_nFileSize)
        {
            // The record size is the marshalled size of tagInfoFeedBURSAMALAYSIAScripInfo, the
            // same size the reader and writer below use per record. A change to that struct
            // therefore changes what counts as intact.
            if (f_nFileSize % ((long) Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())) == 0L)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Files one record under its code key. On first sight of a code it creates the code's
        /// detail store; otherwise it hands the record to the existing store. Both paths pass
        /// m_nRecordNo by reference.
        /// </summary>
        private short AddOrUpdateBURSAMALYSIACommodityFAOScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string l_strScripKey = "";
            // The time bounds move before the key is built, so they reflect every record passed
            // in.
            if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > this.m_nMaxLastUpdatetime)
            {
                this.m_nMaxLastUpdatetime = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }
            if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < this.m_nMinTime)
            {
                this.m_nMinTime = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }
            // Records are grouped by code alone: code 1234 gives "50|1|1234". All contracts that
            // share a code therefore share one store, and the store is left to tell them apart.
            if (-1 == CreateKey(50, 1, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref l_strScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFAOScrip()", "CreateKey() Failed.", 0x23);
                return -1;
            }
            CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = null;
            // If the key is present but maps to null, nothing is updated and the method still
            // reports success.
            if (1 == this.IsKeyExist(l_strScripKey))
            {
                l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                if (l_objScripDetail != null)
                {
                    // The existing store receives the new record; the store decides what it keeps
                    // or replaces.
                    l_objScripDetail.UpdateBURSAMALAYSIACommodityFAOScripDetail(f_objTickerPlantBURSAMALYSIAFAOScripInfo, ref this.m_nRecordNo);
                }
                return 0;
            }
            // For a new code the store is filled before it is added, so this path never puts an
            // empty store in the table.
            l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
            if (l_objScripDetail != null)
            {
                l_objScripDetail.UpdateBURSAMALAYSIACommodityFAOScripDetail(f_objTickerPlantBURSAMALYSIAFAOScripInfo, ref this.m_nRecordNo);
                this.m_objBURSAMALYSIAFAOScripInfoHashtable.Add(l_strScripKey, l_objScripDetail);
            }
            return 0;
        }

        /// <summary>
        /// Adds the record's exchange symbol to the bucket for its portfolio key. The key carries
        /// an instrument taken from the exchange symbol's first letter, so queries asking for
        /// FUTURE, OPTION or SPREAD reach only buckets built from symbols starting with F, O or S.
        /// </summary>
        private short AddOrUpdateBURSAMALYSIACommodityFAOFilteredScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string l_strPortfolioKey = "";
            Hashtable l_objExchangeSymbolHashtable;
            string l_strInstrument = "";
            // The trimmed exchange symbol serves as the inner key and also decides the instrument
            // below.
            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
            // Only the first character counts: "F..." gives FUTURE, "O..." gives OPTION and "S..."
            // gives SPREAD. Any other start leaves the instrument empty, so those records land in
            // buckets that no query with a non-empty instrument reaches.
            if (l_strExchangeSymbol.StartsWith("S"))
            {
                l_strInstrument = "SPREAD";
            }
            else if (l_strExchangeSymbol.StartsWith("F"))
            {
                l_strInstrument = "FUTURE";
            }
            else if (l_strExchangeSymbol.StartsWith("O"))
            {
                l_strInstrument = "OPTION";
            }
            // Example: code 1234, an exchange symbol starting with "O", session 1 and option type
            // "C" give "50|1|1234|OPTION|1|C". The option type is trimmed but otherwise kept as
            // stored, so queries must pass the same text. Queries substitute "XX" when they are
            // given no option type.
            if (-1 == CreatePortfolioKey(50, 1, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, l_strInstrument, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator, CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType), ref l_strPortfolioKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFAOFilteredScrip()", " CreatePortfolioKey() Failed.", 0x23);
                return -1;
            }
            // An existing bucket gains an exchange symbol only once, and a repeated symbol keeps
            // the bytes from its first record. The assignment back stores the same bucket object
            // that is already in the table.
            if (1 == this.IsSymbolAndFTCodeKeyExist(l_strPortfolioKey))
            {
                l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                if ((l_objExchangeSymbolHashtable != null) && !l_objExchangeSymbolHashtable.Contains(l_strExchangeSymbol))
                {
                    l_objExchangeSymbolHashtable.Add(l_strExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey] = l_objExchangeSymbolHashtable;
                }
                return 0;
            }
            // First record for this key: a new bucket is created holding this one symbol.
            l_objExchangeSymbolHashtable = new Hashtable();
            l_objExchangeSymbolHashtable.Add(l_strExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
            this.m_objBURSAMALYSIAFAOFilteredHashTable.Add(l_strPortfolioKey, l_objExchangeSymbolHashtable);
            return 0;
        }

        /// <summary>
        /// Fills the three name tables for one record, and each table keeps its first value. The
        /// tables are symbol to code, upper-cased display name to symbol, and exchange symbol to
        /// code. Always returns 0.
        /// </summary>
        private short AddOrUpdateBURSAMALYSIACommodityFAOSymbolAndFTCode(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
            string l_strDisplayName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
            // Only the text after the last colon is kept. With no colon, LastIndexOf gives -1 and
            // the whole string survives.
            l_strDisplayName = l_strDisplayName.Substring(l_strDisplayName.LastIndexOf(':') + 1);
            // Worked example: display symbol "AB:CDE\1" leaves "CDE\1" after the colon. The
            // backslash is at index 3, so the backslashes become spaces ("CDE 1") and the first 3
            // characters remain, giving "CDE".
            int l_nBackslashIndex = l_strDisplayName.IndexOf(@"\");
            if (l_nBackslashIndex != -1)
            {
                l_strDisplayName = l_strDisplayName.Replace(@"\", " ").Substring(0, l_nBackslashIndex);
            }
            // A symbol that is already mapped keeps its first code, so the code stored here
            // depends on the order of records in the loaded list.
            if (this.IsSymbolKeyExist(l_strSymbol) == 0)
            {
                this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.Add(l_strSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
            }
            // The display name is upper-cased on the way in, so every lookup into this table must
            // use upper-case text.
            if (0 == this.IsKeyExistsInExchangeSymbolHash(l_strDisplayName.ToUpper()))
            {
                this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Add(l_strDisplayName.ToUpper(), l_strSymbol);
            }
            // Unlike the display-name table, this table is keyed by the full trimmed exchange
            // symbol, colon part included.
            if (!this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.ContainsKey(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol)))
            {
                this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol), f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
            }
            return 0;
        }

        /// <summary>
        /// Reads every fixed-size record of the named file in the masters folder under the startup
        /// path. Each record is converted to a CTickerPlantBURSAMALAYSIAScripInfo and appended to
        /// the caller's list in file order. Every path shown returns 0, including a missing main
        /// file.
        /// </summary>
        public short GetBURSAMALYSIACommodityCommodityFAOScripMasterFileInfo(string f_strFileName, CLINKLIST f_objBURSAMALYSIAScripMasterList)
        {
            // The folder is created on demand so the file checks below can run on a first start.
            string l_strMastersFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            if ((l_strMastersFolder != null) && !Directory.Exists(l_strMastersFolder))
            {
                Directory.CreateDirectory(l_strMastersFolder);
            }
            if (!l_strMastersFolder.EndsWith(@"\"))
            {
                l_strMastersFolder = l_strMastersFolder + @"\";
            }
            string l_strFilePath = l_strMastersFolder + f_strFileName;
            // The main master file is read through a stream owned by the
            // CGetBURSAMALAYSIACOMMODITYFAOScripFromFile singleton instead of being opened here.
            // Every other file name is opened and closed locally.
            if (f_strFileName == "BURSAMALAYSIACommodityFAOScripMaster.dat")
            {
                // A missing main file is not an error: the list stays as it was and 0 comes back.
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }
                // WriteBURSAMALAYSIACommodityFAOScrip later writes through this same stream, so it
                // is left open here. Rewinding it first means a read after earlier writes still
                // starts at the first record.
                FileStream l_objFileStream = CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO;
                l_objFileStream.Seek((long) 0L, SeekOrigin.Begin);
                // One buffer of exactly one record's marshalled size is reused for every read.
                byte[] l_btRecord = new byte[Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())];
                // Each pass reads up to one record, and the loop ends when Read returns 0 at end
                // of file.
                while (l_objFileStream.Read(l_btRecord, 0, l_btRecord.Length) > 0)
                {
                    // A new struct and a new class object are made for each record, so every list
                    // node is a separate object.
                    tagInfoFeedBURSAMALAYSIAScripInfo l_stScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                    CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    // Each record takes a round trip through unmanaged memory. The raw bytes are
                    // copied into a block of the struct's size, PtrToStructure builds the managed
                    // struct from that block, and the block is freed after conversion.
                    IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stScripInfo));
                    Marshal.Copy(l_btRecord, 0, l_ptrRecord, Marshal.SizeOf(l_stScripInfo));
                    object l_objStructure = Marshal.PtrToStructure(l_ptrRecord, l_stScripInfo.GetType());
                    l_stScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo) l_objStructure;
                    // DestroyStructure releases anything the marshaller allocated inside the block
                    // before FreeCoTaskMem below releases the block itself. The managed struct
                    // already holds its own values by then.
                    Marshal.DestroyStructure(l_ptrRecord, l_stScripInfo.GetType());
                    // The struct's fields are copied into the class object, which becomes the list
                    // node.
                    this.ConvertStructToClassInfo(l_stScripInfo, l_objScripInfo);
                    f_objBURSAMALYSIAScripMasterList.AddNode(l_objScripInfo);
                    Marshal.FreeCoTaskMem(l_ptrRecord);
                }
                return 0;
            }
            // For other names, a missing file is created empty, so the read-only open below
            // succeeds and the loop simply finds no records.
            if (!File.Exists(l_strFilePath))
            {
                FileStream l_objNewFileStream = new FileStream(l_strFilePath, FileMode.CreateNew);
                l_objNewFileStream.Close();
            }
            // Unlike the shared stream above, this stream is opened read-only and closed once the
            // loop ends.
            FileStream l_objReadStream = new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read);
            byte[] l_btOtherRecord = new byte[Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())];
            // Same record loop as above, so the order of nodes in the list matches the order of
            // records in the file.
            while (l_objReadStream.Read(l_btOtherRecord, 0, l_btOtherRecord.Length) > 0)
            {
                tagInfoFeedBURSAMALAYSIAScripInfo l_stOtherScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                CTickerPlantBURSAMALAYSIAScripInfo l_objOtherScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                IntPtr l_ptrOtherRecord = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stOtherScripInfo));
                Marshal.Copy(l_btOtherRecord, 0, l_ptrOtherRecord, Marshal.SizeOf(l_stOtherScripInfo));
                object l_objOtherStructure = Marshal.PtrToStructure(l_ptrOtherRecord, l_stOtherScripInfo.GetType());
                l_stOtherScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo) l_objOtherStructure;
                Marshal.DestroyStructure(l_ptrOtherRecord, l_stOtherScripInfo.GetType());
                this.ConvertStructToClassInfo(l_stOtherScripInfo, l_objOtherScripInfo);
                f_objBURSAMALYSIAScripMasterList.AddNode(l_objOtherScripInfo);
                Marshal.FreeCoTaskMem(l_ptrOtherRecord);
            }
            l_objReadStream.Close();
            return 0;
        }

        /// <summary>
        /// Walks a list produced by the file reader and indexes each record whose real-time process
        /// flag is non-zero, assigning record numbers and setting time bounds along the way. The
        /// three AddOrUpdate calls run in a fixed order for each record. The first failure stops
        /// the walk with -1 and leaves earlier records indexed.
        /// </summary>
        public short LoadBURSAMALYSIACommodityFAOScripMasterFileInfo(CLINKLIST f_objBURSAMALYSIAScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = null;
            // The count is read once. The list is then walked through its internal cursor with
            // GetFirstNode and GetNextNode, so nothing else may move that cursor while the loop
            // runs.
            int l_nNoOfNodes = f_objBURSAMALYSIAScripMasterList.GetNoOfNodes();
            // Loading from file restarts the shared counter at 0; other transfer types keep its
            // current value.
            if (f_enumTransferType == TransferType.LOAD_FROM_FILE)
            {
                this.m_nRecordNo = 0;
            }
            for (int i = 0; i < l_nNoOfNodes; i++)
            {
                if (i == 0)
                {
                    l_objScripInfo = ((CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALYSIAScripMasterList.GetFirstNode());
                }
                else
                {
                    l_objScripInfo = ((CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALYSIAScripMasterList.GetNextNode());
                }
                // Records with a zero real-time process flag are skipped entirely: they get no
                // record number here and enter no table.
                if ((l_objScripInfo != null) && (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag != 0))
                {
                    // The minimum time is seeded only when the first node itself is kept. If that
                    // node is skipped, the minimum keeps its older value and only later records
                    // can lower it.
                    if (i == 0)
                    {
                        this.m_nMinTime = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == TransferType.LOAD_FROM_FILE)
                    {
                        // The record number is the 1-based position in the list, counting skipped
                        // nodes too. For a list read from the file, the third node gets 3 even if
                        // the second was skipped, and 3 is its slot in the file.
                        // WriteBURSAMALAYSIACommodityFAOScrip seeks to (number - 1) times the
                        // record size, so this numbering must stay aligned with file order.
                        l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = i + 1;
                        // The counter counts kept records only, while the record number counts
                        // list positions, so the two differ once any record is skipped.
                        this.m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.TRANSFER_TO_SD)
                    {
                        // For TRANSFER_TO_SD, each kept record gets number 0 and the counter is
                        // set to -1.
                        l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                        this.m_nRecordNo = -1;
                    }
                    // The three calls fill separate tables. A failure in the second or third call
                    // therefore leaves the earlier tables already updated for this record.
                    if (-1 == this.AddOrUpdateBURSAMALYSIACommodityFAOScrip(l_objScripInfo))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFAOScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFAOScrip() Failed.", 0x23);
                        return -1;
                    }
                    if (-1 == this.AddOrUpdateBURSAMALYSIACommodityFAOFilteredScrip(l_objScripInfo))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFAOScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFAOFilteredScrip() Failed.", 0x23);
                        return -1;
                    }
                    if (-1 == this.AddOrUpdateBURSAMALYSIACommodityFAOSymbolAndFTCode(l_objScripInfo))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFAOScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFAOSymbolAndFTCode() Failed.", 0x23);
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the code key by joining the fixed values 50 and 1 with the code, so code 1234
        /// gives "50|1|1234". Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBURSAMALYSIAFAOScripKey)
        {
            f_strBURSAMALYSIAFAOScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString() });
            return 0;
        }

        /// <summary>
        /// Extends the code key with instrument, session and option type, all joined by '|'. Code
        /// 1234, "FUTURE", session 2 and option type "XX" give "50|1|1234|FUTURE|2|XX". The strings
        /// are used as given, so case and trimming must match what
        /// AddOrUpdateBURSAMALYSIACommodityFAOFilteredScrip stored.
        /// </summary>
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nSessionIndicator, string f_strOptionType, ref string f_strPortfolioKey)
        {
            f_strPortfolioKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_strInstrument, '|', f_nSessionIndicator.ToString(), '|', f_strOptionType });
            return 0;
        }

        /// <summary>
        /// Returns 1 when a code store exists for the key and 0 otherwise. Callers compare the
        /// result against 1.
        /// </summary>
        private short IsKeyExist(string f_strBURSAMALYSIAFAOScripKey)
        {
            if (!this.m_objBURSAMALYSIAFAOScripInfoHashtable.ContainsKey(f_strBURSAMALYSIAFAOScripKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Same 1/0 test against the table of portfolio-key buckets.
        /// </summary>
        private short IsSymbolAndFTCodeKeyExist(string f_strBURSAMALYSIAFAOSymbolAndFTCodeKey)
        {
            if (!this.m_objBURSAMALYSIAFAOFilteredHashTable.ContainsKey(f_strBURSAMALYSIAFAOSymbolAndFTCodeKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Same 1/0 test against the symbol-to-code table, with the symbol used exactly as given.
        /// </summary>
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            if (!this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Same 1/0 test against the display-name table. Its keys are upper-cased, so a lower-case
        /// argument returns 0.
        /// </summary>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            if (!this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Fills the caller's object with the one record identified by code and exchange-symbol
        /// bytes. Returns -1 when no store exists for the code or the store reports -1. Otherwise
        /// returns 0, including when the key maps to null and nothing is filled.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string l_strScripKey = "";
            CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
            if (-1 == CreateKey(50, 1, f_nFTCode, ref l_strScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOScripInfo()", "CreateKey() Failed.", 0x23);
                return -1;
            }
            if (1 == this.IsKeyExist(l_strScripKey))
            {
                l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                if ((l_objScripDetail != null) && (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo)))
                {
                    return -1;
                }
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Adds to the caller's list every record that matches a portfolio request. It picks a
        /// symbol through the display-name table, collects the codes whose symbol starts with it,
        /// and reads the records reachable through each code's portfolio bucket. Those records are
        /// filtered by display symbol, expiry, session, instrument and option type, and also by
        /// strike text when a strike is requested. Every path returns 0, including when no code
        /// matches.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALYSIAFAOScripMaster)
        {
            Hashtable l_objFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objDisplayNameEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            int l_nMatchedFTCode = 0;
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty requested option type becomes "XX", so the portfolio key can reach buckets
            // whose option type was stored as "XX".
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0.0;
            double l_dRequestStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The requested strike is formatted with four decimals, so 2.5 becomes "2.5000".
            // Matching compares this text with the stored strike formatted the same way, not the
            // numbers. The format uses the current culture's decimal separator, and that decides
            // which strike branch runs below.
            string l_strRequestStrikePrice = l_dRequestStrikePrice.ToString("0.0000");
            int l_nRequestExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strSearchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strSymbolSuffix = "";
            string l_strMatchedSymbol = "";
            IDictionaryEnumerator l_objDisplayNameScanEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            // Every display name that starts with the requested symbol, ignoring case, overwrites
            // the matched symbol. With several matches, the result depends on Hashtable
            // enumeration order, which is not defined.
            while (l_objDisplayNameScanEnumerator.MoveNext())
            {
                string l_strDisplayName = (string) l_objDisplayNameScanEnumerator.Key;
                if (l_strDisplayName.StartsWith(l_strSearchSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    l_objDisplayNameScanEnumerator.Key.ToString();
                    l_strMatchedSymbol = l_objDisplayNameScanEnumerator.Value.ToString();
                }
            }
            // Codes are gathered from every symbol that starts with the matched symbol. The set,
            // keyed by the code's text, holds each code once.
            while (l_objSymbolEnumerator.MoveNext())
            {
                string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                if (l_strSymbolSuffix != "")
                {
                    if (l_strSymbol.Contains(l_strMatchedSymbol))
                    {
                        l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                        if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                        {
                            l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                        }
                    }
                    continue;
                }
                if (l_strSymbol.StartsWith(l_strMatchedSymbol))
                {
                    l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                    if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                    {
                        l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                    }
                }
            }
            // With no code found, the caller's list is left unchanged and 0 comes back.
            if (l_objFTCodeHashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator l_objFTCodeEnumerator = l_objFTCodeHashtable.GetEnumerator();
            while (l_objFTCodeEnumerator.MoveNext())
            {
                int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                string l_strPortfolioKey = "";
                // Each code is searched under the requested instrument, session and option type,
                // so only buckets built for that combination are read.
                if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOScripInfo()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string l_strScripKey = "";
                if (-1 != CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    // A missing store leaves an empty one in place, and the bucket check below
                    // decides whether anything is read.
                    CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(l_strScripKey))
                    {
                        l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                    }
                    Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    // No bucket for this key means no records for this code, so the next code is
                    // tried.
                    if (l_objExchangeSymbolHashtable.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                    while (l_objExchangeSymbolEnumerator.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        // Each bucket value is the raw exchange-symbol bytes stored at load time,
                        // which the store uses to find the one record. A result of -1 skips that
                        // symbol.
                        if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                        {
                            continue;
                        }
                        string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                        int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // A zero requested strike skips strike matching. Records then match on
                        // display-symbol prefix, expiry (0 means any), session, instrument letter
                        // and, for options, option type, where "ALL" accepts every type.
                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0))
                        {
                            if (l_strSymbolSuffix != "")
                            {
                                if ((l_strDisplaySymbol.StartsWith(l_strSearchSymbol) && ((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate))) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                {
                                    if (l_strInstrument == "FUTURE")
                                    {
                                        if (l_strExchangeSymbol.StartsWith("F"))
                                        {
                                            f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(l_objScripInfo);
                                        }
                                        continue;
                                    }
                                    if ((l_strInstrument != "OPTION") || !l_strExchangeSymbol.StartsWith("O"))
                                    {
                                        continue;
                                    }
                                    if ((l_strOptionType == "ALL") || (l_strOptionType == l_strScripOptionType))
                                    {
                                        f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(l_objScripInfo);
                                    }
                                }
                            }
                            else if ((l_strDisplaySymbol.StartsWith(l_strSearchSymbol) && ((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate))) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                            {
                                // FUTURE requests take records whose exchange symbol starts with
                                // F. OPTION requests need an O start and a matching option type.
                                // Any other instrument adds nothing.
                                if (l_strInstrument == "FUTURE")
                                {
                                    if (l_strExchangeSymbol.StartsWith("F"))
                                    {
                                        f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(l_objScripInfo);
                                    }
                                    continue;
                                }
                                if ((l_strInstrument != "OPTION") || !l_strExchangeSymbol.StartsWith("O"))
                                {
                                    continue;
                                }
                                if ((l_strOptionType == "ALL") || (l_strOptionType == l_strScripOptionType))
                                {
                                    f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(l_objScripInfo);
                                }
                            }
                            continue;
                        }
                        // Without a '.' in the request text, the stored strike is compared as its
                        // default ToString text. With a '.', it is divided by 100 and formatted
                        // with four decimals, so a stored 250 becomes "2.5000" and matches a
                        // request of 2.5.
                        if (!l_strRequestStrikePrice.Contains("."))
                        {
                            l_strStrikePrice = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                        }
                        else if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                        {
                            // The division by 100 is rounded to four places before formatting, so
                            // 12345 becomes 123.45, written as "123.4500".
                            l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100.0), 4);
                            if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                            {
                                // With a multiplier set, the strike is divided by 10 to its power
                                // instead, as in the strike list. For example, 25000 with a
                                // multiplier of 2 gives 250.
                                l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                            }
                            l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                        }
                        if (l_strSymbolSuffix != "")
                        {
                            if (((l_strDisplaySymbol.StartsWith(l_strSearchSymbol) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((l_strInstrument == "OPTION") && l_strExchangeSymbol.StartsWith("O"))) && ((l_strRequestStrikePrice == l_strStrikePrice) && ((l_nRequestExpiryDate == l_nScripExpiryDate) || (l_nRequestExpiryDate == 0))))
                            {
                                f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(l_objScripInfo);
                            }
                        }
                        else if (((l_strDisplaySymbol.StartsWith(l_strSearchSymbol) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((l_strInstrument == "OPTION") && l_strExchangeSymbol.StartsWith("O"))) && (l_strRequestStrikePrice == l_strStrikePrice))
                        {
                            if ((l_nRequestExpiryDate == l_nScripExpiryDate) || (l_nRequestExpiryDate == 0))
                            {
                                f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(l_objScripInfo);
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists every entry of the exchange-symbol-to-code table as "symbol~code", such as
        /// "XYZ~1234". Returns -1 with a log entry only when the caller's list is still empty
        /// afterwards, so a caller passing a non-empty list always gets 0.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOSymbolFTCode(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator l_objExchangeSymbolEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.GetEnumerator();
            string l_strExchangeSymbol = "";
            while (l_objExchangeSymbolEnumerator.MoveNext())
            {
                l_strExchangeSymbol = (string) l_objExchangeSymbolEnumerator.Key;
                if (!f_strArrayListSymbol.Contains(l_strExchangeSymbol))
                {
                    // Entries are added in Hashtable order, which is not defined, so callers that
                    // need an order must sort.
                    f_strArrayListSymbol.Add(l_strExchangeSymbol + "~" + l_objExchangeSymbolEnumerator.Value);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "GetBURSAMALYSIAFAOSymbol() Failed.", 0x23);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Appends every symbol in the symbol-to-code table that is not already in the caller's
        /// list. Returns -1 only if the list ends up empty, which needs both the table and the
        /// incoming list to be empty.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            string l_strSymbol = "";
            while (l_objSymbolEnumerator.MoveNext())
            {
                l_strSymbol = (string) l_objSymbolEnumerator.Key;
                if (!f_strArrayListSymbol.Contains(l_strSymbol))
                {
                    f_strArrayListSymbol.Add(l_strSymbol);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "GetBURSAMALYSIAFAOSymbol() Failed.", 0x23);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects display names for a portfolio request across every code in the symbol table,
        /// not only codes matched by symbol. The requested code symbol is split into a base symbol
        /// and an optional suffix at its first space, and the strike branch uses both to narrow the
        /// records.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator l_objDisplayNameEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            string l_strBaseSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0.0;
            double l_dRequestStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strRequestStrikePrice = l_dRequestStrikePrice.ToString("0.0000");
            int l_nRequestExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strSymbolSuffix = "";
            // Splitting examples: "ABC" and "ABC " (a space only at the end) give base "ABC" with
            // no suffix. "ABC XY" gives base "ABC" and suffix "XY", taken from the first space and
            // trimmed.
            if (!l_strCodeSymbol.Contains(" ") || (l_strCodeSymbol.IndexOf(" ") == (l_strCodeSymbol.Length - 1)))
            {
                l_strBaseSymbol = l_strCodeSymbol.Trim();
            }
            else
            {
                l_strBaseSymbol = l_strCodeSymbol.Substring(0, l_strCodeSymbol.IndexOf(" "));
                l_strSymbolSuffix = l_strCodeSymbol.Substring(l_strCodeSymbol.IndexOf(" ")).Trim();
            }
            IDictionaryEnumerator l_objFTCodeEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            // Every code in the symbol table is tried under the requested instrument, session and
            // option type. Codes without a bucket for that combination are skipped below.
            while (l_objFTCodeEnumerator.MoveNext())
            {
                int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                string l_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string l_strScripKey = "";
                if (-1 == CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                if (1 == this.IsKeyExist(l_strScripKey))
                {
                    l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                }
                Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                {
                    l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                }
                if (l_objExchangeSymbolHashtable.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                while (l_objExchangeSymbolEnumerator.MoveNext())
                {
                    byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                    CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                    {
                        continue;
                    }
                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                    int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                    string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                    string l_strDisplayName = l_strDisplaySymbol;
                    // With a zero requested strike, the requested symbol is not compared at all.
                    // Any record in a reached bucket with a matching expiry (0 means any) and
                    // session contributes its display name, with instrument and option type
                    // deciding as below.
                    if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0))
                    {
                        if (l_strSymbolSuffix != "")
                        {
                            if (((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate)) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                            {
                                if (l_strInstrument == "FUTURE")
                                {
                                    if (!f_strArrayListSymbol.Contains(l_strDisplayName.ToUpper()))
                                    {
                                        // Display names are added and looked for in upper
                                        // case, so each appears once.
                                        f_strArrayListSymbol.Add(l_strDisplayName.ToUpper());
                                    }
                                    continue;
                                }
                                // With a suffix, option display names keep their stored case when
                                // checked and added.
                                if (((l_strInstrument == "OPTION") && ((l_strOptionType == "ALL") || (l_strOptionType == l_strScripOptionType))) && !f_strArrayListSymbol.Contains(l_strDisplayName))
                                {
                                    f_strArrayListSymbol.Add(l_strDisplayName);
                                }
                            }
                        }
                        else if (((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate)) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                        {
                            if (l_strInstrument == "FUTURE")
                            {
                                if (!f_strArrayListSymbol.Contains(l_strDisplayName.ToUpper()))
                                {
                                    f_strArrayListSymbol.Add(l_strDisplayName.ToUpper());
                                }
                                continue;
                            }
                            if (((l_strInstrument == "OPTION") && ((l_strOptionType == "ALL") || (l_strOptionType == l_strScripOptionType))) && !f_strArrayListSymbol.Contains(l_strDisplayName.ToUpper()))
                            {
                                f_strArrayListSymbol.Add(l_strDisplayName.ToUpper());
                            }
                        }
                        continue;
                    }
                    // The stored strike becomes comparable text the same way as in the record
                    // lookup. It is its ToString text when the request has no '.'; otherwise it is
                    // divided by 100, or by 10 to the multiplier, and formatted with four
                    // decimals.
                    if (!l_strRequestStrikePrice.Contains("."))
                    {
                        l_strStrikePrice = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                    }
                    else if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                    {
                        l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100.0), 4);
                        if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                        {
                            l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                        }
                        l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                    }
                    if (l_strSymbolSuffix != "")
                    {
                        // With a suffix, the record's symbol must equal the base exactly and its
                        // display name must start with the suffix. It must also be an option whose
                        // display symbol starts with "O", with equal strike text and the same or
                        // an unrequested expiry.
                        if ((((l_strSymbol.Equals(l_strBaseSymbol) && l_strDisplayName.StartsWith(l_strSymbolSuffix)) && ((l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "OPTION"))) && ((l_strDisplaySymbol.StartsWith("O") && (l_strRequestStrikePrice == l_strStrikePrice)) && ((l_nRequestExpiryDate == l_nScripExpiryDate) || (l_nRequestExpiryDate == 0)))) && !f_strArrayListSymbol.Contains(l_strDisplayName))
                        {
                            f_strArrayListSymbol.Add(l_strDisplayName.ToUpper());
                        }
                        continue;
                    }
                    // Without a suffix, the record's symbol need only start with the base, so a
                    // base of "ABC" also accepts records of "ABCD".
                    if ((((l_strSymbol.StartsWith(l_strBaseSymbol) && l_strDisplayName.StartsWith(l_strSymbolSuffix)) && ((l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "OPTION"))) && ((l_strDisplaySymbol.StartsWith("O") && (l_strRequestStrikePrice == l_strStrikePrice)) && ((l_nRequestExpiryDate == l_nScripExpiryDate) || (l_nRequestExpiryDate == 0)))) && !f_strArrayListSymbol.Contains(l_strDisplayName.ToUpper()))
                    {
                        f_strArrayListSymbol.Add(l_strDisplayName.ToUpper());
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Collects exchange names (the exchange symbol after its last colon, with backslashes
        /// turned into spaces) for a portfolio request. For each display-name entry it walks every
        /// code, reads the records in that code's bucket and tests them. The display-name entry's
        /// symbol is used only when a strike is requested.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            IDictionaryEnumerator l_objDisplayNameEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strSymbolSuffix = "";
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0.0;
            double l_dRequestStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strRequestStrikePrice = l_dRequestStrikePrice.ToString("0.0000");
            int l_nRequestExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            // The work is display names times codes times bucket size. With a zero strike each
            // outer pass repeats the same tests, and the Contains checks keep the names unique.
            while (l_objDisplayNameEnumerator.MoveNext())
            {
                string l_strDisplayName = (string) l_objDisplayNameEnumerator.Key;
                string l_strDisplayNameSymbol = (string) l_objDisplayNameEnumerator.Value;
                // The inner enumerator is taken afresh, so it runs through the code table on every
                // outer pass.
                l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
                while (l_objSymbolEnumerator.MoveNext())
                {
                    int l_nFTCode = (int) l_objSymbolEnumerator.Value;
                    string l_strPortfolioKey = "";
                    if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExchangeSymbol()", "CreatePortfolioKey() Failed.", 0x23);
                        continue;
                    }
                    string l_strScripKey = "";
                    if (-1 == CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                    {
                        continue;
                    }
                    CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(l_strScripKey))
                    {
                        l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                    }
                    Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    if (l_objExchangeSymbolHashtable.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                    while (l_objExchangeSymbolEnumerator.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                        {
                            continue;
                        }
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // Example: "AB:CD\E" becomes "CD\E" after the last colon and then "CD E".
                        // Without a colon, the whole symbol is kept.
                        string l_strExchangeName = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                        if (l_strExchangeName.Contains(@"\"))
                        {
                            l_strExchangeName = l_strExchangeName.Replace(@"\", " ");
                        }
                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0))
                        {
                            if (l_strSymbolSuffix != "")
                            {
                                if (((l_strSymbol.Equals(l_strCodeSymbol) && ((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate))) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((l_strInstrument == "COMMODITYFAO") && l_strExchangeSymbol.StartsWith("F")))
                                {
                                    if (!f_strArrayListExchangeSymbol.Contains(l_strExchangeName))
                                    {
                                        f_strArrayListExchangeSymbol.Add(l_strExchangeName);
                                    }
                                    continue;
                                }
                                if (((((l_strSymbol.Equals(l_strCodeSymbol) && ((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate))) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((l_strInstrument == "COMMODITYFAO") && l_strExchangeSymbol.StartsWith("O"))) && ((l_strOptionType == "ALL") || (l_strOptionType == l_strScripOptionType))) && !f_strArrayListExchangeSymbol.Contains(l_strExchangeName))
                                {
                                    f_strArrayListExchangeSymbol.Add(l_strExchangeName);
                                }
                            }
                            else if (l_strSymbol.Equals(l_strCodeSymbol) && ((l_nRequestExpiryDate == 0) || (l_nRequestExpiryDate == l_nScripExpiryDate)) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                            {
                                if (((l_strInstrument == "FUTURE") && l_strExchangeSymbol.StartsWith("F")) && !f_strArrayListExchangeSymbol.Contains(l_strExchangeName))
                                {
                                    f_strArrayListExchangeSymbol.Add(l_strExchangeName);
                                    continue;
                                }
                                if (((l_strInstrument == "COMMODITYFAO") && l_strExchangeSymbol.StartsWith("O")) && ((((l_strOptionType == "ALL") || (l_strOptionType == l_strScripOptionType)) && !f_strArrayListExchangeSymbol.Contains(l_strExchangeName)) && !f_strArrayListExchangeSymbol.Contains(l_strExchangeName)))
                                {
                                    f_strArrayListExchangeSymbol.Add(l_strExchangeName);
                                }
                            }
                            continue;
                        }
                        // Strike text is derived as in the other lookups, so with a '.' in the
                        // request a stored 250 without a multiplier matches a requested 2.5.
                        if (!l_strRequestStrikePrice.Contains("."))
                        {
                            l_strStrikePrice = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                        }
                        else if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                        {
                            l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100.0), 4);
                            if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                            {
                                l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                            }
                            l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                        }
                        if (l_strSymbolSuffix != "")
                        {
                            if (((l_strDisplayNameSymbol.Equals(l_strCodeSymbol) && ((l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "OPTION"))) && ((l_strExchangeSymbol.StartsWith("O") && (l_strRequestStrikePrice == l_strStrikePrice)) && ((l_nRequestExpiryDate == l_nScripExpiryDate) || (l_nRequestExpiryDate == 0)))) && !f_strArrayListExchangeSymbol.Contains(l_strExchangeName))
                            {
                                f_strArrayListExchangeSymbol.Add(l_strExchangeName);
                            }
                            continue;
                        }
                        // With a strike, the display-name entry's symbol must equal the requested
                        // code symbol. The record must be an option with an O exchange symbol,
                        // equal strike text and the same or an unrequested expiry.
                        if ((l_strDisplayNameSymbol.Equals(l_strCodeSymbol) && ((l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "OPTION"))) && (((l_strExchangeSymbol.StartsWith("O") && (l_strRequestStrikePrice == l_strStrikePrice)) && ((l_nRequestExpiryDate == l_nScripExpiryDate) || (l_nRequestExpiryDate == 0))) && !f_strArrayListExchangeSymbol.Contains(l_strExchangeName)))
                        {
                            f_strArrayListExchangeSymbol.Add(l_strExchangeName);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies one marshalled file record into the class form field by field. Fixed-length byte
        /// fields are block-copied into the destination's existing arrays, which must already be at
        /// least that long or BlockCopy throws. The record number is not part of the file record;
        /// it comes from the load walk.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFAOScripinfo, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.SegmentId;
            // ConvertClassToStructInfo uses the same copy lengths for every array field, so any
            // length change must be made in both methods.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FTCode;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastDeliveryDate;
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, 0x15);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, 0x15);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Description, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, 0x65);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, 0x1a);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, 0x65);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, 0x33);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ISIN, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, 0x15);
            return 0;
        }

        /// <summary>
        /// Fills a sorted list, keyed by expiry, with [exchange symbol, first delivery date] pairs.
        /// It takes records of the given code whose exchange symbol has the same prefix before the
        /// last colon as the request, and the same name between that colon and the last backslash.
        /// The first record seen for an expiry wins, and the SortedList keeps expiries in ascending
        /// order.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // The request must contain a colon: without one, LastIndexOf gives -1 and Substring(0,
            // -1) throws. Example: "AB:CD\7" splits into prefix "AB" and name "CD".
            string l_strRequestPrefix = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string l_strRequestName = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            int l_nBackslashIndex = l_strRequestName.LastIndexOf(@"\");
            if (l_nBackslashIndex != -1)
            {
                l_strRequestName = l_strRequestName.Substring(0, l_nBackslashIndex);
            }
            string l_strScripKey = "";
            // A key failure is only logged, and the lookup below still runs with whatever key text
            // was produced.
            if (-1 == CreateKey(50, 1, f_nFTCode, ref l_strScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  GetBURSAMALYSIAFAOExpiryDates()", "CreateKey() Failed.", 0x23);
            }
            CLINKLIST l_objDetailRecords = new CLINKLIST();
            // With no store for the code, the record list stays empty, the loop does nothing and 0
            // is returned.
            if (this.m_objBURSAMALYSIAFAOScripInfoHashtable.ContainsKey(l_strScripKey))
            {
                CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                l_objScripDetail.GetBURSAMALAYSIACommodityFAODetailRecords(l_objDetailRecords);
            }
            // Nodes are read by index with GetNode, and a null node is skipped.
            for (int i = 0; i < l_objDetailRecords.GetNoOfNodes(); i++)
            {
                CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) l_objDetailRecords.GetNode(i);
                if (l_objScripInfo == null)
                {
                    continue;
                }
                string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                string l_strPrefix = l_strExchangeSymbol.Substring(0, l_strExchangeSymbol.LastIndexOf(':'));
                string l_strName = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                l_nBackslashIndex = l_strName.LastIndexOf(@"\");
                if (l_nBackslashIndex != -1)
                {
                    l_strName = l_strName.Substring(0, l_nBackslashIndex);
                }
                // Records with the same prefix and name differ only after the backslash, and each
                // contributes one expiry. Stored exchange symbols must also contain a colon for
                // the split above to succeed.
                if (((l_strName == l_strRequestName) && (l_strRequestPrefix == l_strPrefix)) && !f_nSortedlistExpiryDates.Contains(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                {
                    // The value array holds the full exchange symbol and then the first delivery
                    // date, in that order, for callers to unpack.
                    object[] l_arrExpiryValue = new object[] { l_strExchangeSymbol, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate };
                    f_nSortedlistExpiryDates.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_arrExpiryValue);
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds to the caller's list the expiries of futures or spreads whose display symbol starts
        /// with the requested code symbol, in the requested session and option type. The code
        /// search is the same display-name-then-symbol-prefix scan the record lookup uses. When
        /// f_strSymbol differs from the code symbol, it narrows the results further.
        /// </summary>
        public short GetBURSAMALYSIAFAOExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objFTCodeHashtable = new Hashtable();
            string l_strCodeSymbol = "";
            string l_strSymbolSuffix = "";
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nMatchedFTCode = 0;
            l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            double l_dRequestStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            l_dRequestStrikePrice.ToString("0.0000");
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            IDictionaryEnumerator l_objDisplayNameEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            string l_strMatchedSymbol = "";
            string l_strDisplayName = "";
            // The last display name, in Hashtable order, that starts with the code symbol
            // (ignoring case) supplies the symbol used to pick codes.
            while (l_objDisplayNameEnumerator.MoveNext())
            {
                l_strDisplayName = (string) l_objDisplayNameEnumerator.Key;
                if (l_strDisplayName.StartsWith(l_strCodeSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    l_objDisplayNameEnumerator.Key.ToString();
                    l_strMatchedSymbol = l_objDisplayNameEnumerator.Value.ToString();
                }
            }
            while (l_objSymbolEnumerator.MoveNext())
            {
                string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                if (l_strSymbolSuffix != "")
                {
                    if (l_strSymbol.Contains(l_strMatchedSymbol))
                    {
                        l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                        if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                        {
                            l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                        }
                    }
                    continue;
                }
                if (l_strSymbol.StartsWith(l_strMatchedSymbol))
                {
                    l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                    if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                    {
                        l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                    }
                }
            }
            if (l_objFTCodeHashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator l_objFTCodeEnumerator = l_objFTCodeHashtable.GetEnumerator();
            while (l_objFTCodeEnumerator.MoveNext())
            {
                int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                string l_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDates()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string l_strScripKey = "";
                if (-1 != CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(l_strScripKey))
                    {
                        l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                    }
                    Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    if (l_objExchangeSymbolHashtable.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                    while (l_objExchangeSymbolEnumerator.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                        {
                            continue;
                        }
                        int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        // Expiries already in the caller's list are skipped early, including ones
                        // the caller put there before the call.
                        if (f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                        {
                            continue;
                        }
                        string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                        string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // Only FUTURE and SPREAD requests pass, and the record's option type must
                        // equal the request's, which is "XX" when none was given.
                        if ((l_strDisplaySymbol.StartsWith(l_strCodeSymbol) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && (((l_strInstrument == "FUTURE") || (l_strInstrument == "SPREAD")) && (l_strOptionType == l_strScripOptionType)))
                        {
                            // When f_strSymbol differs from the code symbol, a record counts only
                            // if its upper-cased display symbol equals f_strSymbol exactly, so
                            // f_strSymbol must be upper case to match.
                            if (l_strCodeSymbol != f_strSymbol)
                            {
                                if (l_strDisplaySymbol.StartsWith(l_strCodeSymbol) && (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper()))
                                {
                                    if (!f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(l_nScripExpiryDate);
                                    }
                                    continue;
                                }
                                continue;
                            }
                            if (l_strDisplaySymbol.StartsWith(l_strCodeSymbol) && !f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                            {
                                f_nArrayExpiryDates.Add(l_nScripExpiryDate);
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Groups matching futures or options by display name. Each output node is a SortedList of
        /// records for one matched name, keyed by expiry in ascending order, not a single record.
        /// Names come from the display-name table by prefix or exact match, each name's symbol
        /// picks the codes, and records are filtered by symbol, session, instrument letter and
        /// option type.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALAYSIAFAOScripMaster)
        {
            SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo> l_objExpiryList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
            Hashtable l_objResultHashtable = new Hashtable();
            Hashtable l_objFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objDisplayNameEnumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objLinkList = new CLINKLIST();
            int l_nMatchedFTCode = 0;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strRequestStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string l_strMappedSymbol = "";
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_strSearchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable l_objMatchedNameHashtable = new Hashtable();
            string l_strDisplayName = "";
            while (l_objDisplayNameEnumerator.MoveNext())
            {
                l_strDisplayName = (string) l_objDisplayNameEnumerator.Key;
                // When m_bExactStatus is false, names that start with the request match, ignoring
                // case. When it is true the name must be exactly equal, case-sensitively, and
                // since the table's keys are upper case an exact request must be upper case too.
                if ((l_strDisplayName.StartsWith(l_strSearchSymbol, StringComparison.OrdinalIgnoreCase) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) || (l_strDisplayName.Equals(l_strSearchSymbol) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                {
                    l_objMatchedNameHashtable.Add((string) l_objDisplayNameEnumerator.Key, (string) l_objDisplayNameEnumerator.Value);
                }
            }
            // No matching name returns 0 and leaves the output untouched.
            if (l_objMatchedNameHashtable.Count == 0)
            {
                return 0;
            }
            l_objDisplayNameEnumerator = l_objMatchedNameHashtable.GetEnumerator();
            while (l_objDisplayNameEnumerator.MoveNext())
            {
                string l_strMatchedName = l_objDisplayNameEnumerator.Key.ToString();
                l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
                // The code set is rebuilt for each matched name, so codes found for one name do
                // not carry over to the next.
                l_objFTCodeHashtable.Clear();
                while (l_objSymbolEnumerator.MoveNext())
                {
                    string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                    if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(l_strMatchedName))
                    {
                        l_strMappedSymbol = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[l_strMatchedName].ToString();
                    }
                    else
                    {
                        l_strMappedSymbol = l_strMatchedName;
                    }
                    // Codes come from symbols that start with the mapped symbol, so a mapped "AB"
                    // also gathers codes of "ABC".
                    if (l_strSymbol.StartsWith(l_strMappedSymbol))
                    {
                        l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                        if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                        {
                            l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                        }
                    }
                }
                // A name whose symbol reaches no code ends the whole call with -1. Nothing has
                // been added to the output by then, even if earlier names had gathered results.
                if (l_objFTCodeHashtable.Count == 0)
                {
                    return -1;
                }
                IDictionaryEnumerator l_objFTCodeEnumerator = l_objFTCodeHashtable.GetEnumerator();
                while (l_objFTCodeEnumerator.MoveNext())
                {
                    int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                    string l_strPortfolioKey = "";
                    // A portfolio key failure aborts the whole call here, while a code key failure
                    // only skips that code.
                    if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOContractScripInfo()", " CreatePortfolioKey() Failed.", 0x23);
                        return -1;
                    }
                    string l_strScripKey = "";
                    if (-1 == CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                    {
                        continue;
                    }
                    CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(l_strScripKey))
                    {
                        l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                    }
                    Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    if (l_objExchangeSymbolHashtable.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                    while (l_objExchangeSymbolEnumerator.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                        {
                            continue;
                        }
                        string l_strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                        string l_strStrikePrice = Convert.ToString(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
                        // A record must carry exactly the mapped symbol and the requested session
                        // and option type. It must also be an OPTION with an O exchange symbol or
                        // a FUTURE with an F one.
                        if (((l_strScripSymbol.Equals(l_strMappedSymbol) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((l_strInstrument == "OPTION") && l_strExchangeSymbol.StartsWith("O") || (l_strInstrument == "FUTURE") && l_strExchangeSymbol.StartsWith("F"))) && (l_strOptionType == l_strScripOptionType))
                        {
                            // When the name differs from its symbol, several display names share
                            // the symbol, so only records whose upper-cased display symbol equals
                            // this name are taken.
                            if (l_strMappedSymbol != l_strMatchedName)
                            {
                                if (l_strDisplaySymbol == l_strMatchedName)
                                {
                                    // Once a name has a list, later records join it on expiry
                                    // alone, as long as the expiry is positive and not yet
                                    // present. The strike test below applies only to the record
                                    // that creates the list.
                                    if (l_objResultHashtable.Contains(l_strMatchedName))
                                    {
                                        if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                        {
                                            l_objExpiryList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                            l_objExpiryList = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>) l_objResultHashtable[l_strMatchedName];
                                            if (!l_objExpiryList.ContainsKey(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                            {
                                                l_objExpiryList.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objScripInfo);
                                                l_objResultHashtable[l_strMatchedName] = l_objExpiryList;
                                            }
                                        }
                                        continue;
                                    }
                                    // Strikes are compared as the Convert.ToString text of the
                                    // requested value and of the stored value. A record with a
                                    // non-positive expiry cannot start a list.
                                    if (l_strRequestStrikePrice != "")
                                    {
                                        if ((l_strRequestStrikePrice != l_strStrikePrice) || (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate <= 0))
                                        {
                                            continue;
                                        }
                                        l_objExpiryList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                        if (!l_objExpiryList.ContainsKey(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                        {
                                            l_objExpiryList.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objScripInfo);
                                            l_objResultHashtable[l_strMatchedName] = l_objExpiryList;
                                        }
                                    }
                                    else if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                    {
                                        l_objExpiryList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                        if (!l_objExpiryList.ContainsKey(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                        {
                                            l_objExpiryList.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objScripInfo);
                                            l_objResultHashtable[l_strMatchedName] = l_objExpiryList;
                                        }
                                    }
                                }
                                continue;
                            }
                            // When the name equals its symbol, each record joins that name's list
                            // by expiry alone, with no strike or expiry-sign test, and a repeated
                            // expiry keeps the first record.
                            if (l_objResultHashtable.Contains(l_strScripSymbol))
                            {
                                l_objExpiryList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                l_objExpiryList = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>) l_objResultHashtable[l_strMatchedName];
                                if (!l_objExpiryList.ContainsKey(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                {
                                    l_objExpiryList.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objScripInfo);
                                    l_objResultHashtable[l_strMatchedName] = l_objExpiryList;
                                }
                            }
                            else
                            {
                                l_objExpiryList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                if (!l_objExpiryList.ContainsKey(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                {
                                    l_objExpiryList.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objScripInfo);
                                    l_objResultHashtable[l_strMatchedName] = l_objExpiryList;
                                }
                            }
                        }
                    }
                }
            }
            // Names are emitted in Hashtable order, which is not defined; only the records within
            // each list are ordered, by expiry.
            IDictionaryEnumerator l_objResultEnumerator = l_objResultHashtable.GetEnumerator();
            while (l_objResultEnumerator.MoveNext())
            {
                // Each node added is the whole SortedList for one name, so callers must cast nodes
                // to SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>.
                f_objLinkListBURSAMALAYSIAFAOScripMaster.AddNode(l_objResultEnumerator.Value);
            }
            return 0;
        }

        /// <summary>
        /// Scans every code store and adds each expiry whose record symbol starts with f_strSymbol
        /// and whose option type starts with f_strOptionType, skipping expiries already listed.
        /// Always returns 0.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator l_objScripDetailEnumerator = this.m_objBURSAMALYSIAFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST l_objDetailRecords = new CLINKLIST();
            CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo;
            CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail;
            string l_strSymbol = "";
            string l_strOptionType = "";
            while (l_objScripDetailEnumerator.MoveNext())
            {
                l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) l_objScripDetailEnumerator.Value;
                // A fresh list for each store keeps records from different codes apart, and
                // GetNode(i) then reads them by index.
                l_objDetailRecords = new CLINKLIST();
                l_objScripDetail.GetBURSAMALAYSIACommodityFAODetailRecords(l_objDetailRecords);
                for (int i = 0; i < l_objDetailRecords.GetNoOfNodes(); i++)
                {
                    l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) l_objDetailRecords.GetNode(i);
                    if (l_objScripInfo != null)
                    {
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // Both tests are prefix tests, so a request of "AB" also picks up "ABC"
                        // records.
                        if (((!f_ArrayListExpiryDate.Contains(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && l_strSymbol.StartsWith(f_strSymbol)) && l_strOptionType.StartsWith(f_strOptionType)) && !f_ArrayListExpiryDate.Contains(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                        {
                            f_ArrayListExpiryDate.Add(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                        }
                    }
                    // The inner loop stops at the first record whose symbol does not start with the
                    // request, so each store is scanned only while its leading records match.
                    if (!l_strSymbol.StartsWith(f_strSymbol))
                    {
                        break;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds expiries for a symbol given either as a display name or as a symbol. The
        /// display-name table maps it to a symbol when it has an entry, and otherwise the text is
        /// used directly; codes are those whose symbol starts with the result. f_bExactmatch
        /// chooses between an exact-symbol test for futures and spreads and a prefix test over
        /// options and futures. Returns -1 when no code matches, else 0.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objLinkList = new CLINKLIST();
            int l_nMatchedFTCode = 0;
            int l_nSessionIndicator = f_nSessionIndicator;
            string l_strOptionType = f_strOptionType;
            string l_strMappedSymbol = "";
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            string l_strInstrument = f_strInstrument;
            while (l_objSymbolEnumerator.MoveNext())
            {
                string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strMappedSymbol = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strMappedSymbol = f_strSymbol;
                }
                if (l_strSymbol.StartsWith(l_strMappedSymbol))
                {
                    l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                    if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                    {
                        l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                    }
                }
            }
            // No code returns -1, so the caller can tell the symbol was not found.
            if (l_objFTCodeHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objFTCodeEnumerator = l_objFTCodeHashtable.GetEnumerator();
            while (l_objFTCodeEnumerator.MoveNext())
            {
                int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                string l_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDates()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string l_strScripKey = "";
                if (-1 != CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(l_strScripKey))
                    {
                        l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                    }
                    Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                    {
                        l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                    }
                    if (l_objExchangeSymbolHashtable.Count == 0)
                    {
                        // A code with an empty portfolio bucket is skipped, and the other codes
                        // are still checked.
                        continue;
                    }
                    IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                    while (l_objExchangeSymbolEnumerator.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                        {
                            continue;
                        }
                        string l_strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // Exact mode needs a record symbol equal to the mapped symbol, equal
                        // session, a FUTURE or SPREAD request and equal option type. When the
                        // request was a display name rather than the symbol itself, the record's
                        // upper-cased display symbol must also equal the request.
                        if (f_bExactmatch)
                        {
                            if (((l_strScripSymbol.Equals(l_strMappedSymbol) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && (((l_strInstrument == "FUTURE") || (l_strInstrument == "SPREAD")) && (l_strOptionType == l_strScripOptionType))) && !f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                            {
                                if (l_strMappedSymbol != f_strSymbol)
                                {
                                    if ((l_strScripSymbol == l_strMappedSymbol) && (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper()))
                                    {
                                        if (!f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                                        {
                                            f_nArrayExpiryDates.Add(l_nScripExpiryDate);
                                        }
                                        continue;
                                    }
                                    continue;
                                }
                                if (!f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                                {
                                    f_nArrayExpiryDates.Add(l_nScripExpiryDate);
                                }
                            }
                            continue;
                        }
                        // Prefix mode needs a record symbol starting with the mapped symbol and
                        // equal session. The request must be COMMODITYFAO with an O exchange
                        // symbol or FUTURE with an F one, and the option type must be equal.
                        if ((l_strScripSymbol.StartsWith(l_strMappedSymbol) && (l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && (((l_strInstrument == "COMMODITYFAO") && l_strExchangeSymbol.StartsWith("O")) || ((l_strInstrument == "FUTURE") && l_strExchangeSymbol.StartsWith("F"))))
                        {
                            if ((l_strOptionType == l_strScripOptionType) && !f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                            {
                                f_nArrayExpiryDates.Add(l_nScripExpiryDate);
                            }
                            continue;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks up one record by code and exchange-symbol bytes and returns its expiry through
        /// f_nExpiryDate. Returns -1 when no store exists or the store lookup fails. Returns 0
        /// without touching f_nExpiryDate when the key maps to null.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
            string l_strScripKey = "";
            CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
            if (-1 == CreateKey(50, 1, f_nFTCode, ref l_strScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDate()", "CreateKey() Failed.", 0x23);
                return -1;
            }
            if (1 == this.IsKeyExist(l_strScripKey))
            {
                l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                if (l_objScripDetail != null)
                {
                    if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(f_nFTCode, f_btExchangeSymbol, l_objScripInfo))
                    {
                        return -1;
                    }
                    f_nExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                }
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Lists the expiries of options whose stored strike, as text, equals f_strStrikePrice, for
        /// the mapped symbol, session and option type. It keeps only records whose exchange symbol
        /// contains the last two characters of f_strSymbol. The instrument is fixed to OPTION, so
        /// only OPTION buckets are read.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objLinkList = new CLINKLIST();
            int l_nMatchedFTCode = 0;
            int l_nSessionIndicator = f_nSessionIndicator;
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0.0;
            string l_strOptionType = f_strOptionType;
            string l_strMappedSymbol = "";
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            string l_strInstrument = "OPTION";
            // The mapped symbol is the display-name table's value for f_strSymbol when present,
            // otherwise f_strSymbol itself, and codes are gathered from symbols that start with
            // it.
            while (l_objSymbolEnumerator.MoveNext())
            {
                string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strMappedSymbol = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strMappedSymbol = f_strSymbol;
                }
                if (l_strSymbol.StartsWith(l_strMappedSymbol))
                {
                    l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                    if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                    {
                        l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                    }
                }
            }
            // No code returns -1. A code that lacks an OPTION bucket for the session and option
            // type is skipped.
            if (l_objFTCodeHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objFTCodeEnumerator = l_objFTCodeHashtable.GetEnumerator();
            while (l_objFTCodeEnumerator.MoveNext())
            {
                int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                string l_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string l_strScripKey = "";
                if (-1 == CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                if (1 == this.IsKeyExist(l_strScripKey))
                {
                    l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                }
                Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                {
                    l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                }
                if (l_objExchangeSymbolHashtable.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                while (l_objExchangeSymbolEnumerator.MoveNext())
                {
                    byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                    CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                    {
                        continue;
                    }
                    string l_strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                    int l_nScripExpiryDate = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                    string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    // Without a '.' in the request, the stored strike's ToString text is used, so
                    // "250" matches a stored 250. With a '.', the stored value is formatted with
                    // four decimals, so 250 gives "250.0000", without the division by 100 used in
                    // the record lookup.
                    if (!f_strStrikePrice.Contains("."))
                    {
                        l_strStrikePrice = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                    }
                    else if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                    {
                        l_dStrikePrice = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                        if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                        {
                            // With a multiplier set, the stored strike is divided by 10 to the power
                            // of it before being compared as "0.0000" text. A strike of 250000 with a
                            // multiplier of 4 gives "25.0000".
                            l_dStrikePrice = Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                        }
                        l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                    }
                    // Matching needs the exact mapped symbol, equal strike text, equal session, an
                    // O exchange symbol and equal option type.
                    if ((((l_strScripSymbol == l_strMappedSymbol) && (f_strStrikePrice == l_strStrikePrice)) && ((l_nSessionIndicator == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && ((l_strInstrument == "OPTION") && l_strExchangeSymbol.StartsWith("O")))) && (l_strOptionType == l_strScripOptionType))
                    {
                        // f_strSymbol must be at least two characters long, or Substring throws.
                        // Example: "ABC25" gives "25", and a record is kept only if its exchange
                        // symbol contains "25".
                        string l_strSymbolTail = f_strSymbol.Substring(f_strSymbol.Length - 2);
                        if (l_strExchangeSymbol.Contains(l_strSymbolTail) && !f_nArrayExpiryDates.Contains(l_nScripExpiryDate))
                        {
                            f_nArrayExpiryDates.Add(l_nScripExpiryDate);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Finds one record for a quick-watch request and returns it through the reference
        /// argument. Codes are chosen from the mapped symbol as in the other lookups. A FUTURE
        /// request with no strike is then matched on expiry and display symbol, and other requests
        /// are also matched on strike. Returns -1 when no code matches or a portfolio key fails,
        /// and 0 otherwise, found or not, so callers must check whether the reference changed.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            Hashtable l_objFTCodeHashtable = new Hashtable();
            IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int l_nMatchedFTCode = 0;
            int l_nScripSessionIndicator = 0;
            double l_dScripStrikePrice = 0.0;
            string l_strOptionType = f_strOptionType;
            string l_strMappedSymbol = "";
            // "N/A" and an empty string both become "XX".
            if ((l_strOptionType == "N/A") || (l_strOptionType == ""))
            {
                l_strOptionType = "XX";
            }
            while (l_objSymbolEnumerator.MoveNext())
            {
                string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strMappedSymbol = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strMappedSymbol = f_strSymbol;
                }
                if (l_strSymbol.StartsWith(l_strMappedSymbol))
                {
                    l_nMatchedFTCode = (int) l_objSymbolEnumerator.Value;
                    if (!l_objFTCodeHashtable.Contains(l_nMatchedFTCode.ToString()))
                    {
                        l_objFTCodeHashtable.Add(l_nMatchedFTCode.ToString(), l_nMatchedFTCode);
                    }
                }
            }
            if (l_objFTCodeHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator l_objFTCodeEnumerator = l_objFTCodeHashtable.GetEnumerator();
            while (l_objFTCodeEnumerator.MoveNext())
            {
                int l_nFTCode = (int) l_objFTCodeEnumerator.Value;
                string l_strPortfolioKey = "";
                // The bucket is chosen by the caller's instrument string as given, so "FUTURE" and
                // "OPTION" reach buckets built from F and O exchange symbols.
                if (-1 == CreatePortfolioKey(50, 1, l_nFTCode, f_strInstrument, f_nSessionIndicator, l_strOptionType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOQuickWatch()", "CreatePortfolioKey() Failed.", 0x23);
                    return -1;
                }
                string l_strScripKey = "";
                if (-1 == CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                if (1 == this.IsKeyExist(l_strScripKey))
                {
                    l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                }
                Hashtable l_objExchangeSymbolHashtable = new Hashtable();
                if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(l_strPortfolioKey))
                {
                    l_objExchangeSymbolHashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[l_strPortfolioKey];
                }
                if (l_objExchangeSymbolHashtable.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator l_objExchangeSymbolEnumerator = l_objExchangeSymbolHashtable.GetEnumerator();
                while (l_objExchangeSymbolEnumerator.MoveNext())
                {
                    byte[] l_btExchangeSymbol = (byte[]) l_objExchangeSymbolEnumerator.Value;
                    CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    if (-1 == l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_nFTCode, l_btExchangeSymbol, l_objScripInfo))
                    {
                        continue;
                    }
                    string l_strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                    string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                    l_nScripSessionIndicator = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                    // Futures need the exact symbol and equal session, with the request's option
                    // type, after the default, equal to "XX". They also need the same expiry and a
                    // display symbol equal to the request, compared case-sensitively.
                    if ((f_strStrikePrice == "") && (f_strInstrument == "FUTURE"))
                    {
                        if ((((l_strScripSymbol.Equals(l_strMappedSymbol) && (f_nSessionIndicator == l_nScripSessionIndicator)) && (l_strOptionType == "XX")) && ((f_nExpiryDate == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && (l_strDisplaySymbol == f_strSymbol))))
                        {
                            f_objTickerPlantBURSAMALAYSIAScripInfo = l_objScripInfo;
                            // break leaves only this bucket's loop. The next code is still
                            // searched, and a later match would replace this result.
                            break;
                        }
                        continue;
                    }
                    // The request strike restarts at 0 for each record. Without strike text it
                    // stays 0, and the comparison below uses it as is.
                    double l_dRequestStrikePrice = 0.0;
                    if (f_strStrikePrice != "")
                    {
                        l_dRequestStrikePrice = Convert.ToDouble(f_strStrikePrice);
                        // A zero stored strike is compared as zero.
                        l_dScripStrikePrice = 0.0;
                        if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                        {
                            l_dScripStrikePrice = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                        }
                        // Instead of scaling the stored strike down, the request is scaled up:
                        // "1.25" with a multiplier of 3 becomes 1250 and is compared as a number
                        // with a stored 1250.
                        if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                        {
                            l_dRequestStrikePrice = Math.Round((double) (l_dRequestStrikePrice * Math.Pow(10.0, (double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
                        }
                    }
                    // Options match on exact symbol, an option type starting with the requested
                    // one, equal strike, same expiry, equal session and a display symbol equal to
                    // the request.
                    if ((((l_strScripSymbol.Equals(l_strMappedSymbol) && l_strScripOptionType.StartsWith(l_strOptionType)) && ((l_dScripStrikePrice == l_dRequestStrikePrice) && (f_nExpiryDate == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))) && ((f_nSessionIndicator == l_nScripSessionIndicator) && (l_strDisplaySymbol == f_strSymbol))))
                    {
                        f_objTickerPlantBURSAMALAYSIAScripInfo = l_objScripInfo;
                        break;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists the distinct strikes, as decimals, of one option series selected by display name,
        /// option type, session and expiry. The code comes from the symbol the display-name table
        /// gives for f_strSymbol. When no code is found, nothing is added and the caller's list is
        /// only sorted.
        /// </summary>
        public short GetBURSAMALYSIACommodityFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int l_nFTCode = 0;
            string l_strMappedSymbol = "";
            if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                l_strMappedSymbol = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
            }
            // Only OPTION requests search for a code; any other instrument leaves the code at 0,
            // so nothing is listed.
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator l_objSymbolEnumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
                while (l_objSymbolEnumerator.MoveNext())
                {
                    string l_strSymbol = (string) l_objSymbolEnumerator.Key;
                    // The first symbol equal to the mapped symbol supplies the code, and a code of
                    // 0 is treated as not found.
                    if (l_strSymbol.Equals(l_strMappedSymbol))
                    {
                        l_nFTCode = (int) l_objSymbolEnumerator.Value;
                        break;
                    }
                }
            }
            if (l_nFTCode != 0)
            {
                string l_strScripKey = "";
                if (-1 == CreateKey(50, 1, l_nFTCode, ref l_strScripKey))
                {
                    return -1;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                CLINKLIST l_objDetailRecords = new CLINKLIST();
                l_objScripDetail.GetBURSAMALAYSIACommodityFAODetailRecords(l_objDetailRecords);
                for (int i = 0; i < l_objDetailRecords.GetNoOfNodes(); i++)
                {
                    CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) l_objDetailRecords.GetNode(i);
                    // Display symbols are upper-cased before the comparison below, so the request
                    // must be upper case to match.
                    string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                    string l_strExchangeName = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    l_strExchangeName = l_strExchangeName.Substring(l_strExchangeName.LastIndexOf(':') + 1);
                    string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    // Option type, session, expiry and the upper-cased display symbol must all
                    // equal the request for a strike to be listed.
                    if (f_strOptionType == l_strScripOptionType)
                    {
                        int l_nScripSessionIndicator = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                        if (((f_nSessionIndicator == l_nScripSessionIndicator) && (f_nExpiryDate == l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)) && (f_strSymbol == l_strDisplaySymbol))
                        {
                            // The strike is the stored value divided by 10 to the multiplier,
                            // rounded to four places. So 12345 with multiplier 2 gives 123.45, and
                            // with multiplier 0 the value is kept unchanged.
                            double l_dStrikePrice = Math.Round(Math.Round((double) (((double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow(10.0, (double) l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)), 4);
                            if (!f_nArrayStrikePrices.Contains(l_dStrikePrice))
                            {
                                f_nArrayStrikePrices.Add(l_dStrikePrice);
                            }
                        }
                    }
                }
            }
            // ArrayList.Sort orders the boxed doubles ascending; duplicates were already kept out.
            if (f_nArrayStrikePrices.Count > 0)
            {
                f_nArrayStrikePrices.Sort();
            }
            return 0;
        }

        /// <summary>
        /// Reverse of ConvertStructToClassInfo, used for writing. Every field is copied back, and
        /// each byte-array field gets a new array of the fixed length before the copy, so the
        /// struct never shares arrays with the class object.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAFAOScripInfo, ref tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFAOScripinfo)
        {
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FTCode = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePrice = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeSymbol = new byte[0x15];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeSymbol, 0, 0x15);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Symbol = new byte[0x15];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Symbol, 0, 0x15);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Description = new byte[0x65];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Description, 0, 0x65);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.UniqueSymbol = new byte[0x1a];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.UniqueSymbol, 0, 0x1a);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeDescription = new byte[0x65];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeDescription, 0, 0x65);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.DisplaySymbol = new byte[0x33];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.DisplaySymbol, 0, 0x33);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ISIN = new byte[0x15];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ISIN, 0, 0x15);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate;
            return 0;
        }

        /// <summary>
        /// Walks the list as the load does, but only assigns record numbers, moves the record
        /// counter and widens the time bounds. It adds nothing to the tables and, unlike the load,
        /// processes records whatever their real-time process flag.
        /// </summary>
        public short ModifyTimeParameterForBURSAMALYSIACommodityFAOScripMasterFileInfo(CLINKLIST f_objBURSAMALAYSIAFAOScripMasterList, TransferType f_enumtransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = null;
            int l_nNoOfNodes = f_objBURSAMALAYSIAFAOScripMasterList.GetNoOfNodes();
            if (f_enumtransferType == TransferType.LOAD_FROM_FILE)
            {
                this.m_nRecordNo = 0;
            }
            for (int i = 0; i < l_nNoOfNodes; i++)
            {
                if (i == 0)
                {
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetNextNode();
                }
                if (l_objScripInfo != null)
                {
                    if (i == 0)
                    {
                        // The first non-null node seeds the minimum before the comparisons, so the
                        // bounds reflect this list from its first record.
                        this.m_nMinTime = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumtransferType == TransferType.LOAD_FROM_FILE)
                    {
                        l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = i + 1;
                        this.m_nRecordNo++;
                    }
                    else if (f_enumtransferType == TransferType.TRANSFER_TO_SD)
                    {
                        l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                        this.m_nRecordNo = -1;
                    }
                    // The bounds are widened as in AddOrUpdate, but here for every non-null
                    // record.
                    if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > this.m_nMaxLastUpdatetime)
                    {
                        this.m_nMaxLastUpdatetime = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < this.m_nMinTime)
                    {
                        this.m_nMinTime = l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Queues each record of the list for writing. The key comes from the detail class's
        /// CreateKey, which also takes the exchange-symbol bytes, so different contracts under one
        /// code get separate entries. A key failure returns -1 and keeps everything queued so far.
        /// </summary>
        public short AddInChangeRecordsHashBURSAMALAYSIACommodityFAO(CLINKLIST f_objBURSAMALAYSIAFAOScripMasterList)
        {
            CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = null;
            int l_nNoOfNodes = f_objBURSAMALAYSIAFAOScripMasterList.GetNoOfNodes();
            for (int i = 0; i < l_nNoOfNodes; i++)
            {
                if (i == 0)
                {
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetNextNode();
                }
                if (l_objScripInfo != null)
                {
                    string l_strScripKey = "";
                    if (-1 == CBURSAMALAYSIACOMMODITYFAOScripDetail.CreateKey(50, 1, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, ref l_strScripKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddInChangeRecordsHashBURSAMALAYSIAFAO()", " CreateKey() Failed.", 0x23);
                        return -1;
                    }
                    // The latest change for a key is kept. A later change to the same contract
                    // before the next write replaces the earlier one.
                    if (!this.m_objUpdatedKeyHashTable.Contains(l_strScripKey))
                    {
                        this.m_objUpdatedKeyHashTable.Add(l_strScripKey, l_objScripInfo);
                    }
                    else
                    {
                        this.m_objUpdatedKeyHashTable[l_strScripKey] = l_objScripInfo;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes every queued change back through the shared master-file stream, overwriting the
        /// record at its numbered slot. The queue is cleared only after all changes are written. An
        /// error or exception returns -1 and leaves the queue full, so a retry writes every entry
        /// again, including those already written.
        /// </summary>
        public short WriteBURSAMALAYSIACommodityFAOScrip()
        {
            try
            {
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\BURSAMALAYSIACommodityFAOScripMaster.dat";
                // Writes go through the stream the file reader also uses, and it is neither
                // flushed nor closed here.
                FileStream l_objFileStream = CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO;
                IDictionaryEnumerator l_objUpdatedKeyEnumerator = this.m_objUpdatedKeyHashTable.GetEnumerator();
                while (l_objUpdatedKeyEnumerator.MoveNext())
                {
                    string l_strUpdatedKey = l_objUpdatedKeyEnumerator.Key.ToString();
                    CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo) l_objUpdatedKeyEnumerator.Value;
                    string l_strScripKey = "";
                    // The queued key identifies the contract; the code key built here only finds
                    // the store that owns it.
                    if (-1 == CreateKey(50, 1, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref l_strScripKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " WriteBURSAMALAYSIAFAOScrip()", " CreateKey() Failed.", 0x23);
                        return -1;
                    }
                    if (this.m_objBURSAMALYSIAFAOScripInfoHashtable.ContainsKey(l_strScripKey))
                    {
                        CBURSAMALAYSIACOMMODITYFAOScripDetail l_objScripDetail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[l_strScripKey];
                        int l_nOutRecNo = 0;
                        // The store reports the record number it holds for the contract key. That
                        // number overrides the one carried by the queued record, so the write
                        // position follows the store.
                        if (-1 != l_objScripDetail.GetBURSAMALAYSIACommodityFAOScripDetail(l_strUpdatedKey, ref l_nOutRecNo))
                        {
                            if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo != l_nOutRecNo)
                            {
                                l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = l_nOutRecNo;
                            }
                            tagInfoFeedBURSAMALAYSIAScripInfo l_stScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                            // The record is converted to the file struct and then marshalled into
                            // a byte array of exactly one record's size.
                            this.ConvertClassToStructInfo(l_objScripInfo, ref l_stScripInfo);
                            int l_nRecordSize = Marshal.SizeOf(l_stScripInfo);
                            byte[] l_btRecord = new byte[l_nRecordSize];
                            // Marshalling goes through a block of unmanaged memory sized to the
                            // record, which is freed right after the copy back into the byte
                            // array.
                            IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(l_btRecord.Length);
                            Marshal.StructureToPtr(l_stScripInfo, l_ptrRecord, true);
                            Marshal.Copy(l_ptrRecord, l_btRecord, 0, l_btRecord.Length);
                            Marshal.FreeCoTaskMem(l_ptrRecord);
                            // The offset is (record number - 1) times the record size, so record 3
                            // with size R lands at 2R and overwrites the third record. A record
                            // number of 0 gives a negative offset, Seek throws, and the catch
                            // returns -1.
                            l_objFileStream.Seek((long) ((l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo - 1) * l_nRecordSize), SeekOrigin.Begin);
                            l_objFileStream.Write(l_btRecord, 0, l_nRecordSize);
                        }
                    }
                    else
                    {
                        // A queued record whose code has no store stops the write with -1. Changes
                        // already written stay in the file, and the queue keeps every entry.
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  WriteBURSAMALAYSIAFAOScrip()", "Key does not exist in Hash", 0x23);
                        return -1;
                    }
                }
                // Because the queue is cleared only after the loop, changes leave the queue only
                // when the whole batch succeeded.
                this.m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
