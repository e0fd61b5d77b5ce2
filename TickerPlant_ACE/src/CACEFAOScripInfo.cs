/*
 * Keeps an in-memory master of ACE FAO scrip records and answers lookups, filtered lists and
 * expiry queries over it. Records enter through LoadACEFAOScripMasterFileInfo or
 * UpdateACEFAOScripInfo, which both go through AddOrUpdateACEFAOScrip. That method files each
 * record under a key made of segment, instrument indicator and FT code, and each key holds a
 * CACEFAOScripDetail that can hold several records. Changed records are queued with
 * AddInChangeRecordsHash, and WriteACEFAOScrip then writes them in place in the shared master file
 * stream at their record numbers. WriteOptimumACEFAOScrip rewrites the whole file through a
 * temporary copy, and the lowest and highest last-update times seen are kept for callers.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.IO;
using System.Collections;

namespace TickerPlant_ACE
{
   /// <summary>
   /// Every read method walks the FT-code table and expands each CACEFAOScripDetail into its
   /// records with GetACEDetailRecords, so lookups other than by FT code cost a full scan. Most
   /// methods return 0 on success and -1 on failure, and several also return 0 when nothing
   /// matched.
   /// </summary>
   public class CACEFAOScripInfo
   {

        /// <summary>
        /// Running record counter passed by ref to CACEFAOScripDetail.UpdateACEFAOScripDetail. A
        /// TransferData load resets it to 0 and counts one per record, while MergingOfData sets it
        /// to -1 before each update. Cleanup does not reset it.
        /// </summary>
        int m_nRecordNo;
        /// <summary>
        /// Lowest LastUpdateTime seen. Each load or time-only pass re-seeds it from its first
        /// record and then lowers it, so it covers the latest batch plus any later single updates.
        /// Cleanup leaves it as it is.
        /// </summary>
        int m_nMinTime;
        /// <summary>
        /// Highest LastUpdateTime seen. It is only ever raised, never re-seeded or cleared here, so
        /// it keeps the maximum across every load, merge and update since the object was created.
        /// </summary>
        int m_nMaxLastUpdatetime;
        /// <summary>
        /// Main store, keyed by the "segment|instrument|FTCode" string from CreateKey, with a
        /// CACEFAOScripDetail as each value. Records sharing an FT code share one entry.
        /// </summary>
        Hashtable m_objACEFAOScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Pending changes for WriteACEFAOScrip, keyed by CACEFAOScripDetail.CreateKey, which also
        /// takes symbol and unique identifier, with the CTickerPlantACEScripInfo to write as the
        /// value. It is emptied by a fully successful WriteACEFAOScrip or by Cleanup.
        /// </summary>
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Empties both tables but leaves the record counter and the two time bounds as they are.
        /// It always returns 0.
        /// </summary>
        public short Cleanup()
        {
            m_objACEFAOScripInfoHashtable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return 0;       //success
        }
        /// <summary>
        /// Returns the time bound held in the field; nothing is recomputed from the stored records.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }
        /// <summary>
        /// Widens the time bounds, then merges the record into the entry for its FT code and
        /// creates that entry when it is missing. The detail receives m_nRecordNo by ref, so the
        /// counter state set by the loader decides how the record is numbered.
        /// </summary>
        private short AddOrUpdateACEFAOScrip(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            string strACEFAOScripInfoKey = "";

            // Example: with a maximum of 900, a record stamped 950 raises it to 950, and one
            // stamped 800 leaves it unchanged.
            if (f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }
            // If m_nMinTime was never seeded it starts at 0, and then only negative times could
            // lower it. The loaders seed it from their first record first.
            if (f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;

            }
            // Only the FT code varies in this key. Segment and instrument indicator are always FAO
            // and Others here, so two records with the same FT code land in the same entry.
            if (-1 == CreateKey((int)Segment.FAO, (int)InstrumentIndicator.Others, f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode, ref strACEFAOScripInfoKey))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", " AddOrUpdateACEFAOScrip()", "CreateKey() Failed.", (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
            // An existing entry is updated in place, so the table never holds two entries for the
            // same key.
            if (1 == IsKeyExist(strACEFAOScripInfoKey))
            {
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)m_objACEFAOScripInfoHashtable[strACEFAOScripInfoKey];
                if (objACEFAOScripDetails != null)
                {
                    objACEFAOScripDetails.UpdateACEFAOScripDetail(f_objTickerPlantACEScripInfo, ref m_nRecordNo);
                }                
            }
            else
            {
                // A new entry is filled before it is added, so a reader never sees an empty detail
                // under this key.
                CACEFAOScripDetail objACEFAOScripDetails = new CACEFAOScripDetail();
                if (objACEFAOScripDetails != null)
                {
                    objACEFAOScripDetails.UpdateACEFAOScripDetail(f_objTickerPlantACEScripInfo, ref m_nRecordNo);                    
                    m_objACEFAOScripInfoHashtable.Add(strACEFAOScripInfoKey, objACEFAOScripDetails);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three numbers with '|' as decimal text. For example, segment 3, instrument 1
        /// and FT code 250 give "3|1|250". The same inputs always give the same string, which is
        /// what lets the add, lookup and write paths meet on one entry.
        /// </summary>
        static public short CreateKey(int f_nSegmentId,int f_nInstrumentType, int f_nFTCode, ref string f_strACEFAOScripKey)
        {
            f_strACEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode;
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise. Callers compare against 1 rather than
        /// treating the result as a bool.
        /// </summary>
        private short IsKeyExist(String f_strACEFAOScripKey)
        {
            if (false == m_objACEFAOScripInfoHashtable.ContainsKey(f_strACEFAOScripKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Public entry point for a single record. It passes the -1 from AddOrUpdateACEFAOScrip
        /// through and adds its own log line.
        /// </summary>
        public short UpdateACEFAOScripInfo(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            if (-1 == AddOrUpdateACEFAOScrip(f_objTickerPlantACEScripInfo))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", " UpdateACEFAOScripInfo()", "AddOrUpdateACEFAOScrip() Failed.", (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Finds a record by trimmed symbol and exact expiry date and stores it in the ref
        /// argument. If nothing matches, the argument is left as passed in and the method still
        /// returns 0. It returns -1 only when GetACEDetailRecords fails for an entry.
        /// </summary>
        public short GetACEFAOScripInfo(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            // A single list is created once and handed to GetACEDetailRecords for each entry.
            // Nothing here empties it between entries.
            CLINKLIST objACEFAOScripInfoList = new CLINKLIST();            
            CACEFAOScripDetail objACEFAOScripInfoListTemp = new CACEFAOScripDetail();
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            while (en.MoveNext())
            {                    
                objACEFAOScripInfoListTemp = (CACEFAOScripDetail)en.Value;
                if (-1 == objACEFAOScripInfoListTemp.GetACEDetailRecords(objACEFAOScripInfoList))
                {
                    return -1;
                }
                // The trailing null bytes of the fixed-width symbol are removed before the
                // compare, so "GOLD" matches a symbol stored as "GOLD" padded with nulls.
                for (int iCount = 0; iCount < objACEFAOScripInfoList.GetNoOfNodes(); iCount++)
                {
                    CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objACEFAOScripInfoList.GetNode(iCount);
                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                    int nExpiryDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate;
                    if (strSymbol.Equals(f_strSymbol) && nExpiryDate == f_nExpiryDate)
                    {
                        f_objTickerPlantACEScripInfo = objTickerPlantACEScripInfoTemp;
                        // This break leaves only the inner loop. The scan goes on through later
                        // entries, so a later match replaces an earlier one.
                        break;
                    }
                }                
            }
            return 0;
        }

        /// <summary>
        /// Direct lookup by FT code, which builds the same key as AddOrUpdateACEFAOScrip. Symbol
        /// and unique identifier are passed to the detail, which fills the caller's object. It
        /// returns -1 when no entry has this FT code or when the detail reports failure.
        /// </summary>
        public short GetACEFAOScripInfo(int f_nFTCode, byte[] f_btSymbol, byte[] f_btUniqueIdentifier, CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            string strKey = "";
            CACEFAOScripDetail objACEFAOScripDetails = new CACEFAOScripDetail();

            if (-1 == CreateKey((int)Segment.FAO, (int)InstrumentIndicator.Others, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", " GetACEFAOScripInfo()", "CreateKey() Failed.", (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
            if (1 == IsKeyExist(strKey))
            {
                objACEFAOScripDetails = (CACEFAOScripDetail)m_objACEFAOScripInfoHashtable[strKey];
                if (objACEFAOScripDetails != null)
                {
                    if (-1 == objACEFAOScripDetails.GetACEFAOScripDetail(f_nFTCode,f_btSymbol,f_btUniqueIdentifier,f_objTickerPlantACEScripInfo))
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
        /// Returns only the filtered records for a "category|prefix" key. The unfiltered list that
        /// GetACEAllInfoLinkList also builds goes into a local list that is then dropped.
        /// </summary>
        public short GetACEFAOScripInfo(string f_strSymbolInfoKey, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            CLINKLIST objLinkList = new CLINKLIST();
            CLINKLIST objFilteredLinkList = new CLINKLIST();

            if (-1 == GetACEAllInfoLinkList(f_strSymbolInfoKey, ref objLinkList, f_objTickerPlantPortFolioInfo, objFilteredLinkList))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEAllInfoLinkList() Failed.", (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
            // The ref argument is replaced by the filtered list, so any list the caller passed in
            // is not filled.
            f_objLinkListACEFAOScripMaster = objFilteredLinkList;
            return 0;
        }
        /// <summary>
        /// The caller's list first receives every record from GetACEFAOLinkList. The ref is then
        /// pointed at the list filtered by the portfolio expiry date, so the caller ends up holding
        /// only the filtered records.
        /// </summary>
        public short GetACEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListACEFAOScripMaster, bool f_bExactStatus)
        {
            CLINKLIST objFilteredLinkList = new CLINKLIST();
            CLINKLIST objLinkList = new CLINKLIST();
            if (-1 == GetACEFAOLinkList(ref f_objLinkListACEFAOScripMaster, f_objTickerPlantPortFolioInfo, objLinkList, f_bExactStatus))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEAllInfoLinkList() Failed.", (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
            f_objLinkListACEFAOScripMaster = objLinkList;
            return 0;
        }
        /// <summary>
        /// Flattens every entry into two outputs. Every non-null record goes to the master list,
        /// and records whose expiry equals the portfolio's m_nExpiryDate go to the filtered list. A
        /// portfolio expiry of 0 matches every expiry. Both lists are appended to and never cleared
        /// here.
        /// </summary>
        public short GetACEFAOLinkList(ref CLINKLIST f_objLinkListACEFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList, bool f_bExactStatus)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        f_objLinkListACEFAOScripMaster.AddNode(objTickerPlantACEScripInfoTemp);
                    }
                    int nExpDt = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
                    int nExpiryDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate;
                    // Example: with a portfolio expiry of 0, every record passes. With 20240628,
                    // only records whose expiry equals exactly that value pass.
                    if (nExpDt == 0 || nExpDt == nExpiryDate)
                    {
                        f_objFilteredLinkList.AddNode(objTickerPlantACEScripInfoTemp);
                    }
                }
                // The per-entry list is emptied after its records have been copied into the output
                // lists. A new one is created on the next pass.
                objLinkList.DeleteAllNodes();
            }
            return 0;
        }

        /// <summary>
        /// The filter key is split on '|'. The first part is the category and the optional second
        /// part is a symbol prefix. A record goes to the filtered list only when its expiry fits
        /// the portfolio expiry (0 meaning any), its security type fits the category, and its
        /// symbol starts with the prefix when one is given. Every non-null record is also appended
        /// to the master list.
        /// </summary>
        public short GetACEAllInfoLinkList(string f_strSymbolInfoKey, ref CLINKLIST f_objLinkListACEFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
           
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            int nSecurityType=0;

            string strInstrumentType ="";
            string strTempSymbol = f_strSymbolInfoKey;
            // Example: "F&O|GOLD" splits into ["F&O", "GOLD"], which gives FUT records whose
            // symbol starts with "GOLD". "Spot" alone splits into ["Spot"], which leaves the
            // prefix empty and keeps every SPOT record.
            string[] arrTemp = strTempSymbol.Split('|');
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        f_objLinkListACEFAOScripMaster.AddNode(objTickerPlantACEScripInfoTemp);
                    }
                    
                    
                    nSecurityType = Convert.ToInt32(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nSecurityType);
                    int iExpDt = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
                    // The prefix depends only on the key, so setting it inside the loop gives the
                    // same value on every pass.
                    if (arrTemp.Length > 1)
                        strInstrumentType = arrTemp[1];

                    string iLocalSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                    int iExpiryDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate;

                    bool bInstruType = false;
                    string strTempInstru = arrTemp[0];
                    // Only the exact texts "F&O", "Spot" and "Spread" map to FUT, SPOT and SPREAD.
                    // Any other first part matches no record, so the filtered list stays empty.
                    if ((strTempInstru == "F&O" && nSecurityType == (int)TickerPlant_Common.SecurityType.FUT) || (strTempInstru == "Spot" && nSecurityType == (int)TickerPlant_Common.SecurityType.SPOT) || (strTempInstru == "Spread" && nSecurityType == (int)TickerPlant_Common.SecurityType.SPREAD))
                        bInstruType = true;
                    if (iExpDt == 0 || iExpDt == iExpiryDate)
                    {
                        if (bInstruType)
                        {
                            // An empty prefix disables the symbol test. Otherwise StartsWith is
                            // case-sensitive, so "gold" does not match "GOLD".
                            if (strInstrumentType != "")
                            {
                                if (iLocalSymbol.StartsWith(strInstrumentType))
                                {
                                    f_objFilteredLinkList.AddNode(objTickerPlantACEScripInfoTemp);
                                }
                            }
                            else
                                f_objFilteredLinkList.AddNode(objTickerPlantACEScripInfoTemp);
                        }
                    }
                }
                objLinkList.DeleteAllNodes();
            }
            return 0;

        }

        /// <summary>
        /// Appends to the caller's list each distinct trimmed symbol whose security type fits the
        /// category text, using the same mapping as GetACEAllInfoLinkList. The list is not cleared
        /// first, and symbols already in it are not added again.
        /// </summary>
        public short GetACEFAOSymbol(string f_sInstrumentType, ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            ArrayList strArrayListSymbol = new ArrayList();
            CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
            int nSecurityType =0;
            while (en.MoveNext())
            {
                
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    nSecurityType = Convert.ToInt32(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nSecurityType);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        bool bInDialog = false;
                        bool bInstruType = false;
                        // Duplicates are checked by a linear scan of the caller's list, which also
                        // covers entries added earlier in this same call. This makes the cost grow
                        // with symbols times records.
                        foreach (string str in f_strArrayListSymbol)
                        {
                            if (str == CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol))
                            {
                                bInDialog = true;
                                break;
                            }
                        }
                        // Any category text other than the three mapped ones leaves bInstruType
                        // false, so nothing is added.
                        if ((f_sInstrumentType == "F&O" && nSecurityType == (int)TickerPlant_Common.SecurityType.FUT) || (f_sInstrumentType == "Spot" && nSecurityType == (int)TickerPlant_Common.SecurityType.SPOT) || (f_sInstrumentType == "Spread" && nSecurityType == (int)TickerPlant_Common.SecurityType.SPREAD))
                            bInstruType = true;

                        if (bInDialog == false)
                        {
                            if (bInstruType)
                            {
                                f_strArrayListSymbol.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol));
                            }
                        }


                    }
                }
              
            }
            return 0;
        }

        /// <summary>
        /// Groups every record by trimmed symbol into a SortedList keyed by expiry date, which
        /// gives each symbol its contracts in ascending expiry order. The caller's list is emptied
        /// and then receives one node per symbol, and each node is that SortedList rather than a
        /// single record.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            SortedList<int, CTickerPlantACEScripInfo> objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
            Hashtable objSymbolHash = new Hashtable();
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            ArrayList strArrayListSymbol = new ArrayList();
            CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
            string strSymbol = "";
            while (en.MoveNext())
            {
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);                
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                            strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                            // Example: GOLD records with expiries 20 and 10 arrive in that order
                            // and end up as one SortedList iterated as 10, then 20.
                            if (objSymbolHash.Contains(strSymbol))
                            {
                                objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
                                objSortedList = (SortedList<int, CTickerPlantACEScripInfo>)objSymbolHash[strSymbol];
                                // A later record for the same symbol with this expiry date
                                // replaces the earlier one.
                                objSortedList[objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate] = objTickerPlantACEScripInfoTemp;
                                objSymbolHash[strSymbol] = objSortedList;

                            }
                            else
                            {
                                // The first record of a symbol starts its list with Add. A
                                // duplicate expiry can only arise on the replace path above, which
                                // uses the indexer, so this call does not meet an existing key.
                                objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
                                objSortedList.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate, objTickerPlantACEScripInfoTemp);
                                objSymbolHash[strSymbol] = objSortedList;
                            }
                            

                    }
                }

            }

            // Clearing first means the output holds only this call's groups.
            f_objLinkListACEFAOScripMaster.DeleteAllNodes();
            IDictionaryEnumerator enHash;
            enHash = objSymbolHash.GetEnumerator();
            // Symbol groups come out in Hashtable enumeration order, which is not sorted by
            // symbol. Only the expiries within each group are ordered.
            while (enHash.MoveNext())
            {
                f_objLinkListACEFAOScripMaster.AddNode(enHash.Value); 
            }

            return 0;

        }
        /// <summary>
        /// Builds the same per-symbol expiry-sorted groups as GetContractTypeRecords, but only for
        /// symbols that pass the filter. Unlike that method, it appends to the caller's list
        /// without clearing it first.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            SortedList<int, CTickerPlantACEScripInfo> objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();            
            Hashtable objSymbolHash = new Hashtable();            
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            ArrayList strArrayListSymbol = new ArrayList();
            CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
            string strSymbol = "";
            while (en.MoveNext())
            {
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                        // Exact mode needs the trimmed symbol to equal the argument. Otherwise a
                        // prefix match is used, and an empty argument matches every symbol.
                        if (f_bExactmatch)
                        {
                            if (strSymbol.Equals(f_strSymbol))
                            {
                                if (objSymbolHash.Contains(strSymbol))
                                {
                                    objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
                                    objSortedList = (SortedList<int, CTickerPlantACEScripInfo>)objSymbolHash[strSymbol];
                                    objSortedList[objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate] = objTickerPlantACEScripInfoTemp;
                                    objSymbolHash[strSymbol] = objSortedList;
                                }
                                else
                                {
                                    objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
                                    objSortedList.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate, objTickerPlantACEScripInfoTemp);
                                    objSymbolHash[strSymbol] = objSortedList;
                                }
                            }
                        }
                        else
                        {
                            if (f_strSymbol == "" || strSymbol.StartsWith(f_strSymbol))
                            {
                                if (objSymbolHash.Contains(strSymbol))
                                {
                                    objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
                                    objSortedList = (SortedList<int, CTickerPlantACEScripInfo>)objSymbolHash[strSymbol];
                                    objSortedList[objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate] = objTickerPlantACEScripInfoTemp;
                                    objSymbolHash[strSymbol] = objSortedList;
                                }
                                else
                                {
                                    objSortedList = new SortedList<int, CTickerPlantACEScripInfo>();
                                    objSortedList.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate, objTickerPlantACEScripInfoTemp);
                                    objSymbolHash[strSymbol] = objSortedList;
                                }
                            }
                        }
                    }
                }
            }
            // One node per matched symbol is appended, and each node is a SortedList of expiry
            // date to record.
            IDictionaryEnumerator enHash;
            enHash = objSymbolHash.GetEnumerator();
            while (enHash.MoveNext())
            {
                f_objLinkListACEFAOScripMaster.AddNode(enHash.Value);
            }
            return 0;

        }
        /// <summary>
        /// Appends each distinct expiry date of the matching symbols to the caller's list, in scan
        /// order and unsorted. Matching uses the same exact or prefix rule as
        /// GetContractTypeRecordsWithSymbol. Dates already in the list are skipped.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
            CACEFAOScripDetail objACEFAOScripDetails;
            string strLocalSymbol = "";
            while (en.MoveNext())
            {
                objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    { 
                        strLocalSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                        bool bExpExists = false;
                        // The foreach casts every element of the ArrayList to int, so the caller's
                        // list must hold only ints or the cast throws.
                        foreach (int iExpDt in f_nArrayExpiryDates)
                        {
                            if (iExpDt == objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate)
                            {
                                bExpExists = true;
                                break;
                            }
                        }
                        if (bExpExists == false)
                        {
                            if (f_bExactmatch)
                            {
                                if (strLocalSymbol.Equals(f_strSymbol))
                                {
                                    f_nArrayExpiryDates.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate);
                                }
                            }
                            else
                            {
                                // With prefix matching, dates from several symbols merge into one
                                // list. For example, "GO" gathers the expiries of both GOLD and
                                // GOLDM.
                                if (f_strSymbol == "" || strLocalSymbol.StartsWith(f_strSymbol))
                                {
                                    f_nArrayExpiryDates.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate);
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Exact-symbol form of the method above. It adds each expiry date of the symbol once,
        /// skipping dates already in the caller's list.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails;
                objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        string strLocalSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);                        
                        bool bExpExists = false;
                        foreach(int iExpDt in f_nArrayExpiryDates)
                        {
                            if (iExpDt == objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate)
                            {
                                bExpExists = true;
                                break;
                            }
                        }
                        // String == is an ordinal compare, so case and any non-null padding must
                        // match exactly.
                        if (bExpExists==false&&strLocalSymbol == f_strSymbol)
                        {
                            f_nArrayExpiryDates.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate);
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Fills the caller's SortedList with expiry date mapped to a two-element array of unique
        /// identifier text and delivery start date. This gives the symbol's contracts in ascending
        /// expiry order.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, ref System.Collections.SortedList f_nSortedListExpiryDates)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails;
                objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        string strLocalSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                        if (strLocalSymbol == f_strSymbol)
                        {
                            object[] objInfo = new object[2];                            
                            objInfo[0] = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btUniqueIdentifier);
                            objInfo[1] = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nDeliveryStartDate;                            
                            // SortedList.Add throws ArgumentException when the expiry is already a
                            // key. That happens with two records of this symbol on the same
                            // expiry, or a date already in the caller's list, and nothing here
                            // catches it.
                            f_nSortedListExpiryDates.Add(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate,objInfo);
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Sets f_nExpiryDate to the expiry of the record whose trimmed symbol and unique
        /// identifier both match. When several match, the last one scanned wins. When none match,
        /// the value passed in is kept and 0 is still returned.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, byte[] f_btUniqueIdentifier, System.Collections.SortedList f_nSortedListExpiryDates,ref int f_nExpiryDate)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails;
                objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        string strLocalSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                        string strUniqueIdentifier = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btUniqueIdentifier);
                       
                        // The caller's identifier bytes are trimmed the same way as the stored
                        // ones, so trailing nulls on either side do not affect the match.
                        if (strLocalSymbol == f_strSymbol && strUniqueIdentifier==CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier))
                        {
                            f_nExpiryDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate;
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Same match as the symbol-and-expiry GetACEFAOScripInfo, but without a break. The last
        /// matching record in scan order is returned, and a miss leaves the ref argument unchanged
        /// with a return of 0.
        /// </summary>
        public short GetACEFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantACEScripInfo f_objTickerPlantACEFAOScripInfo)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            ArrayList strArrayListSymbol = new ArrayList();            
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol).Equals(f_strSymbol) && objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nExpiryDate == f_nExpiryDate)
                        {
                            f_objTickerPlantACEFAOScripInfo = objTickerPlantACEScripInfoTemp;
                        }
                    }
                }                
            }
            return 0;
        }
        /// <summary>
        /// Copies six contract-date and unit fields from the record that matches FT code, trimmed
        /// symbol and trimmed unique identifier into the caller's quote object. Other fields of
        /// that object are not touched, and a miss leaves it as it was.
        /// </summary>
        public short GetACEFAOGetQuoteScripDataInfo(int f_nFTCode, byte[] f_btSymbol, byte[] f_btUniqueIdentifier, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkList = new CLINKLIST();
            ArrayList strArrayListSymbol = new ArrayList();
            while (en.MoveNext())
            {
                CTickerPlantACEScripInfo objTickerPlantACEScripInfoTemp;
                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objLinkList = new CLINKLIST();
                objACEFAOScripDetails.GetACEDetailRecords(objLinkList);
                for (int iCount = 0; iCount < objLinkList.GetNoOfNodes(); iCount++)
                {
                    objTickerPlantACEScripInfoTemp = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfoTemp = (CTickerPlantACEScripInfo)objLinkList.GetNode(iCount);
                    string strLocalSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btSymbol);
                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
                    string strLocalUniqueIdentifier = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btUniqueIdentifier);
                    string strUniqueIdentifier = CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier);
                    if (objTickerPlantACEScripInfoTemp != null)
                    {
                        // All three values must match. The FT code alone is not used to jump to
                        // one entry here, so this scan covers every entry.
                        if (objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nFTCode == f_nFTCode && strLocalSymbol == strSymbol && strLocalUniqueIdentifier == strUniqueIdentifier)
                        {
                            f_objGetQuoteScripDataInfo.m_btTradingUnit = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_btTradingUnit;
                            f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nTenderStartDate;
                            f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nTenderEndDate;
                            f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nDeliveryStartDate;
                            f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nDeliveryEndDate;
                            f_objGetQuoteScripDataInfo.m_nContractStartDate = objTickerPlantACEScripInfoTemp.m_objScripDetail.m_nContractStartDate;
                        }
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// Feeds a list of records into the store one by one. TransferData numbers the records 1..n
        /// by list position, which WriteACEFAOScrip later turns into file offsets. MergingOfData
        /// sets each record's number to 0 and the shared counter to -1. The first failing record
        /// stops the load with -1, and the records before it stay stored.
        /// </summary>
        public short LoadACEFAOScripMasterFileInfo(CLINKLIST f_objACEFAOScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantACEScripInfo objTickerPlantACEScripInfo = null;

            // The list is read with its own first/next cursor, so nothing else may move that
            // cursor while this loop runs.
            int nCount = f_objACEFAOScripMasterList.GetNoOfNodes();

            // Only a full transfer restarts the counter. A merge leaves it for the per-record -1
            // below.
            if (f_enumTransferType == TransferType.TransferData)
            {
                m_nRecordNo = 0;
            }
            for (int iCounter = 0; iCounter < nCount; iCounter++)
            {
                if (iCounter == 0)
                {
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)f_objACEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)f_objACEFAOScripMasterList.GetNextNode();
                }

                if (objTickerPlantACEScripInfo != null)
                {
                    // The minimum is re-seeded from the first record only when that record is
                    // non-null. If it is null, the old minimum carries over.
                    if (iCounter == 0)
                    {
                        m_nMinTime = objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;                        
                    }
                    // The number comes from the list position, not the counter. Example: with a
                    // null at position 2, the record at position 3 still gets number 3, while the
                    // counter reaches only 2.
                    if (f_enumTransferType == TransferType.TransferData)
                    {
                        objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = iCounter + 1;
                        m_nRecordNo = m_nRecordNo + 1;
                    }
                    else if (f_enumTransferType == TransferType.MergingOfData)
                    {
                        // The number and counter are set before the update call, so the detail
                        // sees these values when it stores the record.
                        objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    if (-1 == UpdateACEFAOScripInfo(objTickerPlantACEScripInfo))
                    {
                        CErrorLog.WriteLog("ACEScripInfo.cs", "LoadACEFAOScripMasterFileInfo()", "UpdateACEFAOScripInfo() Failed.", (int)LogLevel.ApplicationLogLevel2);
                        return -1;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Runs the same walk and record numbering as LoadACEFAOScripMasterFileInfo but stores
        /// nothing. It only renumbers the records in the list and moves the time bounds. Example:
        /// times 500, 300 and 700 give a minimum of 300 and raise the maximum to 700 if it was
        /// lower.
        /// </summary>
        public short ModifyTimeParamForDownLoadACEFAOScripMasterFileInfo(CLINKLIST f_objACEFAOScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantACEScripInfo objTickerPlantACEScripInfo = null;

            int nCount = f_objACEFAOScripMasterList.GetNoOfNodes();

            if (f_enumTransferType == TransferType.TransferData)
            {
                m_nRecordNo = 0;
            }
            for (int iCounter = 0; iCounter < nCount; iCounter++)
            {
                if (iCounter == 0)
                {
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)f_objACEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)f_objACEFAOScripMasterList.GetNextNode();
                }

                if (objTickerPlantACEScripInfo != null)
                {
                    if (iCounter == 0)
                    {
                        m_nMinTime = objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == TransferType.TransferData)
                    {
                        objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = iCounter + 1;
                        m_nRecordNo = m_nRecordNo + 1;
                    }
                    else if (f_enumTransferType == TransferType.MergingOfData)
                    {
                        objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    // Unlike the load path, the bounds are updated inline here because
                    // AddOrUpdateACEFAOScrip is not called.
                    if (objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;

                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Queues records for WriteACEFAOScrip under a key that adds symbol and unique identifier
        /// to the FT-code key. When a key is already queued, the first record is kept and later
        /// ones are ignored until the queue is cleared. A key failure returns -1 and leaves the
        /// earlier records queued.
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objACEFAOScripMasterList)
        {
            CTickerPlantACEScripInfo objTickerPlantACEScripInfo = null;

            int nCount = f_objACEFAOScripMasterList.GetNoOfNodes();

            for (int iCounter = 0; iCounter < nCount; iCounter++)
            {
                if (iCounter == 0)
                {
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)f_objACEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)f_objACEFAOScripMasterList.GetNextNode();
                }

                if (objTickerPlantACEScripInfo != null)
                {
                    string strACEFAOUpdatedKey = "";
                    if (-1 == CACEFAOScripDetail.CreateKey((int)Segment.FAO, (int)InstrumentIndicator.Others, objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode, objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol, objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier, ref strACEFAOUpdatedKey))
                    {
                        CErrorLog.WriteLog("ACEScripInfo.cs", "  AddInChangeRecordsHash()", "CreateKey() Failed.", (int)LogLevel.ApplicationLogLevel2);
                        return -1;
                    }
                    // Contains followed by Add keeps duplicates in the input list from throwing
                    // the ArgumentException that Hashtable.Add would raise.
                    if (false == this.m_objUpdatedKeyHashTable.Contains(strACEFAOUpdatedKey))
                    {
                        this.m_objUpdatedKeyHashTable.Add(strACEFAOUpdatedKey, objTickerPlantACEScripInfo);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes each queued record over its own slot in the master file. For each record it finds
        /// the entry by FT code, asks the detail for the stored record number under the queued key,
        /// and writes the marshalled struct at (number - 1) times the struct size. The queue is
        /// cleared only after every record has been handled. A missing entry or an exception
        /// returns -1 and leaves the queue intact.
        /// </summary>
        public short WriteACEFAOScrip()
        {
            try
            {
                string f_strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ACEFAOScripMaster.dat";
                // Writes go through the shared stream held by CGetACEFAOScripFromFile, so that
                // stream must be open for writing. WriteOptimumACEFAOScrip closes and reopens it.
                FileStream fsACEFAOScripStream = CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO;
                IDictionaryEnumerator enChangeRecords;
                enChangeRecords = this.m_objUpdatedKeyHashTable.GetEnumerator();
                while (enChangeRecords.MoveNext())
                {
                    string strUpdatedKey = enChangeRecords.Key.ToString();
                    
                    CTickerPlantACEScripInfo objTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();
                    objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)enChangeRecords.Value;                    
                    string strACEFAOScripInfoKey = "";
                    // The store key is built from FAO and Others, as AddOrUpdateACEFAOScrip
                    // does; both must produce the same string for the lookup to hit.
                    if (-1 == CreateKey((int)Segment.FAO, (int)InstrumentIndicator.Others, objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode, ref strACEFAOScripInfoKey))
                    {
                        CErrorLog.WriteLog("ACEScripInfo.cs", "  WriteACEFAOScrip()", "CreateKey() Failed.", (int)LogLevel.ApplicationLogLevel2);
                        continue;
                    }
                    // The queued key holds symbol and unique identifier, but the store is keyed by
                    // FT code only. This lookup finds the entry, and the detail then resolves the
                    // exact record below.
                    if (m_objACEFAOScripInfoHashtable.ContainsKey(strACEFAOScripInfoKey))
                    {
                        CACEFAOScripDetail objACEFAOScripDetail = (CACEFAOScripDetail)m_objACEFAOScripInfoHashtable[strACEFAOScripInfoKey];
                        int nRecordNo = 0;
                        // When the detail cannot resolve the queued key, the record is skipped
                        // without a log line and is still dropped by the Clear at the end.
                        if (-1 != objACEFAOScripDetail.GetACEFAOScripDetail(strUpdatedKey, ref nRecordNo))
                        {
                            // The stored number wins over the one on the queued object, so the
                            // write lands on the slot the record occupies in the file.
                            if (objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo != nRecordNo)
                            {
                                objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = nRecordNo;
                            }

                            tagInfoFeedACEScripInfo stInfoFeedACEScripInfo = new tagInfoFeedACEScripInfo();
                            ConvertClassToStructInfo(objTickerPlantACEScripInfo, ref stInfoFeedACEScripInfo);

                            // Marshal.SizeOf gives the unmanaged size of the struct, which is also
                            // the slot width. The struct is laid out in unmanaged memory and
                            // copied back into a managed buffer so FileStream can write the raw
                            // bytes.
                            int size = System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedACEScripInfo);
                            byte[] mybuffer = new byte[size];
                            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(mybuffer.Length);
                            System.Runtime.InteropServices.Marshal.StructureToPtr(stInfoFeedACEScripInfo,ptr,true);
                            System.Runtime.InteropServices.Marshal.Copy(ptr, mybuffer, 0, mybuffer.Length);
                            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                            // Record numbers are 1-based. Example: with a 400-byte struct, record
                            // 3 is written at offset 800. A record number of 0 gives a negative
                            // offset, and Seek throws, which is caught below.
                            fsACEFAOScripStream.Seek((objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo - 1) * size, SeekOrigin.Begin);
                            fsACEFAOScripStream.Write(mybuffer, 0, size);
                        }
                    }
                    else
                    {
                        // Returning here skips the Clear, so every queued record, including ones
                        // already written in this call, stays queued for the next call.
                        CErrorLog.WriteLog("ACEScripInfo.cs", "  WriteACEFAOScrip()", "Key does not exist in Hash", (int)LogLevel.ApplicationLogLevel2);
                        return -1;
                    }
                }
                // Reached only after the whole queue has been walked without a missing entry.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception err)
            {
                // Any exception during marshalling, seeking or writing ends the pass with -1 and
                // leaves the queue uncleared.
                CErrorLog.WriteLog("ACEScripInfo.cs", "  WriteACEFAOScrip()", err.Message, (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
        }

        /// <summary>
        /// Copies the header and scrip fields of the record into the file struct. Each fixed-width
        /// byte field is allocated at the length copied into it: 12 for the version, 31 for most
        /// text fields, 26 for the security type name and 3 for the option type. Buffer.BlockCopy
        /// throws ArgumentException if a source array is shorter than its count. It always returns
        /// 0.
        /// </summary>
        short ConvertClassToStructInfo(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo, ref tagInfoFeedACEScripInfo f_stInfoFeedACEScripinfo)
        {
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;            
            f_stInfoFeedACEScripinfo.ScripDetail.FTCode = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedACEScripinfo.ScripDetail.Symbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol, 0, f_stInfoFeedACEScripinfo.ScripDetail.Symbol, 0, 31);
            f_stInfoFeedACEScripinfo.ScripDetail.UniqueIdentifier = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, f_stInfoFeedACEScripinfo.ScripDetail.UniqueIdentifier, 0, 31);
            f_stInfoFeedACEScripinfo.ScripDetail.SecurityTypeNAme = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme, 0, f_stInfoFeedACEScripinfo.ScripDetail.SecurityTypeNAme, 0, 26);
            f_stInfoFeedACEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate;
            f_stInfoFeedACEScripinfo.ScripDetail.SecurityType = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nSecurityType;
            f_stInfoFeedACEScripinfo.ScripDetail.PriceTick = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceTick;
            f_stInfoFeedACEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStrikePrice;
            f_stInfoFeedACEScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedACEScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedACEScripinfo.ScripDetail.TenderStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderStartDate;
            f_stInfoFeedACEScripinfo.ScripDetail.TenderEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderEndDate;
            f_stInfoFeedACEScripinfo.ScripDetail.ContractStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractStartDate;
            f_stInfoFeedACEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedACEScripinfo.ScripDetail.TradingUnit = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btTradingUnit, 0, f_stInfoFeedACEScripinfo.ScripDetail.TradingUnit, 0, 31);
            f_stInfoFeedACEScripinfo.ScripDetail.BaseDeliveryCenter= new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter, 0, f_stInfoFeedACEScripinfo.ScripDetail.BaseDeliveryCenter, 0, 31);
            f_stInfoFeedACEScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btOptionType, 0, f_stInfoFeedACEScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedACEScripinfo.ScripDetail.CommodityGroup = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btCommodityGroup, 0, f_stInfoFeedACEScripinfo.ScripDetail.CommodityGroup, 0, 31);
            return 0;
        }

        /// <summary>
        /// Empties the caller's list and then appends every record of every entry to it, giving a
        /// flat list of the whole store in table enumeration order.
        /// </summary>
        public short GetACEFAOScripInfo(CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            IDictionaryEnumerator en;
            en = this.m_objACEFAOScripInfoHashtable.GetEnumerator();
            f_objLinkListACEFAOScripMaster.DeleteAllNodes();
            while (en.MoveNext())
            {

                CACEFAOScripDetail objACEFAOScripDetails = (CACEFAOScripDetail)en.Value;
                objACEFAOScripDetails.GetACEDetailRecords(f_objLinkListACEFAOScripMaster);
            }
            return 0;
        }



        /// <summary>
        /// Rewrites the master file from memory through a temporary file. Every record is written
        /// in sequence, except that records are left out when a current timestamp is set and
        /// CheckForExpiry reports status 0 for them. The shared stream is then swapped so it points
        /// at the new file. Records are written in list order, and the record numbers held in
        /// memory are not changed here.
        /// </summary>
        public short WriteOptimumACEFAOScrip()
        {

            CTickerPlantACEScripInfo objTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();            
            string strTempFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TempACEFAOScripMaster.dat";
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ACEFAOScripMaster.dat";
            short shBSECMExpStatus = 0;

            // The temporary file is opened with CreateNew, which fails if the file exists, so any
            // copy left from an earlier run is removed first.
            if (File.Exists(strTempFilePath))
            {
                File.Delete(strTempFilePath);
            }
            FileStream fsACEFAOSTempStream = new FileStream(strTempFilePath, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
            // True only while the shared stream is disposed and not yet reopened. It lets the
            // catch block reopen the stream only when it is actually closed.
            bool bSharedStreamReleased = false;
            try
            {
                CLINKLIST objLinkListACEFAOScripMaster = new CLINKLIST();
                if (-1 == GetACEFAOScripInfo(objLinkListACEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ACEScripInfo.cs", "  WriteOptimumACEFAOScrip()", "GetACEFAOScripInfo() Failed.", (int)LogLevel.ApplicationLogLevel2);
                    fsACEFAOSTempStream.Close();
                    File.Delete(strTempFilePath);
                    return -1;
                }
                int nCount = objLinkListACEFAOScripMaster.GetNoOfNodes();
                for (int iCounter = 0; iCounter < nCount; iCounter++)
                {
                    if (iCounter == 0)
                    {
                        objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)objLinkListACEFAOScripMaster.GetFirstNode();
                    }
                    else
                    {
                        objTickerPlantACEScripInfo = (CTickerPlantACEScripInfo)objLinkListACEFAOScripMaster.GetNextNode();
                    }

                    // When CurrentTimeStamp is 0, no expiry check is done and every record is
                    // written.
                    if (CCommonFunctions.CurrentTimeStamp != 0)
                    {
                        if (-1 == CCommonFunctions.CheckForExpiry(objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate, ref shBSECMExpStatus))
                        {
                            CErrorLog.WriteLog("ACEScripInfo.cs", "  AddInChangeRecordsHash()", "CheckForExpiry() Failed.", (int)LogLevel.ApplicationLogLevel2);
                            fsACEFAOSTempStream.Close();
                            File.Delete(strTempFilePath);
                            return -1;
                        }
                        // Status 0 drops the record from the rewritten file. It stays in memory.
                        if (shBSECMExpStatus == 0)
                        {
                            continue;
                        }
                    }
                    
                    tagInfoFeedACEScripInfo stInfoFeedACEScripInfo = new tagInfoFeedACEScripInfo();
                    ConvertClassToStructInfo(objTickerPlantACEScripInfo, ref stInfoFeedACEScripInfo);

                    int size = System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedACEScripInfo);
                    byte[] mybuffer = new byte[size];
                    IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(mybuffer.Length);
                    System.Runtime.InteropServices.Marshal.StructureToPtr(stInfoFeedACEScripInfo, ptr, true);
                    System.Runtime.InteropServices.Marshal.Copy(ptr, mybuffer, 0, mybuffer.Length);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);
                    // Records are packed back to back with no header, so the record at list
                    // position k lands at offset k times the struct size.
                    fsACEFAOSTempStream.Write(mybuffer, 0, size);
                }
                fsACEFAOSTempStream.Close();
                // File.Copy cannot overwrite the master file while the shared stream holds it open
                // for read-write, so the stream is disposed first and the flag is set at once.
                CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO.Dispose();
                bSharedStreamReleased = true;
                // The third argument allows overwriting the existing master file with the
                // temporary one.
                File.Copy(strTempFilePath, strFilePath, true);
                // This path is the same absolute path built from the startup path above.
                CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO = new FileStream(strFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                // Once the stream is reopened, the catch block must not open it a second time.
                bSharedStreamReleased = false;
                // Deleting the temporary file comes last, after the master has been replaced and
                // the shared stream reopened.
                File.Delete(strTempFilePath);
                return 0;
                
            }
            catch (Exception err)
            {
                // Close on a stream that is already closed is harmless, so this also covers
                // failures after the normal Close above.
                fsACEFAOSTempStream.Close();
                // Restores the shared stream when the failure came between disposing and reopening
                // it, so that WriteACEFAOScrip still has an open stream. A failed reopen is only
                // logged.
                if (bSharedStreamReleased)
                {
                    try
                    {
                        CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO = new FileStream(strFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    }
                    catch (Exception errReopen)
                    {
                        CErrorLog.WriteLog("ACEScripInfo.cs", "WriteOptimumACEFAOScrip()", errReopen.Message, (int)LogLevel.ApplicationLogLevel2);
                    }
                }
                // The temporary file is removed on every failure path. The master file is left as
                // it was unless File.Copy had already replaced it.
                File.Delete(strTempFilePath);
                CErrorLog.WriteLog("ACEScripInfo.cs", "WriteOptimumACEFAOScrip()", err.Message, (int)LogLevel.ApplicationLogLevel2);
                return -1;
            }
        }
   }
}
