/*
 * Keeps an in-memory master of precious-metal scrips and mirrors it to a binary master file made
 * of fixed-size records. Records are grouped under keys built from fixed segment and instrument
 * values plus each scrip's FT code. Records arrive either one at a time through
 * UpdatePreciousMetalScripInfo or from the file: GetPreciousMetalScripMasterFileInfo unmarshals
 * each record into a linked list, and LoadPreciousMetalScripMasterFileInfo numbers the list
 * entries and folds them into the table, tracking the oldest and newest last-update times and a
 * set of symbols along the way. Changed records are queued with AddInChangeRecordsHash, and
 * WritePreciousMetalScrip later writes each one back in place at the slot given by its record
 * number, then empties the queue. The remaining methods read the table back out as lists of
 * records, symbols or descriptions, or as a single record matched by FT code or description.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;

 namespace TickerPlant_PRECIOUSMETAL
{
      public class CPreciousMetalScripInfo
    {
        /// <summary>
        /// Running record counter shared with the detail objects. It is passed by ref into
        /// UpdatePreciousMetalScripDetail, reset to 0 before a full load and set to -1 for a
        /// change-only load.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Main store that maps a "segment|instrument|FTCode" key from CreateKey to the
        /// CTickerPlantPreciousMetalDetail holding the records for that FT code.
        /// </summary>
        private Hashtable m_objPreciousMetalScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Queue of records waiting to be written back to the master file, keyed by the
        /// detail-level key that adds the exchange symbol. AddInChangeRecordsHash fills it, and it
        /// is emptied only when WritePreciousMetalScrip finishes without error.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Oldest last-update time seen. The load methods seed it from the first list node, and
        /// after that it is only ever lowered.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Newest last-update time seen; it starts at 0 and is only ever raised.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        /// <summary>
        /// Set of symbol strings stored with key and value equal, so each distinct padded symbol
        /// appears once.
        /// </summary>
        private Hashtable m_objSymbolInfoHashtable = new Hashtable();
        /// <summary>
        /// Empties the three tables but leaves the record counter and both time bounds as they
        /// were, so m_nMaxLastUpdatetime can still report a time from records that are no longer
        /// held.
        /// </summary>
        public short Cleanup()
        {
            m_objPreciousMetalScripInfoHashtable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            m_objSymbolInfoHashtable.Clear();
            return 0;
        }
        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }
        /// <summary>
        /// Stores one record: it registers the symbol, widens the time bounds, then finds or
        /// creates the detail for the FT code and lets that detail absorb the record. The key
        /// always uses 13 and 1 in the segment and instrument slots, whatever the record header
        /// carries.
        /// </summary>
        private short AddOrUpdatePreciousMetalScrip(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
        {
            string strKey = "";
            // The symbol is registered before the key is built, so it stays in
            // m_objSymbolInfoHashtable even if this method later returns -1.
            AddorUpdateInSymbolTable(f_objTickerPlantPreciousMetalScripInfo);
            if (f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
            }
            // Because m_nMinTime starts at 0, this lowers it only after a load has seeded it from
            // a first record, or for a negative time.
            if (f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
            }

            // Example: FT code 500 gives the key "13|1|500", so all records sharing an FT code
            // land in the same detail.
            if (CreateKey(13, 1, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode, ref strKey) == -1)
            {
                CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " AddOrUpdatePreciousMetalScrip()", "CreateKey() Failed.", 11);
                return -1;
            }
            CTickerPlantPreciousMetalDetail objCTickerPlantPreciousMetalDetail;
            if (IsKeyExist(strKey) == 1)
            {
                // The cast relies on the table holding only CTickerPlantPreciousMetalDetail
                // values, which every Add in this class keeps true.
                objCTickerPlantPreciousMetalDetail = (CTickerPlantPreciousMetalDetail)m_objPreciousMetalScripInfoHashtable[strKey];
                if (objCTickerPlantPreciousMetalDetail != null)
                {
                        // An existing detail is updated in place; m_nRecordNo goes by ref, so the
                        // detail can read or change the shared counter.
                        objCTickerPlantPreciousMetalDetail.UpdatePreciousMetalScripDetail(f_objTickerPlantPreciousMetalScripInfo, ref m_nRecordNo);
                }
                }
                else
                {
                    // This is the first record for this FT code, so the new detail is filled
                    // before it is added to the table.
                    objCTickerPlantPreciousMetalDetail = new CTickerPlantPreciousMetalDetail();
                    if (objCTickerPlantPreciousMetalDetail != null)
                    {
                        objCTickerPlantPreciousMetalDetail.UpdatePreciousMetalScripDetail(f_objTickerPlantPreciousMetalScripInfo,
                            ref m_nRecordNo);
                        m_objPreciousMetalScripInfoHashtable.Add(strKey, objCTickerPlantPreciousMetalDetail);
                    }
                }
            
            return 0;
        }

        /// <summary>
        /// Joins the three numbers with '|' separators, which keeps keys distinct: (13,1,23) gives
        /// "13|1|23" and (13,12,3) gives "13|12|3", rather than both collapsing to "13123".
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strPreciousMetalScripKey)
        {
            f_strPreciousMetalScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' +
                                         f_nFTCode.ToString();
                return 0;
        }
        /// <summary>
        /// Returns 1 when the main table already has the key and 0 otherwise; callers compare
        /// against 1.
        /// </summary>
        private short IsKeyExist(string f_strPreciousMetalScripKey)
        {
             if (m_objPreciousMetalScripInfoHashtable.ContainsKey(f_strPreciousMetalScripKey) == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Entry point for a single incoming record; it wraps AddOrUpdatePreciousMetalScrip and
        /// adds its own log line on failure.
        /// </summary>
        public short UpdatePreciousMetalScripInfo(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
        {
            if(AddOrUpdatePreciousMetalScrip ( f_objTickerPlantPreciousMetalScripInfo  ) == -1)
            {
                CErrorLog.WriteLog ( "PRECIOUSMETALScripInfo.cs" , " UpdatePreciousMetalScripInfo()" , " UpdatePreciousMetalScripInfo() Failed." , 11);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Looks up the detail by FT code and hands the search for the matching exchange symbol to
        /// that detail, which fills f_objTickerPlantPreciousMetalScripInfo. Returns -1 when no
        /// detail exists for the FT code or when the detail reports -1, and 0 otherwise.
        /// </summary>
        public short GetPreciousMetalScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
        {

            
                string strKey = "";
                CTickerPlantPreciousMetalDetail objCTickerPlantPreciousMetalDetail = new CTickerPlantPreciousMetalDetail();
                if (CreateKey(13, 1, f_nFTCode, ref strKey) == -1)
                {
                    CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " GetPreciousMetalScripInfo()", "CreateKey() Failed.", 11);
                    return -1;
                }
                if (IsKeyExist(strKey) == 1)
                {
                    objCTickerPlantPreciousMetalDetail = (CTickerPlantPreciousMetalDetail)m_objPreciousMetalScripInfoHashtable[strKey];
                    // If the table holds null under the key, the method returns 0 without filling
                    // the caller's object.
                    if (objCTickerPlantPreciousMetalDetail != null)
                    {
                        if (objCTickerPlantPreciousMetalDetail.GetPreciousMetalScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantPreciousMetalScripInfo) == -1)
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
        /// Copies a raw file record into the class form field by field. The byte arrays are copied
        /// with fixed lengths of 12, 21, 21 and 51, so both source and destination arrays must be
        /// at least that long or Buffer.BlockCopy throws.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedPreciousMetalScripInfo f_stInfoFeedPreciousMetalScripInfo,
           CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
        {
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.SegmentId ;
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.InstrumentType ;
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCategory ;
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCode ;
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode = f_stInfoFeedPreciousMetalScripInfo.ScripDetail.FTCode ;
            f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime = f_stInfoFeedPreciousMetalScripInfo.ScripDetail.LastUpdateTime ;
            Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.ScripDetail.SymbolDescription, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription, 0, 51);

            return 0;
       }

        /// <summary>
        /// Reads every fixed-size record of the named file in the masters folder under the startup
        /// path and appends each one to f_objPreciousMetalScripMasterList, after whatever the list
        /// already holds. A missing PreciousMetalScripMaster.dat reads nothing and returns 0; any
        /// other missing file is first created empty.
        /// </summary>
        public short GetPreciousMetalScripMasterFileInfo(string f_strFileName, CLINKLIST f_objPreciousMetalScripMasterList)
        {
          
                string strFile;
                string strFileNamePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
                strFileNamePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";

                // Creates the masters folder on first use so that the file creation below it can
                // succeed.
                if (strFileNamePath != null)
                {
                    if (Directory.Exists(strFileNamePath) == false)
                    {
                        Directory.CreateDirectory(strFileNamePath);
                    }
                }
                // Ensures exactly one backslash before the file name, so
                // "...\MarketViewTerminalMasters" becomes
                // "...\MarketViewTerminalMasters\PreciousMetalScripMaster.dat".
                if (strFileNamePath.EndsWith("\\") == false)
                {
                    strFileNamePath = strFileNamePath + "\\";
                }

                strFile = strFileNamePath + f_strFileName;
            // The master file is read through the shared stream from
            // CGetPreciousMetalScripFromFile, the same stream WritePreciousMetalScrip writes to,
            // so it is rewound and left open. Other files get their own stream, which is closed at
            // the end.
            if (f_strFileName == "PreciousMetalScripMaster.dat")
            {
                if (File.Exists(strFile) == false)
                {
                    return 0;
                }
                
                FileStream objFilestreamRead;
                CGetPreciousMetalScripFromFile objCGetPreciousMetalScripFromFile;
                objCGetPreciousMetalScripFromFile = CGetPreciousMetalScripFromFile.GetObj_CGetPreciousMetalScripFromFile();
                objFilestreamRead = objCGetPreciousMetalScripFromFile.l_ReadFilePreciousMetal;

                // Rewinds because the shared stream's position may have been left anywhere by an
                // earlier read or write.
                objFilestreamRead.Seek(0, SeekOrigin.Begin);
                // One buffer sized to the marshalled record is reused for every read, so each pass
                // of the loop decodes exactly one record.
                byte[] szInfoRecBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo))];
                // A Read result of 0 means end of file and ends the loop.
                while (objFilestreamRead.Read(szInfoRecBuffer, 0, szInfoRecBuffer.Length) > 0)
                {
                    tagInfoFeedPreciousMetalScripInfo stInfoFeedPreciousMetalScripInfo = new tagInfoFeedPreciousMetalScripInfo();
                    CTickerPlantPreciousMetalScripInfo objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                    IntPtr stInfoRecBufferIntPrt;
                    // Each record goes through unmanaged memory because Marshal.PtrToStructure
                    // reads only from a pointer; the block is freed at the end of the iteration.
                    stInfoRecBufferIntPrt = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedPreciousMetalScripInfo));
                    Marshal.Copy(szInfoRecBuffer, 0, stInfoRecBufferIntPrt, Marshal.SizeOf(stInfoFeedPreciousMetalScripInfo));
                    object stClientInfo = Marshal.PtrToStructure(stInfoRecBufferIntPrt, stInfoFeedPreciousMetalScripInfo.GetType());
                    stInfoFeedPreciousMetalScripInfo = (tagInfoFeedPreciousMetalScripInfo)stClientInfo;
                    // DestroyStructure runs only after the managed copy exists, releasing anything
                    // the marshaller allocated inside the unmanaged block.
                    Marshal.DestroyStructure(stInfoRecBufferIntPrt, stInfoFeedPreciousMetalScripInfo.GetType());

                    // A fresh class object is made per record, so every node in the list is a
                    // separate instance.
                    ConvertStructToClassInfo(stInfoFeedPreciousMetalScripInfo,
                    objTickerPlantPreciousMetalScripInfo);
                    f_objPreciousMetalScripMasterList.AddNode(objTickerPlantPreciousMetalScripInfo);
                    Marshal.FreeCoTaskMem(stInfoRecBufferIntPrt);
                }
            }
            else
            {
                // A newly created empty file makes the read loop below run zero times and leaves
                // the list unchanged.
                if (File.Exists(strFile) == false)
                {
                    FileStream objFilestreamCreate = new FileStream(strFile, FileMode.CreateNew);
                    objFilestreamCreate.Close();
                }

                FileStream objFilestreamRead = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                byte[] szInfoRecBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo))];

                while (objFilestreamRead.Read(szInfoRecBuffer, 0, szInfoRecBuffer.Length) > 0)
                {
                    tagInfoFeedPreciousMetalScripInfo stInfoFeedPreciousMetalScripInfo = new tagInfoFeedPreciousMetalScripInfo();
                    CTickerPlantPreciousMetalScripInfo objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                    IntPtr stInfoRecBufferIntPrt;
                    stInfoRecBufferIntPrt = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedPreciousMetalScripInfo));
                    Marshal.Copy(szInfoRecBuffer, 0, stInfoRecBufferIntPrt, Marshal.SizeOf(stInfoFeedPreciousMetalScripInfo));
                    object stClientInfo = Marshal.PtrToStructure(stInfoRecBufferIntPrt, stInfoFeedPreciousMetalScripInfo.GetType());
                    stInfoFeedPreciousMetalScripInfo = (tagInfoFeedPreciousMetalScripInfo)stClientInfo;
                    Marshal.DestroyStructure(stInfoRecBufferIntPrt, stInfoFeedPreciousMetalScripInfo.GetType());

                    ConvertStructToClassInfo(stInfoFeedPreciousMetalScripInfo,
                    objTickerPlantPreciousMetalScripInfo);
                    f_objPreciousMetalScripMasterList.AddNode(objTickerPlantPreciousMetalScripInfo);
                    Marshal.FreeCoTaskMem(stInfoRecBufferIntPrt);

                }

                // Only this private stream is closed; the shared master stream used in the other
                // branch stays open.
                objFilestreamRead.Close();

            }
            return 0;
        }
        /// <summary>
        /// Numbers the list's records, seeds m_nMinTime from the first node, and stores in the main
        /// table every node whose header instrument type is 1. The list is walked with GetFirstNode
        /// then GetNextNode, so its cursor must not be moved elsewhere during the loop. It stops
        /// and returns -1 on the first failed store, and records stored before that point stay
        /// stored.
        /// </summary>
        public short LoadPreciousMetalScripMasterFileInfo(CLINKLIST f_objPreciousMetalScripMasterList, TransferType f_enumTransferType)
        {
           
                CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo = null;

                int nNoOfNodes = f_objPreciousMetalScripMasterList.GetNoOfNodes();

                // A full transfer restarts the shared counter before numbering begins.
                if (f_enumTransferType == TransferType.TRANSFER_ALL_RECORDS)
                {
                    m_nRecordNo = 0;
                }
                for (int nPos = 0; nPos < nNoOfNodes; nPos++)
                {
                    if (nPos == 0)
                    {
                        objCTickerPlantPreciousMetalScripInfo = (CTickerPlantPreciousMetalScripInfo)f_objPreciousMetalScripMasterList.GetFirstNode();
                    }
                    else
                    {
                        objCTickerPlantPreciousMetalScripInfo = (CTickerPlantPreciousMetalScripInfo)f_objPreciousMetalScripMasterList.GetNextNode();
                    }

                    if (objCTickerPlantPreciousMetalScripInfo != null)
                    {
                        if (nPos == 0)
                        {
                            // Seeding from the first node lets AddOrUpdatePreciousMetalScrip lower
                            // the minimum from a real time instead of from 0.
                            m_nMinTime = objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
                        }
                        if (f_enumTransferType == TransferType.TRANSFER_ALL_RECORDS)
                        {
                            // Record numbers are 1-based list positions: with three nodes they
                            // become 1, 2 and 3, and m_nRecordNo is incremented alongside before
                            // each store. WritePreciousMetalScrip later uses these numbers to pick
                            // the file slot.
                            objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = nPos + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.TRANSFER_CHANGE_RECORDS)
                        {
                            // For a change transfer the record number is cleared to 0 and the
                            // counter set to -1, and both are passed to the detail in that state.
                            objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }
                        // Only instrument type 1 records are stored; nodes of other types still
                        // use up a number and a position.
                        if (objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
                        {
                            if (AddOrUpdatePreciousMetalScrip(objCTickerPlantPreciousMetalScripInfo) == -1)
                            {
                                CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " LoadPreciousMetalScripMasterFileInfo()",
                                                   " UpdatePreciousMetalScripInfo() Failed.", 11);
                                return -1;
                            }
                        }

                    }
                
            }
            return 0;
        }
        /// <summary>
        /// Walks the list like LoadPreciousMetalScripMasterFileInfo and assigns the same record
        /// numbers, but stores nothing. For instrument type 1 records it only widens the time
        /// bounds; for example, times 50, 20 and 80 give a minimum of 20 and, starting from 0, a
        /// maximum of 80.
        /// </summary>
        public short ModifyTimeParamForDownLoadPreciousMetalScripMasterFileInfo(CLINKLIST f_objPreciousMetalScripMasterList, TransferType f_enumTransferType)
        {
            
                CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo = null;

                int nNoOfNodes = f_objPreciousMetalScripMasterList.GetNoOfNodes();

                if (f_enumTransferType == TransferType.TRANSFER_ALL_RECORDS)
                {
                    m_nRecordNo = 0;
                }
                for (int nPos = 0; nPos < nNoOfNodes; nPos++)
                {
                    if (nPos == 0)
                    {
                        objCTickerPlantPreciousMetalScripInfo = (CTickerPlantPreciousMetalScripInfo)f_objPreciousMetalScripMasterList.GetFirstNode();
                    }
                    else
                    {
                        objCTickerPlantPreciousMetalScripInfo = (CTickerPlantPreciousMetalScripInfo)f_objPreciousMetalScripMasterList.GetNextNode();
                    }

                    if (objCTickerPlantPreciousMetalScripInfo != null)
                    {
                        if (nPos == 0)
                        {
                            m_nMinTime = objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
                        }
                        if (f_enumTransferType == TransferType.TRANSFER_ALL_RECORDS)
                        {
                            objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = nPos + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.TRANSFER_CHANGE_RECORDS)
                        {
                            objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }
                        if (objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
                        {
                            // No record goes through AddOrUpdatePreciousMetalScrip here, so the
                            // symbol set and main table are left untouched.
                            if (objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                            {
                                m_nMaxLastUpdatetime = objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
                            }
                            if (objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime < m_nMinTime)
                            {
                                m_nMinTime = objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
                            }
                        }
                    }

                }
            
            return 0;
        }

            
        /// <summary>
        /// Builds the full record list and a list filtered by the portfolio entry, then replaces
        /// the caller's list reference with the filtered one. The list passed in is not modified
        /// and the full list is discarded.
        /// </summary>
        public short GetPreciousMetalScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListPreciousMetalScripMaster)
        {

            CLINKLIST objLinkListPreciousMetal = new CLINKLIST();

            CLINKLIST objFilteredLinkListPreciousMetalScripMaster = new CLINKLIST();

            if (GetPreciousMetalAllInfoLinkList(ref objLinkListPreciousMetal,
                                         f_objTickerPlantPortFolioInfo, objFilteredLinkListPreciousMetalScripMaster) == -1)
            {
                CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " GetPreciousMetalScripInfo()",
                                   " GetPreciousMetalAllInfoLinkList() Failed.", 11);
                return -1;
            }
            f_objLinkListPreciousMetalScripMaster = objFilteredLinkListPreciousMetalScripMaster;
            
            return 0;
        }

        /// <summary>
        /// Appends every stored record to f_objLinkListPreciousMetalScripMaster. When the portfolio
        /// entry's expiry date is 0, it also adds to f_objFilteredLinkList each record whose symbol
        /// starts with the portfolio code symbol. Hashtable enumeration order is unspecified, so
        /// neither list follows FT code order.
        /// </summary>
        public short GetPreciousMetalAllInfoLinkList(ref CLINKLIST f_objLinkListPreciousMetalScripMaster,
                                              CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                              CLINKLIST f_objFilteredLinkList)
        {

            IDictionaryEnumerator objIDictionaryEnumerator = m_objPreciousMetalScripInfoHashtable.GetEnumerator();
            CLINKLIST objPreciousMetalDetailRecords = new CLINKLIST();
            while (objIDictionaryEnumerator.MoveNext())
            {
                CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo;
                CTickerPlantPreciousMetalDetail objCTickerPlantPreciousMetalDetail =
                    (CTickerPlantPreciousMetalDetail)objIDictionaryEnumerator.Value;
                // A new temporary list per detail keeps each detail's records separate from the
                // next one's.
                objPreciousMetalDetailRecords = new CLINKLIST();
                objCTickerPlantPreciousMetalDetail.GetPreciousMetalDetailRecords(objPreciousMetalDetailRecords);
                for (int i = 0; i < objPreciousMetalDetailRecords.GetNoOfNodes(); i++)
                {
                    {
                        objCTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                        objCTickerPlantPreciousMetalScripInfo =
                            (CTickerPlantPreciousMetalScripInfo)objPreciousMetalDetailRecords.GetNode(i);
                        if (objCTickerPlantPreciousMetalScripInfo != null)
                        {
                            f_objLinkListPreciousMetalScripMaster.AddNode(objCTickerPlantPreciousMetalScripInfo);
                        }

                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol);
                        string strSymbolexcg = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol);

                        string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        int nScripCode = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nScripCode);
                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
                        string strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
                        // m_nExpiryDate is turned into text, so the filter below passes only for
                        // an expiry value of 0.
                        string strExpDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
                        int finalSize = f_objLinkListPreciousMetalScripMaster.GetNoOfNodes();

                        if (strExpDate == "" || strExpDate == "0")
                        {
                            // Prefix match on trimmed text: with code symbol "AB", the symbols
                            // "AB" and "ABC" pass and "XAB" does not, while an empty code symbol
                            // matches every symbol.
                            if (strSymbol.StartsWith(strCodeSymbol) == true)
                            {
                                f_objFilteredLinkList.AddNode(objCTickerPlantPreciousMetalScripInfo);
                                }
                        }
                        }
                    
                }
                // Empties the temporary list once its records have been copied into the output
                // lists.
                objPreciousMetalDetailRecords.DeleteAllNodes();
            }
           
            return 0;
        }

        
        /// <summary>
        /// Adds each distinct trimmed symbol description from all stored records to the caller's
        /// list. Entries already in that list count as present, so a description that was there
        /// before the call is not added again. Each check is a linear Contains over the list.
        /// </summary>
        public short GetPreciousMetalSymbolDescription(ref ArrayList f_strArrayListSymbol)
        {
                IDictionaryEnumerator objIDictionaryEnumerator = m_objPreciousMetalScripInfoHashtable.GetEnumerator();
                CLINKLIST objPreciousMetalDetailRecords = new CLINKLIST();
                ArrayList strSymboldesc = new ArrayList();
                while (objIDictionaryEnumerator.MoveNext())
                {
                    CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo;
                    CTickerPlantPreciousMetalDetail objCTickerPlantPreciousMetalDetail =
                        (CTickerPlantPreciousMetalDetail)objIDictionaryEnumerator.Value;
                    objPreciousMetalDetailRecords = new CLINKLIST();
                    objCTickerPlantPreciousMetalDetail.GetPreciousMetalDetailRecords(objPreciousMetalDetailRecords);
                    for (int i = 0; i < objPreciousMetalDetailRecords.GetNoOfNodes(); i++)
                    {
                        {
                            objCTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                            objCTickerPlantPreciousMetalScripInfo =
                                (CTickerPlantPreciousMetalScripInfo)objPreciousMetalDetailRecords.GetNode(i);
                            if (objCTickerPlantPreciousMetalScripInfo != null)
                            {
                                if (f_strArrayListSymbol.Contains(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription)) == false)
                                {
                                    string strSymbolDescription;
                                    strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription);
                                    f_strArrayListSymbol.Add(strSymbolDescription);
                                }
                            }
                        }
                    }

                }
           
            return 0;
        }
        /// <summary>
        /// Appends every symbol in the set to the caller's list with trailing NUL characters
        /// removed, so a key decoded from "ABC" plus zero bytes is added as "ABC". It makes no
        /// duplicate check against entries already in the caller's list.
        /// </summary>
        public short GetPreciousMetalSymbol(ref ArrayList f_strArrayListSymbol)
        {

            
                IDictionaryEnumerator objIDictionaryEnumerator = m_objSymbolInfoHashtable.GetEnumerator();
                while (objIDictionaryEnumerator.MoveNext())
                {
                    // Values equal keys, so this is the full padded symbol string.
                    string strSymbol = (string)(objIDictionaryEnumerator.Value);

                    f_strArrayListSymbol.Add(strSymbol.TrimEnd('\0'));
                }
            

            return 0;
        }
        /// <summary>
        /// Adds the record's symbol to the symbol set when it is not there yet; the key is the
        /// whole decoded byte array, padding included.
        /// </summary>
        private short AddorUpdateInSymbolTable(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
        {

           
            string strSymbolkey = "";
            if (CreateSymbolKey(f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, ref strSymbolkey) == -1)
            {
                CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " AddorUpdateInSymbolTable()", "CreateKey() Failed.", 11);
                return -1;
            }
            // A symbol already present is left as it is; the set does not count how many records
            // share it.
            if (IsSymbolKeyExist(strSymbolkey) == 0)
            {
                m_objSymbolInfoHashtable.Add(strSymbolkey, strSymbolkey);
            }

            return 0;
        }




        /// <summary>
        /// Decodes every byte of the array as ASCII, so zero padding becomes trailing '\0'
        /// characters in the key and bytes above 127 decode to '?'.
        /// </summary>
        public static short CreateSymbolKey(byte[] f_btSymbol, ref string f_strSymbolKey)
        {
            
                f_strSymbolKey = Encoding.ASCII.GetString(f_btSymbol);

                return 0;
           
        }
        /// <summary>
        /// Returns 0 when the key is absent and 1 when it is present.
        /// </summary>
        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
             if ( m_objSymbolInfoHashtable.ContainsKey ( f_strSymbolKey ) == false )
            {
                return 0;
            }
           
            return 1;
        }
        /// <summary>
        /// Scans all stored records and sets f_objPreciousMetalScripinfo to a record whose trimmed
        /// symbol description equals f_strSymbol exactly, with case counting. If several records
        /// match, the last one met in enumeration order wins; if none match, the reference is left
        /// as passed in. Returns 0 in every case.
        /// </summary>
        public short GetPRECIOUSMETALQuickWatch(string f_strExchangeSymbol, string f_strSymbol, ref CTickerPlantPreciousMetalScripInfo f_objPreciousMetalScripinfo)
        {

          
                IDictionaryEnumerator objIDictionaryEnumerator = m_objPreciousMetalScripInfoHashtable.GetEnumerator();
                CLINKLIST objPreciousMetalDetailRecords = new CLINKLIST();
                ArrayList strSymboldesc = new ArrayList();
                while (objIDictionaryEnumerator.MoveNext())
                {
                    CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo;
                    CTickerPlantPreciousMetalDetail objCTickerPlantPreciousMetalDetail =
                        (CTickerPlantPreciousMetalDetail)objIDictionaryEnumerator.Value;
                    objPreciousMetalDetailRecords = new CLINKLIST();
                    objCTickerPlantPreciousMetalDetail.GetPreciousMetalDetailRecords(objPreciousMetalDetailRecords);
                    for (int i = 0; i < objPreciousMetalDetailRecords.GetNoOfNodes(); i++)
                    {
                        {
                            objCTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                            objCTickerPlantPreciousMetalScripInfo =
                                (CTickerPlantPreciousMetalScripInfo)objPreciousMetalDetailRecords.GetNode(i);
                            if (objCTickerPlantPreciousMetalScripInfo != null)
                            {
                                if (CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription).
                                Equals(f_strSymbol)==true)
                                {
                                        f_objPreciousMetalScripinfo =objCTickerPlantPreciousMetalScripInfo;
                                   
                                }
                            }
                        }
                    }

                }
           

            return 0;
        }


        /// <summary>
        /// Reverse of ConvertStructToClassInfo, used before a record is written to the file. Each
        /// array field of the struct first gets a new array of the exact marshalled length, because
        /// the arrays of a newly constructed struct are null and BlockCopy cannot copy into null.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo,
          ref tagInfoFeedPreciousMetalScripInfo f_stInfoFeedPreciousMetalScripInfo)
        {
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.InstrumentType =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCategory =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCode =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgLength =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgTimeStamp =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedPreciousMetalScripInfo.ScripDetail.FTCode =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode;
            f_stInfoFeedPreciousMetalScripInfo.ScripDetail.LastUpdateTime =
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
            f_stInfoFeedPreciousMetalScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0,
                f_stInfoFeedPreciousMetalScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedPreciousMetalScripInfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, 0,
                f_stInfoFeedPreciousMetalScripInfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedPreciousMetalScripInfo.ScripDetail.SymbolDescription = new byte[51];
            Buffer.BlockCopy(
                f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.
                    m_btSymbolDescription, 0,
                f_stInfoFeedPreciousMetalScripInfo.ScripDetail.SymbolDescription, 0, 51);

            return 0;
        }
        /// <summary>
        /// Returns 0 when the file size is a whole number of records and -1 otherwise. With record
        /// size S, a size of 3S passes, 3S+1 fails and an empty file passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo)) == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Queues each list record for WritePreciousMetalScrip under the detail-level key built
        /// from the fixed 13 and 1, the FT code and the exchange symbol. When a key is already
        /// queued, the earlier record is kept and later ones with that key are ignored until the
        /// queue is emptied.
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objPreciousMetalScripMasterList)
        {
            
                CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo = null;
                int nNoOfNodes = f_objPreciousMetalScripMasterList.GetNoOfNodes();

                for (int nPos = 0; nPos < nNoOfNodes; nPos++)
                {
                    if (nPos == 0)
                    {
                        objCTickerPlantPreciousMetalScripInfo =
                            (CTickerPlantPreciousMetalScripInfo)f_objPreciousMetalScripMasterList.GetFirstNode();
                    }
                    else
                    {
                        objCTickerPlantPreciousMetalScripInfo =
                            (CTickerPlantPreciousMetalScripInfo)f_objPreciousMetalScripMasterList.GetNextNode();
                    }

                    if (objCTickerPlantPreciousMetalScripInfo != null)
                    {
                        string strKey = "";
                        string strChangeRecordsKey = "";
                       
                        if (CreateKey(13,
                              1,
                              objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode,
                              ref strKey) == -1)
                        {
                            CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", 11);
                            return -1;
                        }
                        if (CTickerPlantPreciousMetalDetail.CreateKey(13,
                            1,
                            objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode,
                            objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol,
                            ref strChangeRecordsKey) == -1)
                        {
                            CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", 11);
                            return -1;
                        }
                        // Contains on a Hashtable checks keys, the same as ContainsKey.
                        if( m_objUpdatedKeyHashTable.Contains ( strChangeRecordsKey ) == false )
                        {
                            m_objUpdatedKeyHashTable.Add(strChangeRecordsKey, objCTickerPlantPreciousMetalScripInfo);
                        }
                        
                    }

                }
            
            return 0;
        }

        /// <summary>
        /// Writes each queued record back into the master file in place through the shared stream,
        /// so records that did not change are not rewritten. The main-table key comes from the
        /// record's own header segment and instrument type, so only records whose header carries 13
        /// and 1 find their detail. On an exception or a missing key it logs and returns -1 without
        /// clearing the queue.
        /// </summary>
        public short WritePreciousMetalScrip()
        {
            try
            {
                string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters" + "\\" + "PreciousMetalScripMaster.dat";
                FileStream objFileStreamNew;
                CGetPreciousMetalScripFromFile objGetPreciousMetalScripFromFile = CGetPreciousMetalScripFromFile.GetObj_CGetPreciousMetalScripFromFile();
                objFileStreamNew = objGetPreciousMetalScripFromFile.l_ReadFilePreciousMetal;

                IDictionaryEnumerator objIDictionaryEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
                while (objIDictionaryEnumerator.MoveNext())
                {
                    // The queue key is reused as the change key that the detail resolves to a
                    // record number.
                    string strChangeRecordsKey = objIDictionaryEnumerator.Key.ToString();
                    CTickerPlantPreciousMetalScripInfo objCTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                    objCTickerPlantPreciousMetalScripInfo = (CTickerPlantPreciousMetalScripInfo)objIDictionaryEnumerator.Value;
                    string strKey = "";
                    if (CreateKey(objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                           objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                           objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode,
                                                          ref strKey) == -1)
                    {
                        CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", "  WritePreciousMetalScrip()", "CreateKey() Failed.", 10);
                    }
                    else if (m_objPreciousMetalScripInfoHashtable.ContainsKey(strKey) == true)
                    {
                            CTickerPlantPreciousMetalDetail objTickerPlantPreciousMetalDetail =
                                (CTickerPlantPreciousMetalDetail)m_objPreciousMetalScripInfoHashtable[strKey];
                            int nRecordno = 0;

                            // The detail supplies the current record number for the change key;
                            // when it reports -1, the entry is skipped without an error.
                            if (objTickerPlantPreciousMetalDetail.GetPreciousMetalScripDetail(strChangeRecordsKey, ref nRecordno) != -1)
                            {
                                // The detail's number takes priority over the one the queued
                                // record carries, since it decides which file slot is overwritten.
                                if (objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo != nRecordno)
                                {
                                    objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = nRecordno;
                                }
                                tagInfoFeedPreciousMetalScripInfo stInfoFeedPreciousMetalScripInfo;
                                stInfoFeedPreciousMetalScripInfo = new tagInfoFeedPreciousMetalScripInfo();
                                ConvertClassToStructInfo(objCTickerPlantPreciousMetalScripInfo, ref stInfoFeedPreciousMetalScripInfo);
                                // The byte count comes from the marshalled struct, matching the
                                // buffer size the read side uses, so written and read records
                                // share one layout.
                                int objsize = Marshal.SizeOf(stInfoFeedPreciousMetalScripInfo);

                                IntPtr intPtr;
                                byte[] arr = new byte[objsize];
                                intPtr = Marshal.AllocCoTaskMem(arr.Length);
                                Marshal.StructureToPtr(stInfoFeedPreciousMetalScripInfo, intPtr, true);
                                Marshal.Copy(intPtr, arr, 0, arr.Length);
                                Marshal.FreeCoTaskMem(intPtr);

                                // Record numbers are 1-based: record 1 is written at offset 0 and
                                // record 3 at twice the record size.
                                objFileStreamNew.Seek(((objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo - 1) * objsize), SeekOrigin.Begin);
                                objFileStreamNew.Write(arr, 0, objsize);

                            }
                        }
                    

                    else
                    {
                        // Returns at the first missing key, leaving the later queued entries
                        // unwritten and the queue uncleared.
                        CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", "  WritePreciousMetalScrip()", "Key does not exist in Hash", 10);
                        return -1;
                    }
                }
                // The queue is cleared only after every entry has been processed.
                m_objUpdatedKeyHashTable.Clear(); 
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs", "  WritePreciousMetalScrip()", objException.Message, 11);
                return -1;
            }
        }

        /// <summary>
        /// Clears the caller's list and refills it with the records of every stored detail, in
        /// Hashtable enumeration order.
        /// </summary>
        public short GetPreciousMetalScripInfo(CLINKLIST f_objLinkListPreciousMetalScripMaster)
        {
            IDictionaryEnumerator objIDictionaryEnumerator = m_objPreciousMetalScripInfoHashtable.GetEnumerator();
            CTickerPlantPreciousMetalDetail objCTickerPlantPreciousMetalDetail;
            f_objLinkListPreciousMetalScripMaster.DeleteAllNodes();
            while (objIDictionaryEnumerator.MoveNext())
            {
                objCTickerPlantPreciousMetalDetail = (CTickerPlantPreciousMetalDetail)objIDictionaryEnumerator.Value;
                objCTickerPlantPreciousMetalDetail.GetPreciousMetalDetailRecords(
                    f_objLinkListPreciousMetalScripMaster);
            }

           
            return 0;

        }
    }
}
