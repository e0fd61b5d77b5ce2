/*
 * Maintains in-memory indexes of forward FOREX contracts and writes changed contracts back to a
 * fixed-record file. The main table maps a "segment|instrument type|FT code" key to a
 * CINTL_FOREXFwdScripDetail. Beside it sit a map from exchange symbol to key and a set of symbol
 * descriptions. Loading walks a linked list of scrip records, numbers them and passes each to
 * UpdateIntlFOREXFwdScripInfo, which fills the main table first and the symbol map second while
 * the min and max last-update times are tracked. Lookups go from key or symbol to the detail
 * object. AddInChangeRecordsHash queues edits, which WriteIntlFOREXFwdScrip then marshals and
 * writes in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Schema;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXFwdScripInfo
    {
        /// <summary>
        /// Main table from CreateKey string to CINTL_FOREXFwdScripDetail. Every CreateKey call in
        /// this class passes the same segment and instrument type constants, so there is one entry
        /// per FT code.
        /// </summary>
        private Hashtable m_objIntlFOREXScripFwdInfoHashtable;
        /// <summary>
        /// Maps an exchange symbol, with trailing NULs removed, to its main-table key; the first FT
        /// code seen for a symbol is the one kept.
        /// </summary>
        private Hashtable m_objIntlFOREXFwdSymbolAndFTCodeHashTable;
        /// <summary>
        /// Set of symbols with trailing NULs removed, stored with the same string as both key and
        /// value.
        /// </summary>
        private Hashtable m_objIntlFOREXSymbolDescriptionInfoHashtable;
        /// <summary>
        /// Pending changes, keyed by CINTL_FOREXFwdScripDetail.CreateKey on FT code and exchange
        /// symbol, each holding the latest record for that key; emptied after a write pass that
        /// runs to the end.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable;
        /// <summary>
        /// Running record counter passed by reference into each detail update. A full extract
        /// resets it to 0 and increments it per accepted record; a change-only load sets it to -1.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Lowest last-update time seen. It stays at the default 0 until a load seeds it, and
        /// AddOrUpdateIntlFOREXFwdScrip can only lower it.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Highest last-update time seen. It is never reset, so it carries across loads and
        /// CleanUp.
        /// </summary>
        private int m_nMaxLastUpdatetime;

        public CINTL_FOREXFwdScripInfo()
        {
            m_objIntlFOREXScripFwdInfoHashtable = new Hashtable();
            m_objIntlFOREXFwdSymbolAndFTCodeHashTable = new Hashtable();
            m_objIntlFOREXSymbolDescriptionInfoHashtable = new Hashtable();
            m_objUpdatedKeyHashTable = new Hashtable();
        }

        /// <summary>
        /// Empties the three lookup tables but leaves the pending changes, the record counter and
        /// both times untouched.
        /// </summary>
        public void CleanUp()
        {
            m_objIntlFOREXFwdSymbolAndFTCodeHashTable.Clear();
            m_objIntlFOREXScripFwdInfoHashtable.Clear();
            m_objIntlFOREXSymbolDescriptionInfoHashtable.Clear();
        }

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// Returns the value seeded by the last load and lowered by any later update.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// Builds the main-table key by joining the three numbers with '|'; with illustrative
        /// values 2, 7 and 1001 the result is "2|7|1001". It always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                        ref string f_strIntlFOREXFwdScripKey)
        {
            f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Applies one record to the main table and then to the symbol map. If the first step
        /// fails, the second is skipped and the call logs and returns -1.
        /// </summary>
        public short UpdateIntlFOREXFwdScripInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == AddOrUpdateIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " UpdateIntlFOREXFwdScripInfo()", "AddOrUpdateIntlFOREXFwdScrip() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                return -1;
            }
            if (-1 == AddOrUpdateIntlFOREXFwdSymbolAndFTCode(f_objTickerPlantIntlFOREXScripInfo))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " UpdateIntlFOREXFwdScripInfo()", "AddOrUpdateIntlFOREXFwdSymbolAndFTCode() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 when the main table holds the key and 0 otherwise; the other two Is...Exist
        /// helpers follow the same 1/0 convention for their own tables.
        /// </summary>
        private short IsKeyExist(string f_strIntlFOREXFwdScripKey)
        {
            if (false == m_objIntlFOREXScripFwdInfoHashtable.ContainsKey(f_strIntlFOREXFwdScripKey))
            {
                return 0;
            }
            return 1;
        }

        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
            if (false == m_objIntlFOREXFwdSymbolAndFTCodeHashTable.ContainsKey(f_strSymbolKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Appends every stored symbol to the caller's list with trailing NUL characters trimmed.
        /// The list is not cleared first, and the order follows Hashtable enumeration, which has no
        /// set order.
        /// </summary>
        public short GetIntlFOREXFwdSymbolDescription(ref ArrayList f_strArrayListSymbolDescription)
        {
            IDictionaryEnumerator myEnumerator = m_objIntlFOREXSymbolDescriptionInfoHashtable.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                string l_strSymbolDescriptionKey = (string)myEnumerator.Value;
                f_strArrayListSymbolDescription.Add(l_strSymbolDescriptionKey.TrimEnd(new char[] { '\0' }));
            }
            return 0;
        }

        /// <summary>
        /// Adds the record's m_btSymbol to the description set when it is missing; repeats are
        /// ignored, so each symbol appears once.
        /// </summary>
        private short AddorUpdateInSymbolDescriptionTable(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // Add/Update in m_objsymbolDescriptionInfoHashTable
            string l_strSymbolKey = "";

            // CreateSymbolDescriptionKey(s) from Symbol of ExchangeSegmentMaster
            if (-1 == CreateSymbolDescriptionKey(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, ref l_strSymbolKey))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " AddorUpdateInSymbolDescriptionTable()", "CreateSymbolDescriptionKey() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                return -1;
            }

            //If not then add
            if (IsSymbolDescriptionKeyExist(l_strSymbolKey) == 0)
            {
                m_objIntlFOREXSymbolDescriptionInfoHashtable.Add(l_strSymbolKey, l_strSymbolKey);
            }
            return 0;
        }

        /// <summary>
        /// Turns the fixed-width symbol bytes into a string through
        /// CCommonFunctions.RemoveTrailingNullChar and always returns 0.
        /// </summary>
        public static short CreateSymbolDescriptionKey(byte[] f_btSymbol, ref string f_strSymbolKey)
        {
            f_strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        private short IsSymbolDescriptionKeyExist(string f_strSymbolKey)
        {
            if (false == m_objIntlFOREXSymbolDescriptionInfoHashtable.ContainsKey(f_strSymbolKey))
            {
                return 0;
            }
            return 1;
        }

        //KEY => ExchangeSymbol
        //VALUE => KEY => SegmentId + Instrument Type + FTCode
        public short AddOrUpdateIntlFOREXFwdSymbolAndFTCode(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // The value stored for a symbol is the main-table key, so a later lookup by symbol
            // reaches the detail object in two steps.
            string l_strIntlFOREXFwdScripKey = "";
            string l_strIntlFOREXFwdSymbolKey = "";
            if (-1 == CreateKey((int)Segment.INTL_FOREX,
                                (int)InstrumentType.FUTCUR,
                                f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
                                ref l_strIntlFOREXFwdScripKey))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " AddOrUpdateIntlFOREXFwdScrip()", "CreateKey() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                return -1;
            }
            
            string l_strSymbol = "";
            if (null != f_objTickerPlantIntlFOREXScripInfo)
            {
                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);

                // Only the first record for an exchange symbol is stored; a later record with the
                // same symbol but another FT code leaves the existing key in place.
                if (1 != IsSymbolKeyExist(l_strSymbol))
                {
                    m_objIntlFOREXFwdSymbolAndFTCodeHashTable.Add(l_strSymbol, l_strIntlFOREXFwdScripKey);
                }
            }           

            return 0;
        }

        /// <summary>
        /// Updates the description set and the min and max times before touching the main table. It
        /// then either updates the existing detail for the FT code or creates, fills and adds a new
        /// one.
        /// </summary>
        public short AddOrUpdateIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
        {
            string l_strKey = "";
            ////Add/Update in m_objSymbolDescriptionHashTable
            AddorUpdateInSymbolDescriptionTable(f_objTickerPlantintlFOREXScripInfo);

            // Example: with max 900, a record time of 1200 raises max to 1200; a time of 800 would
            // instead lower min, if min were above 800.
            if (f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            }

            if (-1 == CreateKey((int)Segment.INTL_FOREX,
                                (int)InstrumentType.FUTCUR,
                                f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
                                ref l_strKey))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " AddOrUpdateIntlFOREXFwdScrip()", "CreateKey() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                return -1;
            }

            CINTL_FOREXFwdScripDetail l_objINTL_FOREXFwdScripDetail;

            // For an existing FT code the stored detail absorbs the record. For a new FT code a
            // fresh detail is filled before it is added, so the table never gains an unfilled
            // detail here.
            if (1 == IsKeyExist(l_strKey))
            {
                l_objINTL_FOREXFwdScripDetail = (CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[l_strKey];
                if (l_objINTL_FOREXFwdScripDetail != null)
                {
                    // m_nRecordNo is passed by reference, so the detail object reads the shared
                    // counter and can change it.
                    l_objINTL_FOREXFwdScripDetail.UpdateIntlFOREXFwdScripDetail(f_objTickerPlantintlFOREXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                l_objINTL_FOREXFwdScripDetail = new CINTL_FOREXFwdScripDetail();
                if (l_objINTL_FOREXFwdScripDetail != null)
                {
                    l_objINTL_FOREXFwdScripDetail.UpdateIntlFOREXFwdScripDetail(f_objTickerPlantintlFOREXScripInfo, ref m_nRecordNo);
                    m_objIntlFOREXScripFwdInfoHashtable.Add(l_strKey, l_objINTL_FOREXFwdScripDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Thin wrapper over GetIntlFOREXAllInfoLinkList; the caller's list is filled in place.
        /// </summary>
        public short GetIntlFOREXFwdScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            if (-1 == GetIntlFOREXAllInfoLinkList(f_objTickerPlantPortFolioInfo, f_objLINKLIST))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects the records of every detail whose m_btSymbol starts with the portfolio's code
        /// symbol and appends them to the caller's list without clearing it.
        /// </summary>
        public short GetIntlFOREXAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListInfo)
        {
            CINTL_FOREXFwdScripDetail l_objIntlFOREXScripFTCode;

            IDictionaryEnumerator myEnumerator = m_objIntlFOREXScripFwdInfoHashtable.GetEnumerator();
            // Prefix used for matching: with code "EUR", a symbol "EURUSD" is added and "GBPUSD"
            // is not.
            string l_strNSEFAOPortFolioInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            CLINKLIST l_objLinkList = new CLINKLIST();
            CLINKLIST l_objLinkListIntlFOREXFwdScrip = new CLINKLIST();

            while (myEnumerator.MoveNext())
            {
                l_objIntlFOREXScripFTCode = (CINTL_FOREXFwdScripDetail)myEnumerator.Value;
                // A new list per detail keeps each detail's records apart before they are
                // filtered.
                l_objLinkList = new CLINKLIST();
                l_objIntlFOREXScripFTCode.GetIntlFOREXFwdDetailRecords(l_objLinkList);
                for (int i = 0; i < l_objLinkList.GetNoOfNodes(); i++)
                {
                    CTickerPlantIntlFOREXScripInfo l_objIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                    l_objIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)l_objLinkList.GetNode(i);
                    if (null != l_objIntlFOREXScripInfo)
                    {
                        l_objLinkListIntlFOREXFwdScrip.AddNode(l_objIntlFOREXScripInfo);
                    }
                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (l_strSymbol.StartsWith(l_strNSEFAOPortFolioInfo))
                    {
                        f_objLinkListInfo.AddNode(l_objIntlFOREXScripInfo);
                    }
                }              
            }
            return 0;
        }

        /// <summary>
        /// Looks up the detail for the FT code and lets it fill the caller's object for that FT
        /// code and exchange symbol. Returns -1 when the FT code is not in the main table (the
        /// Hashtable indexer yields null for a missing key) or when the detail lookup fails.
        /// </summary>
        public short GetIntlFOREXFwdScripInfo(int f_nFTCode,
                                              byte[] f_btExchangeSymbol,
                                              CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            CINTL_FOREXFwdScripDetail l_objINTL_FOREXFwdScripDetail;
            string l_strKey = "";

            if (-1 == CreateKey((int)Segment.INTL_FOREX,
                                (int)InstrumentType.FUTCUR,
                                f_nFTCode,
                                ref l_strKey))
            {
                return -1;
            }

            l_objINTL_FOREXFwdScripDetail = (CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[l_strKey];
            if (null != l_objINTL_FOREXFwdScripDetail)
            {
                if (-1 == l_objINTL_FOREXFwdScripDetail.GetIntlFOREXFwdDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Appends every exchange symbol held in the symbol map; the list is not cleared first.
        /// </summary>
        public short GetIntlFOREXFwdSymbol(ref ArrayList f_strArrayListSymbol)
        {
            f_strArrayListSymbol.AddRange(m_objIntlFOREXFwdSymbolAndFTCodeHashTable.Keys);
            return 0;
        }

        /// <summary>
        /// Resolves an exchange symbol to its detail in two steps, symbol map to main-table key and
        /// then key to detail; any missing step returns -1.
        /// </summary>
        public short GetIntlFOREXFwdScripforQuickWatch(string f_strExchangeSymbol,
                                                    byte[] f_btExchangeSymbol,
                                                    CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (m_objIntlFOREXFwdSymbolAndFTCodeHashTable.ContainsKey(f_strExchangeSymbol))
            {
                string l_strKey = (string)m_objIntlFOREXFwdSymbolAndFTCodeHashTable[f_strExchangeSymbol];
                if (m_objIntlFOREXScripFwdInfoHashtable.ContainsKey(l_strKey))
                {
                    CINTL_FOREXFwdScripDetail l_objIntlFOREXScripDetail = (CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[l_strKey];
                    // The FT code is recovered from the key's third field, so "2|7|1001" splits to
                    // give 1001.
                    string[] l_strArrKeyElements = (l_strKey.Split(new char[] { '|' }));
                    int l_nNSEFAOFOCode = Convert.ToInt32(l_strArrKeyElements[2]);
                    if (-1 == l_objIntlFOREXScripDetail.GetIntlFOREXFwdDetail(l_nNSEFAOFOCode, 
                                                                f_btExchangeSymbol, 
                                                                f_objTickerPlantIntlFOREXScripInfo))
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Loads a linked list of scrip records, skipping nulls and records whose real-time process
        /// flag is 0. It stops with -1 at the first record that fails to apply, and records applied
        /// before that stay in the tables.
        /// </summary>
        public short LoadIntlFOREXScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, TransferType f_enumTransferType)
        {
            bool l_bMinTimeSet = false;
            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = null;
            int l_nForwardNodeCount = f_objIntlFOREXfwdScripMasterList.GetNoOfNodes();

            // Only a full extract restarts the counter here.
            if (f_enumTransferType == TransferType.EXTRACT_ALL_RECORDS)
            {
                m_nRecordNo = 0;
            }

            for (int l_countForScripMaster = 0; l_countForScripMaster < l_nForwardNodeCount; l_countForScripMaster++)
            {
                // The list is walked with its own cursor, GetFirstNode for index 0 and GetNextNode
                // after that, so this loop moves the cursor of the list it is given.
                if (l_countForScripMaster == 0)
                {
                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetNextNode();
                }

                if (null != l_objTickerPlantIntlFOREXScripInfo && l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag != 0)
                {
                    if (!l_bMinTimeSet)
                    {
                        // The minimum is seeded from the first node that passes the filter.
                        m_nMinTime = l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                        l_bMinTimeSet = true;
                    }

                    if (f_enumTransferType == TransferType.EXTRACT_ALL_RECORDS) //For Load all records
                    {
                        // The record number follows list position, not the count of accepted
                        // records. In a list of three whose second record is skipped, the others
                        // get 1 and 3 while m_nRecordNo ends at 2.
                        l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = (l_countForScripMaster + 1);
                        m_nRecordNo++;
                    }
                    else if(f_enumTransferType == TransferType.ONLY_CHANGE_RECORDS)
                    {
                        // Change-only records carry record number 0, and the counter is set to -1
                        // before the record is applied.
                        l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    if (-1 == UpdateIntlFOREXFwdScripInfo(l_objTickerPlantIntlFOREXScripInfo))
                    {
                        CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", "LoadIntlFOREXScripMasterFileInfo()", "UpdateIntlFOREXSpotScripInfo() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same walk and numbering as the load, but with no flag filter and no table
        /// updates. It only sets record numbers on the given records and adjusts the min and max
        /// times.
        /// </summary>
        public short ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = null;
            int l_nForwardNodeCount = f_objIntlFOREXfwdScripMasterList.GetNoOfNodes();

            if (f_enumTransferType == TransferType.EXTRACT_ALL_RECORDS)
            {
                m_nRecordNo = 0;
            }

            for (int l_countForScripMaster = 0; l_countForScripMaster < l_nForwardNodeCount; l_countForScripMaster++)
            {
                if (l_countForScripMaster == 0)
                {
                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXfwdScripMasterList.GetNextNode();
                }

                if (null != l_objTickerPlantIntlFOREXScripInfo)
                {
                    // The min is seeded only from the node at index 0. If that node is null, the
                    // min keeps its previous value and later nodes can only lower it.
                    if (l_countForScripMaster == 0)
                    {
                        m_nMinTime = l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.EXTRACT_ALL_RECORDS) //For Load all records
                    {
                        l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = (l_countForScripMaster + 1);
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.ONLY_CHANGE_RECORDS)
                    {
                        l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // Set Max last update time field
                    if (l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                    }
                    // Set Minimum last update time field
                    if ((l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime < m_nMinTime))
                    {
                        m_nMinTime = l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies header and scrip fields into the interop struct, allocating fixed byte arrays of
        /// 12, 21, 21 and 65 bytes. Each source array must hold at least that many bytes, or
        /// Buffer.BlockCopy throws an ArgumentException, which the catch in WriteIntlFOREXFwdScrip
        /// turns into -1.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo,
                                               ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
        {
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
            
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);

            return 0;
        }

        /// <summary>
        /// Deduplicates on FT code plus exchange symbol; for a repeated key the latest record
        /// replaces the one kept earlier until the next write.
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objIntlFOREXFwdScripMasterList)
        {
            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = null;
            int l_nSSFNodeCount = f_objIntlFOREXFwdScripMasterList.GetNoOfNodes();
            // Null nodes are skipped. A key-building failure returns -1, with the earlier records
            // of this list already queued.
            for (int l_countForScripMaster = 0; l_countForScripMaster < l_nSSFNodeCount; l_countForScripMaster++)
            {
                if (l_countForScripMaster == 0)
                {
                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXFwdScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXFwdScripMasterList.GetNextNode();
                }

                //Add in UpdatedKeysHash
                if (null != l_objTickerPlantIntlFOREXScripInfo)
                {
                    //Create key from FT Code and Exchange Symbol to Count if this is same if we have duplicate FT Code
                    string l_strKey = "";
                    // This CreateKey belongs to CINTL_FOREXFwdScripDetail and also takes the
                    // exchange symbol, unlike the three-number key used for the main table.
                    if (-1 == CINTL_FOREXFwdScripDetail.CreateKey((int)Segment.INTL_FOREX,
                                                                  (int)InstrumentType.FUTCUR,
                                                                  l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
                                                                  l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol,
                                                                  ref l_strKey))
                    {
                        CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", "  AddInChangeRecordsHash()", "CreateKey() Failed.", (short)CErrorLog.ERRORLOGTYPE.TRADE_LOG);
                        return -1;
                    }
                    if (false == m_objUpdatedKeyHashTable.Contains(l_strKey))
                    {
                        if (null != l_objTickerPlantIntlFOREXScripInfo)
                        {
                            m_objUpdatedKeyHashTable.Add(l_strKey, l_objTickerPlantIntlFOREXScripInfo);
                        }
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[l_strKey] = l_objTickerPlantIntlFOREXScripInfo;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes every pending change into its slot in the forward scrip file, then closes the
        /// stream and empties the pending table. Each change reaches its detail through the
        /// three-number key, and the detail supplies the record position for the pending key.
        /// </summary>
        public short WriteIntlFOREXFwdScrip()
        {
            try
            {
                // The stream comes from the shared CGetINTL_FOREXFwdScripFromFile instance and is
                // closed only at the end of a full pass.
                FileStream l_ReadFileNSEFAO = CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd;
                IDictionaryEnumerator myEnumeratorForUpdatedKeysHashTable = m_objUpdatedKeyHashTable.GetEnumerator();
                while (myEnumeratorForUpdatedKeysHashTable.MoveNext())
                {
                    string l_strKey = myEnumeratorForUpdatedKeysHashTable.Key.ToString();
                    CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();

                    l_objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)myEnumeratorForUpdatedKeysHashTable.Value;

                    string l_strIntlFOREXFwdScripKey = "";
                    if (-1 == CreateKey((int)Segment.INTL_FOREX,
                                        (int)InstrumentType.FUTCUR,
                                        l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
                                        ref l_strIntlFOREXFwdScripKey))
                    {
                        CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", "  WriteNSEFAOScrip()", "CreateKey() Failed.", (short)CErrorLog.ERRORLOGTYPE.TERMINAL_LOG);
                        continue;
                    }
                    if (m_objIntlFOREXScripFwdInfoHashtable.ContainsKey(l_strIntlFOREXFwdScripKey))
                    {
                        CINTL_FOREXFwdScripDetail l_objIntlFOREXScripDetail = (CINTL_FOREXFwdScripDetail)m_objIntlFOREXScripFwdInfoHashtable[l_strIntlFOREXFwdScripKey];

                        //Write updated scrip to file
                        int nPositionInFile = 0;

                        // A change whose detail reports no position is skipped here and then
                        // dropped by the Clear after the loop.
                        if (-1 == l_objIntlFOREXScripDetail.GetIntlFOREXFwdDetail(l_strKey, ref nPositionInFile))
                        {
                            continue;
                        }
                        // The stored position replaces whatever record number the change carried,
                        // so change-only records, numbered 0, land on their existing slot.
                        if (l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo != nPositionInFile)
                        {
                            l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = nPositionInFile;
                        }

                        tagInfoFeedIntlFOREXScripInfo infoFeedIntlFOREXScripinfo = new tagInfoFeedIntlFOREXScripInfo();

                        ConvertClassToStructInfo(l_objTickerPlantIntlFOREXScripInfo, ref infoFeedIntlFOREXScripinfo);

                        // Marshal.SizeOf gives the struct's unmanaged size, which is also the
                        // record length in the file. The struct is copied to unmanaged memory and
                        // then into the byte buffer, and the memory is freed before writing.
                        int l_nLength = System.Runtime.InteropServices.Marshal.SizeOf(infoFeedIntlFOREXScripinfo);
                        IntPtr ptrStructure;
                        byte[] l_buff = new byte[l_nLength];
                        ptrStructure = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_buff.Length);
                        System.Runtime.InteropServices.Marshal.StructureToPtr(infoFeedIntlFOREXScripinfo, ptrStructure, true);

                        System.Runtime.InteropServices.Marshal.Copy(ptrStructure, l_buff, 0, l_buff.Length);
                        System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrStructure);

                        // Record numbers start at 1: record 3 with a length of 200 bytes is
                        // written at offset (3 - 1) * 200 = 400, overwriting that record in place.
                        l_ReadFileNSEFAO.Seek((long)((l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo - 1) * l_nLength), SeekOrigin.Begin);
                        l_ReadFileNSEFAO.Write(l_buff, 0, l_nLength);
                    }
                    else
                    {
                        CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", "  WriteNSEFAOScrip()", "Key does not exist in Hash", (short)CErrorLog.ERRORLOGTYPE.TERMINAL_LOG);
                        // The change with no matching contract is dropped; returning here leaves
                        // the stream open and the remaining changes kept for the next attempt.
                        m_objUpdatedKeyHashTable.Remove(l_strKey);
                        return -1;
                    }
                }
                // Reached only when every pending change was written or skipped. An exception
                // before this point leaves the stream open and all pending changes still queued.
                l_ReadFileNSEFAO.Close();
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", "  WriteNSEFAOScrip()", ex.Message, (short)CErrorLog.ERRORLOGTYPE.TERMINAL_LOG);
                return -1;
            }
        }

        /// <summary>
        /// Clears the caller's list, then appends the records of every detail in Hashtable
        /// enumeration order.
        /// </summary>
        public short GetIntlFOREXFwdScripInfo(CLINKLIST f_objLinkListIntlFOREXFwdScripMaster)
        {
            CINTL_FOREXFwdScripDetail l_objIntlFOREXScripFTCode;
            IDictionaryEnumerator myEnumerator = m_objIntlFOREXScripFwdInfoHashtable.GetEnumerator();
            f_objLinkListIntlFOREXFwdScripMaster.DeleteAllNodes();
            while (myEnumerator.MoveNext())
            {
                l_objIntlFOREXScripFTCode = (CINTL_FOREXFwdScripDetail)myEnumerator.Value;
                l_objIntlFOREXScripFTCode.GetIntlFOREXFwdDetailRecords(f_objLinkListIntlFOREXFwdScripMaster);
            }
            return 0;
        }

    }
}
