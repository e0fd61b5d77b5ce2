/*
 * Keeps an in-memory index of futures, options and spread scrip records read from a binary master
 * file of fixed-size records, and answers symbol, expiry, strike and contract lookups from it.
 * GetICEScripMasterFileInfo unmarshals each file record into a list, and
 * LoadICEScripMasterFileInfo passes every accepted record through three indexers that fill five
 * hash tables, keyed by FT code, by portfolio key, by symbol, by display symbol and by a cut of
 * the exchange symbol. Most searches first collect FT codes from the symbol table, then build a
 * portfolio key to list exchange symbols, then fetch each full record from the per-FT-code detail
 * object and test its fields. Changed records are queued by AddInChangeRecordsHash and written
 * back in place by WriteICEEUROPEFAOScrip, while WriteOptimumICEEUROPEFAOScrip rewrites the whole
 * file without expired records. Lookups return data only after a load, and Cleanup empties the
 * tables again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Holds every lookup table for one loaded master. Between Cleanup calls the tables only grow:
    /// no method here removes a single entry, so reloading the same records updates or repeats
    /// entries but never drops any. All public searches read these tables, so their results reflect
    /// everything loaded since the last Cleanup.
    /// </summary>
    public class CICEEUROPEFAOScripInfo
    {
        /// <summary>
        /// Maps the key built by CreateKey (segment, instrument type and FT code) to the
        /// CICEEUROPEFAOScripDetail that holds the records loaded for that FT code. There is one
        /// entry per FT code: AddOrUpdateICEEUROPEFAOScrip creates it on first sight and passes
        /// later records for the same code to the stored detail.
        /// </summary>
        Hashtable m_objICEEUROPEFAOScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps each trimmed symbol to the FT code of the first record loaded with it; later
        /// records with the same symbol leave the entry as it is. Searches scan these keys to
        /// collect candidate FT codes before they touch the filtered table or the detail objects.
        /// </summary>
        Hashtable m_objICEEUROPEFAOSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key from CreatePortfolioKey to an inner Hashtable from trimmed exchange
        /// symbol to the raw exchange-symbol bytes. Those bytes are what GetICEEUROPEFAOScripDetail
        /// takes to fetch one record, so a search can only reach a record whose instrument text,
        /// session and option type rebuild exactly the key it was filed under.
        /// </summary>
        Hashtable m_objICEEUROPEFAOFilteredHashTable = new Hashtable(); //For Filtered based on Segment and Inst type
        /// <summary>
        /// Keys are the trimmed display symbols and values the trimmed symbols, first record wins
        /// for each display symbol. Searches use it to turn a caller's display symbol into the
        /// symbol that the FT-code table is keyed by.
        /// </summary>
        Hashtable m_objICEEUROPEFAOExchangeSymbolHashTable = new Hashtable(); //For Exchange Symbol to Symbol
        /// <summary>
        /// Futures only: maps a key cut from the exchange symbol (its first three characters plus
        /// everything from index 6 on) to an ArrayList of the raw exchange-symbol byte arrays
        /// sharing that key. Only the first GetExpiryDates overload reads it.
        /// </summary>
        Hashtable m_objICEEUROPEFAOExchangeDisplayHashTable = new Hashtable(); //For Exchange Symbol to Symbol
        /// <summary>
        /// Running record counter handed by reference to UpdateICEEUROPEFAOScripDetail for every
        /// indexed record. A BINARY load restarts it at CConstants.FIRST and adds one per accepted
        /// record; a COMPRESSED load sets it to -1 for each accepted record.
        /// </summary>
        int m_nRecordNo;
        /// <summary>
        /// Smallest and largest LastUpdateTime seen since the last load. The minimum is seeded from
        /// the first accepted list node only, so it has no meaningful value until a load has run.
        /// </summary>
        int m_nMinTime, m_nMaxLastUpdatetime;
        /// <summary>
        /// Queue of records waiting to be written back: the key from
        /// CICEEUROPEFAOScripDetail.CreateKey (FT code plus exchange symbol) maps to the record
        /// object given to AddInChangeRecordsHash. WriteICEEUROPEFAOScrip empties it only after
        /// every entry has been handled without error.
        /// </summary>
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Empties all six tables but leaves m_nRecordNo and both update-time bounds as they were.
        /// m_nMaxLastUpdatetime is never lowered anywhere in this class, so it keeps its value
        /// across Cleanup and every later load; the minimum is reseeded by the next load instead.
        /// </summary>
        public short Cleanup()
        {
            m_objICEEUROPEFAOScripInfoHashtable.Clear();
            m_objICEEUROPEFAOSymbolAndFTCodeHashTable.Clear();
            m_objICEEUROPEFAOFilteredHashTable.Clear();
            m_objICEEUROPEFAOExchangeSymbolHashTable.Clear();
            m_objICEEUROPEFAOExchangeDisplayHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Returns the largest LastUpdateTime compared by AddOrUpdateICEEUROPEFAOScrip or
        /// ModifyTimeParameterForICEEUROPEFAOScripMasterFileInfo. Because nothing resets it, it
        /// covers every load done by this instance, not just the latest one.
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
        /// Indexes one record under its FT code. The time bounds are widened first, so every record
        /// passed here counts toward them. LoadICEScripMasterFileInfo seeds m_nMinTime before the
        /// first call, which gives the minimum comparison a real starting value. A known FT code
        /// reuses its stored detail and an unknown one gets a new detail, so each FT code ends with
        /// exactly one detail object in the scrip table.
        /// </summary>
        private short AddOrUpdateICEEUROPEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strICEEUROPEFAOScripKey = "";
            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }
            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }

            if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, 
                                                ref strICEEUROPEFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEEUROPEFAOScrip()",
                                    "CreateKey() Failed.",
                                    TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                return CConstants.FAILURE;
            }

            // Known FT code: the record and the shared record counter go to the stored detail's
            // UpdateICEEUROPEFAOScripDetail, and the scrip table itself is not changed.
            if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
            {
                CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                if (objICEEUROPEFAOScripDetail != null)
                {
                    objICEEUROPEFAOScripDetail.UpdateICEEUROPEFAOScripDetail(f_objTickerPlantICEFutureScripInfo,
                                                          ref m_nRecordNo);
                }
            }
            else
            {
                // First record for this FT code: the new detail is filled before Hashtable.Add
                // stores it. The IsKeyExist check above is what keeps Add from throwing on a
                // duplicate key.
                CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                if (objICEEUROPEFAOScripDetail != null)
                {
                    objICEEUROPEFAOScripDetail.UpdateICEEUROPEFAOScripDetail(f_objTickerPlantICEFutureScripInfo,
                                                          ref m_nRecordNo);
                    //Add the new Record in Hash Table
                    m_objICEEUROPEFAOScripInfoHashtable.Add(strICEEUROPEFAOScripKey, objICEEUROPEFAOScripDetail);
                }
            }

            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Files the record's exchange symbol under its portfolio key so searches can later list
        /// every exchange symbol for one FT code, instrument, session and option type.
        /// strDispSymbol holds the trimmed exchange symbol, and it is the inner key, while the raw
        /// bytes are the value kept for the later record fetch.
        /// </summary>
        private short AddOrUpdateICEEUROPEFAOFilteredScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strCBFUTKey = "";
            Hashtable ht;
            string strDispSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

            //Build the key to Access the Table 
            string strInstrument = "";
            // Instrument ids other than FUTURE, OPTION and SPREAD leave the text empty, so the key
            // gets an empty instrument field and only a search passing an empty instrument string
            // rebuilds it.
            switch (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId)
            {
                case CConstants.FUTURE:
                {
                    strInstrument = "FUTURE";
                    break;
                }
                case CConstants.OPTION:
                {
                    strInstrument = "OPTION";
                    break;
                }
                case CConstants.SPREAD:
                {
                    strInstrument = "SPREAD";
                    break;
                }
            }
            // Example: FT code 42, an OPTION record in session 1 with option type C gives a key
            // ending in 42|OPTION|1|C. Searches rebuild the same key from the request, so each
            // part must agree exactly, case and trimming included. Searches turn an empty option
            // type into XX first, so such a request only reaches records whose stored option-type
            // text is XX.
            if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                                strInstrument,
                                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator,
                                                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType),
                                                ref strCBFUTKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEEUROPEFAOFilteredScrip()",
                                    " CreatePortfolioKey() Failed.",
                                    TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                return CConstants.FAILURE;
            }
            
            // A key seen before gets the exchange symbol added only if it is not listed yet, so
            // reloading the same record leaves the inner table unchanged. The assignment stores
            // the same inner table object back under its key.
            if (1 == IsSymbolAndFTCodeKeyExist(strCBFUTKey))
            {
                ht = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];
                if(ht!=null)
                if (!ht.Contains(strDispSymbol))
                {
                    ht.Add(strDispSymbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey] = ht;
                }                
            }
            else
            {
                // New portfolio key: a fresh inner table is created holding just this exchange
                // symbol, then added under the key.
                ht = new Hashtable();
                ht.Add(strDispSymbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                m_objICEEUROPEFAOFilteredHashTable.Add(strCBFUTKey, ht);
            }

            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Fills the symbol-to-FT-code map, the display-symbol-to-symbol map and, for futures, the
        /// cut exchange-symbol map. The first two are first-wins: each Add is guarded by an
        /// existence check because Hashtable.Add throws on a duplicate key, and a later record with
        /// the same symbol or display symbol is ignored.
        /// </summary>
        private short AddOrUpdateICEEUROPEFAOSymbolAndFTCode(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string Symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
            string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
            string strDispSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol);

            if (IsSymbolKeyExist(Symbol) == 0)
            {
                m_objICEEUROPEFAOSymbolAndFTCodeHashTable.Add(Symbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode);
            }



            if (IsKeyExistsInExchangeSymbolHash(strDispSymbol) == 0)
            {
                m_objICEEUROPEFAOExchangeSymbolHashTable.Add(strDispSymbol, Symbol);
            }

            //exchange hash
            string strNewDispSymbol = "";
            // Worked example: exchange symbol ABCDEFGH, 8 characters, gives ABC plus GH, so ABCGH;
            // a 5-character ABCDE gives just ABC; fewer than 3 characters skips this map. Exchange
            // symbols that differ only in characters 3 to 5 share one key, which is why the value
            // is a list.
            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId == CConstants.FUTURE && strExchSymbol.Length >= 3)
            {
                strNewDispSymbol = strExchSymbol.Substring(0, 3);

                if (strExchSymbol.Length > 6)
                {
                    strNewDispSymbol += strExchSymbol.Substring(6);
                }

                if (!m_objICEEUROPEFAOExchangeDisplayHashTable.ContainsKey(strNewDispSymbol))
                {
                    ArrayList objAL = new ArrayList();
                    objAL.Add(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    m_objICEEUROPEFAOExchangeDisplayHashTable.Add(strNewDispSymbol, objAL);
                }
                else
                {
                    // Appends with no membership check, so a record indexed twice appears twice in
                    // the list. The first GetExpiryDates overload reads this list and its
                    // SortedList Contains check keeps the dates it returns unique.
                    ArrayList objAL = (ArrayList)m_objICEEUROPEFAOExchangeDisplayHashTable[strNewDispSymbol];
                    objAL.Add(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    m_objICEEUROPEFAOExchangeDisplayHashTable[strNewDispSymbol] = objAL;
                }

            }

            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Joins segment, instrument type and FT code with pipes, so for FT code 42 the key ends in
        /// |42. It is public and static so other code can form the same key, and it reports SUCCESS
        /// on every call.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                int f_nInstrumentType,
                                int f_nFTCode, ref string f_strICEEUROPEFAOScripKey)
        {

            f_strICEEUROPEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Extends the CreateKey layout with instrument text, session indicator and option type,
        /// six pipe-separated fields in that order. Values are inserted as given, with no trimming
        /// or case folding, so a search must pass text shaped exactly like the text
        /// AddOrUpdateICEEUROPEFAOFilteredScrip used when the record was loaded.
        /// </summary>
        public static short CreatePortfolioKey(int f_nSegmentId,
                                int f_nInstrumentType,
                                int f_nFTCode,
                                string f_strInstrument,
                                int f_nSessionIndicator,
                                string f_strOptionType, ref string f_strPortfolioKey)
        {

            f_strPortfolioKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + f_strInstrument + "|" + f_nSessionIndicator + "|" + f_strOptionType;
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Returns 1 when the scrip table holds the key and 0 otherwise. The three checks that
        /// follow keep the same 1 and 0 convention for the filtered table, the symbol table and the
        /// display-symbol table, and callers compare against those numbers rather than a bool.
        /// </summary>
        private short IsKeyExist(string f_strICEEUROPEFAOScripKey)
        {
            if (false == m_objICEEUROPEFAOScripInfoHashtable.ContainsKey(f_strICEEUROPEFAOScripKey))
            {
                return 0;
            }
            return 1;
        }
        private short IsSymbolAndFTCodeKeyExist(string f_strICEEUROPEFAOSymbolAndFTCodeKey)
        {
            if (false == m_objICEEUROPEFAOFilteredHashTable.ContainsKey(f_strICEEUROPEFAOSymbolAndFTCodeKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Public check on the symbol table; the key is matched as given, so case matters.
        /// </summary>
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            if (false == m_objICEEUROPEFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Public check on the display-symbol table; as with the symbol check, the key must match
        /// exactly.
        /// </summary>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            if (false == m_objICEEUROPEFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Fills the caller's object with the single record identified by FT code and raw
        /// exchange-symbol bytes. FAILURE means the FT code was never loaded or the stored detail
        /// could not fetch that exchange symbol. The detail created at the top is replaced by the
        /// stored one before any use.
        /// </summary>
        public short GetICEEUROPEFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strICEEUROPEFAOScripKey = "";
            CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
            if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                f_nFTCode,
                                                ref strICEEUROPEFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOScripInfo()",
                                    "CreateKey() Failed.",
                                    TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                return CConstants.FAILURE;
            }

            // A null value stored under the key skips the fetch and still returns SUCCESS, leaving
            // the caller's object as it was.
            if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
            {
                objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                if (objICEEUROPEFAOScripDetail != null)
                {
                    if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(f_nFTCode,
                                                                            f_btExchangeSymbol,
                                                                            f_objTickerPlantICEFutureScripInfo))
                    {
                        return CConstants.FAILURE;
                    }
                }
            }
            else
            {
                return CConstants.FAILURE;
            }
            return CConstants.SUCCESS;

        }

        /// <summary>
        /// Collects records that fit a portfolio request into the caller's list, in two passes. The
        /// first pass picks FT codes whose symbol fits the request's code symbol; the second lists
        /// each exchange symbol filed under that FT code's portfolio key, fetches the record and
        /// tests it field by field. Matches are appended with AddNode and the list is not cleared
        /// first. SUCCESS is returned even when nothing matches.
        /// </summary>
        public short GetICEEUROPEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEEUROPEFAOScripMaster)
        {

            // Collects candidate FT codes keyed by their text, so each code is kept once even when
            // several symbol keys point to it.
            Hashtable tmpHashtable = new Hashtable();

            IDictionaryEnumerator local_objReader1 = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;

            int nSessionIndicator = 1;
            string Symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type becomes XX before the portfolio key is built, so the request
            // reaches stored keys whose option-type field is XX.
            if (OptionType == "")
            {
                OptionType = "XX";
            }

            string nStrikePrice = "";
            double nNewStrikePrice = 0;
            double dbStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The request strike is formatted with four decimals, so 125.5 becomes 125.5000. Later
            // tests compare it as text with a record strike formatted the same way, so both sides
            // must round to the same four decimals to match.
            string objNStrikePriceString = Convert.ToString(dbStrikePrice.ToString("0.0000"));
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string Inst = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strExchangeSymbol = "";
            // A code symbol with an inner space is split: ABC DEF gives symbol ABC and exchange
            // part DEF. A single trailing space does not split, and the whole text trimmed, ABC,
            // becomes the symbol with no exchange part.
            if (strSymbol.Contains(" ") && strSymbol.IndexOf(" ") != strSymbol.Length - 1)
            {
                Symbol = strSymbol.Substring(0, strSymbol.IndexOf(" "));
                strExchangeSymbol = strSymbol.Substring(strSymbol.IndexOf(" ")).Trim();

            }
            else
            {
                Symbol = strSymbol.Trim();
            }
            // Symbol keys are upper-cased but Symbol is not, so a request with lower-case letters
            // finds no FT code. With an exchange part a key only has to contain Symbol somewhere;
            // without one it must start with Symbol. Example: Symbol AB matches keys ABC and ABX
            // in both modes, and XAB only when an exchange part was given.
            while (local_objReader1.MoveNext())
            {
                string strSymobl = ((string)local_objReader1.Key);
                strSymobl = strSymobl.ToUpper();

                if (strExchangeSymbol != "")
                {
                    if (strSymobl.Contains(Symbol))
                    {
                        nFTCode = (int)local_objReader1.Value;
                        if (false == tmpHashtable.Contains(nFTCode.ToString()))
                        {
                            tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else
                {
                    if (strSymobl.StartsWith(Symbol))
                    {
                        nFTCode = (int)local_objReader1.Value;
                        if (false == tmpHashtable.Contains(nFTCode.ToString()))
                        {
                            tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }

                }
            }
            // No candidate FT code: the caller's list is left as it was and SUCCESS is returned.
            if (tmpHashtable.Count == 0)
            {
                return CConstants.SUCCESS;
            }
            // For each candidate FT code, the request's instrument, session and option type select
            // one inner table of exchange symbols. A portfolio key that was never filed yields a
            // new empty table, and that FT code adds nothing.
            IDictionaryEnumerator objReader2 = tmpHashtable.GetEnumerator();
            while (objReader2.MoveNext())
            {
                int nFTCode1 = (int)((int)objReader2.Value);
                string strCBFUTKey = "";
                if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                Inst,
                                                nSessionIndicator,
                                                OptionType,
                                                ref strCBFUTKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOScripInfo()",
                                        "CreatePortfolioKey() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                }
                else
                {
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                ref strICEEUROPEFAOScripKey))
                    {
                    }
                    else
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];

                        }
                        if (objSymbolTable.Count != 0)
                        {
                            IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                            while (Enumerator.MoveNext())
                            {
                                // A new record object is created for each exchange symbol and
                                // filled by the detail's fetch; when the fetch fails the exchange
                                // symbol is passed over and the loop continues.
                                byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                                objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode1,
                                                                      btExchangeSymbol,
                                                                      objTickerPlantICEFutureScripInfo))
                                {
                                }
                                else
                                {
                                    string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).ToUpper();
                                    int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                                    // Zero strike: records are matched on symbol, expiry and
                                    // session. With an exchange part the upper-cased record symbol
                                    // must equal Symbol and the record's exchange symbol must
                                    // start with the exchange part; without one, the record symbol
                                    // need only start with Symbol. A request expiry of 0 matches
                                    // every expiry. FUTURE adds directly, OPTION also needs option
                                    // type ALL or an exact match, and any other instrument adds
                                    // nothing here.
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0)
                                    {
                                        if (strExchangeSymbol != "")
                                        {
                                            if ((strTemp.Equals(Symbol))
                                                    && (strExchSymbol.StartsWith(strExchangeSymbol)) &&
                                                    (nExpiryDate == 0 || nExpiryDate == nTmpnExpiryDate) &&
                                                    nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                            {
                                                if (Inst == "FUTURE")
                                                {
                                                    f_objLinkListICEEUROPEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                }
                                                else if (Inst == "OPTION")
                                                {
                                                    if ((OptionType == "ALL") || (OptionType == strOptionType))
                                                    {
                                                        f_objLinkListICEEUROPEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if ((strTemp.StartsWith(Symbol))
                                                    && (nExpiryDate == 0 || nExpiryDate == nTmpnExpiryDate) &&
                                                    nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                            {
                                                if (Inst == "FUTURE")
                                                {
                                                    f_objLinkListICEEUROPEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                }
                                                else if (Inst == "OPTION")
                                                {
                                                    if ((OptionType == "ALL") || (OptionType == strOptionType))
                                                    {
                                                        f_objLinkListICEEUROPEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Record strike text: when the request text has no dot,
                                        // the raw record value is used unscaled. Otherwise a
                                        // nonzero raw value is divided by 100 and rounded to four
                                        // places, so raw 12550 gives 125.5000 and matches a
                                        // request of 125.5.
                                        if (!(objNStrikePriceString.Contains(".")))
                                        {
                                            nStrikePrice = Convert.ToString(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice);
                                        }
                                        else
                                        {
                                            if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                            {

                                                nNewStrikePrice = Math.Round((double)(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 100, 4);
                                                if ((objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0))
                                                {
                                                    // When a multiplier is set, it replaces the
                                                    // divide-by-100 scaling: the raw strike is
                                                    // multiplied by 10 to the minus multiplier. For
                                                    // example 12550 with multiplier 2 gives "125.5000".
                                                    nNewStrikePrice = (Math.Round((double)(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1, 4)) * (1 / Math.Pow(10, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                                                }
                                                nStrikePrice = nNewStrikePrice.ToString("0.0000");
                                            }
                                        }
                                        // Nonzero strike: only OPTION requests can add, and the
                                        // formatted strikes must be equal as text. Example:
                                        // request 125.5 gives 125.5000; a record with raw strike
                                        // 12550 and no multiplier also gives 125.5000 and, with
                                        // matching symbol and session and a request expiry of 0 or
                                        // equal, is added. Unlike the zero-strike path, the option
                                        // type is not tested here beyond the key lookup.
                                        if (strExchangeSymbol != "")
                                        {
                                            if (strTemp.Equals(Symbol)
                                                    && (strExchSymbol.StartsWith(strExchangeSymbol)) &&
                                                    nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                            {
                                                if (Inst == "OPTION")
                                                {
                                                    if (objNStrikePriceString.Equals(nStrikePrice) &&
                                                       ((nExpiryDate == (int)nTmpnExpiryDate) || (nExpiryDate == 0)))
                                                    {
                                                        f_objLinkListICEEUROPEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                    }
                                                }

                                            }
                                        }
                                        else
                                        {
                                            if (strTemp.StartsWith(Symbol)
                                                    && nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                            {
                                                if (Inst == "OPTION")
                                                {
                                                    if (objNStrikePriceString.Equals(nStrikePrice))
                                                    {
                                                        if ((nExpiryDate == (int)nTmpnExpiryDate) || (nExpiryDate == 0))
                                                        {
                                                            f_objLinkListICEEUROPEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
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
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Appends every loaded symbol that the caller's list does not already hold. FAILURE is
        /// reported only when the list is still empty afterwards, so a caller passing a non-empty
        /// list gets SUCCESS even when nothing is loaded.
        /// </summary>
        public short GetICEEUROPEFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            string Symbol;
            IDictionaryEnumerator local_objReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            while (local_objReader.MoveNext())
            {
                Symbol = ((string)local_objReader.Key);
                if (false == f_strArrayListSymbol.Contains(Symbol))
                {
                    f_strArrayListSymbol.Add(Symbol);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOSymbol()",
                                    "GetICEEUROPEFAOSymbol() Failed.",
                                    TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                return CConstants.FAILURE;
            }

            return CConstants.SUCCESS;

        }

        /// <summary>
        /// Lists the upper-cased display symbols of records that fit the request's instrument,
        /// session, expiry and option type. Every FT code in the symbol table is scanned, and the
        /// request's code symbol does not narrow the result. Only zero-strike requests add
        /// anything, and each display symbol is added once.
        /// </summary>
        public short GetICEEUROPEFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            Hashtable tmpHashtable = new Hashtable();

            IDictionaryEnumerator local_objReader1 = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            IDictionaryEnumerator local_objExchReader = m_objICEEUROPEFAOExchangeSymbolHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;

            int nSessionIndicator = 1;
            string Symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string Inst = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (OptionType == "")
            {
                OptionType = "XX";
            }
            string nStrikePrice = "";
            double nNewStrikePrice = 0;
            double dbStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string objNStrikePriceString = Convert.ToString(dbStrikePrice.ToString("0.0000"));
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            // Every FT code is turned into a portfolio key with the request's instrument, session
            // and option type; codes whose key was never filed give an empty inner table and are
            // passed over.
            IDictionaryEnumerator objReader1 = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            while (objReader1.MoveNext())
            {
                int nFTCode = (int)objReader1.Value;
                string strCBFUTKey = "";
                if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode,
                                                Inst,
                                                nSessionIndicator,
                                                OptionType,
                                                ref strCBFUTKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOSymbol()",
                                        "CreatePortfolioKey() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                }
                else
                {
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode,
                                                ref strICEEUROPEFAOScripKey))
                    {
                    }
                    else
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];

                        }
                        if (objSymbolTable.Count != 0)
                        {
                            IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                            while (Enumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                                objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode,
                                                                      btExchangeSymbol,
                                                                      objTickerPlantICEFutureScripInfo))
                                {
                                }
                                else
                                {
                                    string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).ToUpper();
                                    int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    int nTmpInstrument = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                    string strExchangeSymbol = strExchSymbol.Substring(strExchSymbol.LastIndexOf(':') + 1);
                                    string strDispSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol).ToUpper();
                                    string strInstType = "";
                                    // The record's instrument id is mapped to the same FUTURE,
                                    // OPTION or SPREAD text the request uses; an unknown id gives
                                    // empty text, which only matches a request with an empty
                                    // instrument.
                                    switch (nTmpInstrument)
                                    {
                                        case CConstants.FUTURE:
                                            {
                                                strInstType = "FUTURE";
                                                break;
                                            }
                                        case CConstants.OPTION:
                                            {
                                                strInstType = "OPTION";
                                                break;
                                            }
                                        case CConstants.SPREAD:
                                            {
                                                strInstType = "SPREAD";
                                                break;
                                            }

                                    }
                                    // Zero-strike path: a request expiry of 0 matches any expiry
                                    // and the sessions must agree. OPTION additionally needs
                                    // option type ALL or an exact match; any other instrument adds
                                    // the display symbol once instrument, expiry and session
                                    // agree.
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0)
                                    {
                                        if ((nExpiryDate == 0 || nExpiryDate == nTmpnExpiryDate) && nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                        {
                                            if ((Inst == strInstType))
                                            {
                                                if (Inst == "OPTION")
                                                {
                                                    if ((OptionType == "ALL") || (OptionType == strOptionType))
                                                    {
                                                        if (false == f_strArrayListSymbol.Contains(strDispSymbol))
                                                        {
                                                            f_strArrayListSymbol.Add(strDispSymbol);
                                                        }
                                                    }
                                                }
                                                else if (false == f_strArrayListSymbol.Contains(strDispSymbol))
                                                {
                                                    f_strArrayListSymbol.Add(strDispSymbol);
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
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Lists exchange symbols, as the text after the last colon with backslashes turned into
        /// spaces, of records whose symbol matches the request's code symbol. The outer loop walks
        /// the display-symbol table and repeats the whole FT-code scan for each entry. The Contains
        /// checks keep each exchange symbol once despite the repeated scans.
        /// </summary>
        public short GetICEEUROPEFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            Hashtable tmpHashtable = new Hashtable();

            
            IDictionaryEnumerator local_objExchReader = m_objICEEUROPEFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator local_objReader1 = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;

            int nSessionIndicator;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string Inst = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

            string strNewExchangeSymbol = "";
            string nStrikePrice = "";
            double nNewStrikePrice = 0;
            double dbStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string objNStrikePriceString = Convert.ToString(dbStrikePrice.ToString("0.0000"));
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            if (OptionType == "")
            {
                OptionType = "XX";
            }

            while (local_objExchReader.MoveNext())
            {
                string strExchSymbol = ((string)local_objExchReader.Value);
                strExchSymbol = strExchSymbol.ToUpper();
                // Reset restarts the FT-code enumerator so each display-table entry sees every FT
                // code from the beginning; without it only the first outer pass would scan
                // anything.
                local_objReader1.Reset();

                while (local_objReader1.MoveNext())
                {
                    int nFTCode = (int)local_objReader1.Value;
                    string strCBFUTKey = "";
                    if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                    CConstants.INSTRUMENTTYPE_FUTIDX,
                                                    nFTCode,
                                                    Inst,
                                                    nSessionIndicator,
                                                    OptionType,
                                                    ref strCBFUTKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOExchangeSymbol()",
                                            "CreatePortfolioKey() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                    }
                    else
                    {
                        string strICEEUROPEFAOScripKey = "";
                        if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                    CConstants.INSTRUMENTTYPE_FUTIDX,
                                                    nFTCode,
                                                    ref strICEEUROPEFAOScripKey))
                        {
                        }
                        else
                        {
                            CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                            if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                            {
                                objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                            }

                            Hashtable objSymbolTable = new Hashtable();
                            if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                            {
                                objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];

                            }
                            if (objSymbolTable.Count != 0)
                            {
                                IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                                while (Enumerator.MoveNext())
                                {
                                    byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                                    objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                    if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode,
                                                                          btExchangeSymbol,
                                                                          objTickerPlantICEFutureScripInfo))
                                    {
                                    }
                                    else
                                    {
                                        string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                        int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        string strExchSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        // Keeps only the part after the last colon; a symbol with
                                        // no colon is kept whole because LastIndexOf returns -1
                                        // and Substring(0) copies all of it. Example: X:ABC\D
                                        // becomes ABC D once the backslash is replaced.
                                        string strTmpExchangeSymbol = strExchSymbol1.Substring(strExchSymbol1.LastIndexOf(':') + 1);

                                        if (strTmpExchangeSymbol.Contains("\\"))
                                        {
                                            strTmpExchangeSymbol = strTmpExchangeSymbol.Replace("\\", " ");
                                        }


                                        // Zero strike: the record symbol, trimmed but not
                                        // upper-cased, must equal the request's code symbol
                                        // exactly; a request expiry of 0 matches any expiry and
                                        // the sessions must agree. FUTURE adds the exchange symbol
                                        // directly, and OPTION needs option type ALL or an exact
                                        // match.
                                        if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0)
                                        {
                                            if (strNewExchangeSymbol != "")
                                            {
                                                if (strTemp.Equals(strSymbol)
                                                        && (strTmpExchangeSymbol.StartsWith(strNewExchangeSymbol)) &&
                                                        (nExpiryDate == 0 || nExpiryDate == nTmpnExpiryDate) &&
                                                        nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                {
                                                    if (Inst == "FUTURE")
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTmpExchangeSymbol))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTmpExchangeSymbol);
                                                        }
                                                    }
                                                    else if (Inst == "OPTION")
                                                    {
                                                        if ((OptionType == "ALL") || (OptionType == strOptionType))
                                                        {
                                                            if (false == f_strArrayListExchangeSymbol.Contains(strTmpExchangeSymbol))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(strTmpExchangeSymbol);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (strTemp.Equals(strSymbol)
                                                        && (nExpiryDate == 0 || nExpiryDate == nTmpnExpiryDate) &&
                                                        nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                {
                                                    if (Inst == "FUTURE")
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTmpExchangeSymbol))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTmpExchangeSymbol);
                                                        }
                                                    }
                                                    else if (Inst == "OPTION")
                                                    {
                                                        if ((OptionType == "ALL") || (OptionType == strOptionType))
                                                        {
                                                            if (false == f_strArrayListExchangeSymbol.Contains(strTmpExchangeSymbol))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(strTmpExchangeSymbol);
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // Strike text for the record is built as in the
                                            // portfolio search: raw value when the request text
                                            // has no dot, otherwise raw divided by 100 or scaled
                                            // by the multiplier, formatted to four decimals.
                                            if (!(objNStrikePriceString.Contains(".")))
                                            {
                                                nStrikePrice = Convert.ToString(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice);
                                            }
                                            else
                                            {
                                                if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                                {

                                                    nNewStrikePrice = Math.Round((double)(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 100, 4);
                                                    if ((objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0))
                                                    {
                                                        nNewStrikePrice = (Math.Round((double)(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1, 4)) * (1 / Math.Pow(10, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                                                    }
                                                    nStrikePrice = nNewStrikePrice.ToString("0.0000");
                                                }
                                            }


                                            // Nonzero strike: the match uses the upper-cased
                                            // symbol from the current display-table entry, which
                                            // must equal the request's code symbol, so only
                                            // display entries mapped to that symbol can add. Only
                                            // OPTION requests add, and they need equal strike text
                                            // and a request expiry of 0 or equal to the record's.
                                            if (strNewExchangeSymbol != "")
                                            {
                                                if (strExchSymbol.Equals(strSymbol)
                                                        && (strTmpExchangeSymbol.StartsWith(strNewExchangeSymbol)) &&
                                                        nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                {
                                                    if (Inst == "OPTION")
                                                    {
                                                        if (objNStrikePriceString == nStrikePrice &&
                                                           ((nExpiryDate == nTmpnExpiryDate) ||
                                                               (nExpiryDate == 0)))
                                                        {
                                                            if (false == f_strArrayListExchangeSymbol.Contains(strTmpExchangeSymbol))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(strTmpExchangeSymbol);
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                if (strExchSymbol.Equals(strSymbol) &&
                                                        nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                {
                                                    if (Inst == "OPTION")
                                                    {
                                                        if ((objNStrikePriceString == nStrikePrice) &&
                                                           ((nExpiryDate == nTmpnExpiryDate) ||
                                                               (nExpiryDate == 0)))
                                                        {
                                                            if (false == f_strArrayListExchangeSymbol.Contains(strTmpExchangeSymbol))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(strTmpExchangeSymbol);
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
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Collects normal-market expiry dates for one FT code from the cut exchange-symbol map,
        /// kept in ascending order by the SortedList. The lookup key is the caller's exchange
        /// symbol up to its first backslash; without a backslash strDispSymbol stays empty. For an
        /// expiry seen twice, the first record read keeps its entry.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)

        {
            short sSession = CConstants.NORMAL_MARKET;
            string strDispSymbol = "";

            int nIndex = f_strExchangeSymbol.IndexOf("\\");
            if (nIndex != -1)
            {
                strDispSymbol = f_strExchangeSymbol.Substring(0, nIndex);
            }

            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;
            CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
            string strICEEUROPEFAOScripKey = "";
            if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                f_nFTCode,
                                                ref strICEEUROPEFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", "  GetExpiryDates()",
                                    "CreateKey() Failed.",
                                    TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
            }

            // A CreateKey failure above is only logged and the method goes on. An FT code with no
            // detail returns SUCCESS and leaves the caller's list unchanged.
            if (m_objICEEUROPEFAOScripInfoHashtable.ContainsKey(strICEEUROPEFAOScripKey))
            {

                objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];

            }
            else
            {
                return CConstants.SUCCESS;
            }

            // The list under the display key can hold exchange symbols of other FT codes; each
            // fetch is made with f_nFTCode, so only records of that code can be found and the
            // others are passed over.
            if (m_objICEEUROPEFAOExchangeDisplayHashTable.ContainsKey(strDispSymbol))
            {
                ArrayList objSymbolTable = (ArrayList)m_objICEEUROPEFAOExchangeDisplayHashTable[strDispSymbol];
                for (int nIndexValue = 0; nIndexValue < objSymbolTable.Count; nIndexValue++)
                {
                    byte[] btExchangeSymbol = (byte[])objSymbolTable[nIndexValue];
                    objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                    if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(f_nFTCode,
                                                                          btExchangeSymbol,
                                                                          objTickerPlantICEFutureScripInfo))
                    {
                    }
                    else
                    {
                        string strExcSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        short nTmpSession = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                        // Only records in CConstants.NORMAL_MARKET count; records of any other
                        // session are ignored even when their expiry is new.
                        if (nTmpSession == sSession)
                        {
                            if (false == f_nSortedlistExpiryDates.Contains(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                            {
                                //Add expiry date as key, exchange symbol and first delivery date as value
                                f_nSortedlistExpiryDates.Add(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, new object[2] { strExcSymbolTemp, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate });
                            }
                        }
                    }
                }
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Appends distinct expiry dates of records that fit the request's code symbol, instrument,
        /// session and option type. With an exchange part in the code symbol, FT codes and records
        /// need an exact upper-case symbol match; without one a symbol prefix is enough. SUCCESS is
        /// returned also when no FT code matches, with the caller's list unchanged.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable tmpHashtable = new Hashtable();

            string strNewExchangeSymbol = "";
            string strSymbol = "";
            IDictionaryEnumerator local_objSymbolReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;

            int nSessionIndicator = 1;
            string Symbol = "";
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (OptionType == "")
            {
                OptionType = "XX";
            }
            double dbStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string objNStrikePriceString =  Convert.ToString(dbStrikePrice.ToString("0.0000"));
            string Inst = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            // Example: code symbol ABC DEF gives Symbol ABC and exchange part DEF; a symbol
            // without an inner space keeps the exchange part empty.
            if (strSymbol.Contains(" ") && strSymbol.IndexOf(" ") != strSymbol.Length-1)
            {
                Symbol = strSymbol.Substring(0, strSymbol.IndexOf(" "));
                strNewExchangeSymbol = strSymbol.Substring(strSymbol.IndexOf(" ") + 1).Trim();

            }
            else
            {
                Symbol = strSymbol.Trim();
            }
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            while (local_objSymbolReader.MoveNext())
            {
                string strSymobl = ((string)local_objSymbolReader.Key);
                strSymobl = strSymobl.ToUpper();
                // Without an exchange filter, Symbol is reset to the full untrimmed code symbol
                // on every pass. With an exchange filter, the split part computed above is kept,
                // and an FT code is kept only if its upper-cased symbol equals it.
                if (strNewExchangeSymbol == "")
                {
                    Symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                }
                if (strNewExchangeSymbol != "")
                {
                    if (strSymobl.Equals(Symbol))
                    {
                        nFTCode = (int)local_objSymbolReader.Value;
                        if (false == tmpHashtable.Contains(nFTCode.ToString()))
                        {
                            tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else if (strSymobl.StartsWith(Symbol))
                {
                    nFTCode = (int)local_objSymbolReader.Value;
                    if (false == tmpHashtable.Contains(nFTCode.ToString()))
                    {
                        tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }
            if (tmpHashtable.Count == 0)
            {
                return CConstants.SUCCESS;
            }
            IDictionaryEnumerator local_objIntSymbolReader = tmpHashtable.GetEnumerator();
            while (local_objIntSymbolReader.MoveNext())
            {
                int nFTCode1 = (int)local_objIntSymbolReader.Value;
                string strCBFUTKey = "";
                if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                Inst,
                                                nSessionIndicator,
                                                OptionType,
                                                ref strCBFUTKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()",
                                        "CreatePortfolioKey() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                }
                else
                {
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                ref strICEEUROPEFAOScripKey))
                    {
                    }
                    else
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];

                        }
                        if (objSymbolTable.Count != 0)
                        {
                            IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                            while (Enumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                                objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode1,
                                                                      btExchangeSymbol,                                                                 
                                                                      objTickerPlantICEFutureScripInfo))
                                {
                                }
                                else
                                {
                                    // An expiry already in the caller's list is skipped before any
                                    // other test, so the list stays free of repeats, values the
                                    // caller put there included.
                                    int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    if (false == f_nArrayExpiryDates.Contains(nTmpnExpiryDate))
                                    {
                                        string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).ToUpper();
                                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        string strTmpExchangeSymbol = strExchSymbol.Substring(strExchSymbol.LastIndexOf(':') + 1);
                                        // With an exchange part the upper-cased record symbol must
                                        // equal Symbol. Without one, StartsWith on the empty
                                        // exchange part holds for every record, so symbol prefix,
                                        // session and option type decide.
                                        if (strNewExchangeSymbol != "")
                                        {
                                            if (strTemp.Equals(Symbol) &&
                                                    nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                                    OptionType != "" && OptionType == strOptionType)
                                            {
                                                f_nArrayExpiryDates.Add(nTmpnExpiryDate);
                                            }
                                        }
                                        else if (strTemp.StartsWith(Symbol) &&
                                                strTmpExchangeSymbol.StartsWith(strNewExchangeSymbol) &&
                                                nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                                OptionType != "" && OptionType == strOptionType)
                                        {
                                            f_nArrayExpiryDates.Add(nTmpnExpiryDate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Groups matching records into one SortedList per display symbol, keyed by expiry date,
        /// and appends each SortedList, not single records, to the caller's list. Display symbols
        /// are matched against the code symbol by prefix, or by equality when m_bExactStatus is
        /// set, and each is mapped to its symbol to pick FT codes and records. A mapped symbol with
        /// no FT code ends the call with FAILURE before anything is appended.
        /// </summary>
        public short GetICEFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEEUROPEFAOScripMaster)
        {
            SortedList<int, CTickerPlantICEFutureScripInfo> objExpirySortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
            Hashtable objContractHashtable = new Hashtable();
            Hashtable tmpHashtable = new Hashtable();
            IDictionaryEnumerator objExchReader = m_objICEEUROPEFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objSymbolReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string OptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string strNewExchangeSymbol = "";
            if (OptionType == "")
            {
                OptionType = "XX";
            }
            string Inst = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable objMatchedSymbolTable = new Hashtable();
            string strDispSymbol = "";
            while (objExchReader.MoveNext())
            {
                strDispSymbol = ((string)objExchReader.Key);
                strDispSymbol = strDispSymbol.ToUpper();
                // The display keys are upper-cased but the code symbol is not, so a code symbol
                // with lower-case letters matches nothing. Example: code symbol AB without exact
                // status matches ABC and ABD; with exact status only AB itself.
                if ((strDispSymbol.StartsWith(strCodeSymbol) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) ||
                    (strDispSymbol.Equals(strCodeSymbol) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                {
                    objMatchedSymbolTable.Add((string)objExchReader.Key, (string)objExchReader.Value);
                }
            }
            // No display symbol matched: SUCCESS is returned with the caller's list unchanged.
            if (objMatchedSymbolTable.Count == 0)
            {
                return CConstants.SUCCESS;
            }
            objExchReader = objMatchedSymbolTable.GetEnumerator();
            while (objExchReader.MoveNext())
            {
                string strKeySymbol = objExchReader.Key.ToString();
                objSymbolReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
                tmpHashtable.Clear();
                while (objSymbolReader.MoveNext())
                {
                    string strSymobl = ((string)objSymbolReader.Key);
                    strSymobl = strSymobl.ToUpper();
                    // Every key in objMatchedSymbolTable came from the display table, so the
                    // lookup finds it and strNewExchangeSymbol becomes the mapped symbol,
                    // upper-cased. It is recomputed for each symbol key with the same result.
                    if (m_objICEEUROPEFAOExchangeSymbolHashTable.Contains(strKeySymbol))
                    {
                        strNewExchangeSymbol = m_objICEEUROPEFAOExchangeSymbolHashTable[strKeySymbol].ToString();
                    }
                    else
                    {
                        strNewExchangeSymbol = strKeySymbol;
                    }
                    strNewExchangeSymbol = strNewExchangeSymbol.ToUpper();
                    if (strSymobl.StartsWith(strNewExchangeSymbol))
                    {
                        nFTCode = (int)objSymbolReader.Value;
                        if (false == tmpHashtable.Contains(nFTCode.ToString()))
                        {
                            tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                // Returning here drops contracts already grouped for earlier display symbols,
                // since the append loop at the end is never reached.
                if (tmpHashtable.Count == 0)
                {
                    return CConstants.FAILURE;
                }
                IDictionaryEnumerator objHashEnumerator = tmpHashtable.GetEnumerator();
                while (objHashEnumerator.MoveNext())
                {
                    int nFTCode1 = (int)objHashEnumerator.Value;
                    string strCBFUTKey = "";
                    // A portfolio-key failure also ends the whole call with FAILURE and nothing
                    // appended.
                    if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                    CConstants.INSTRUMENTTYPE_FUTIDX,
                                                    nFTCode1,
                                                    Inst,
                                                    nSessionIndicator,
                                                    OptionType,
                                                    ref strCBFUTKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()",
                                            " CreatePortfolioKey() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE != CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                ref strICEEUROPEFAOScripKey))
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];
                        }
                        if (objSymbolTable.Count != 0)
                        {
                            IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                            while (Enumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                                objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                if (CConstants.FAILURE != objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode1,
                                                                      btExchangeSymbol,
                                                                      objTickerPlantICEFutureScripInfo))
                                {
                                    string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    string strScripDispSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol);
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strTmpStrikePrice = Convert.ToString(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice);
                                    int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    strNewExchangeSymbol = strNewExchangeSymbol.ToUpper();
                                    // Record filter: the upper-cased record symbol must equal the
                                    // mapped symbol, the sessions must agree, the request
                                    // instrument must be FUTURE or OPTION, and the record option
                                    // type must equal the request's, which is XX when the
                                    // request's was empty.
                                    if (strTemp.ToUpper().Equals(strNewExchangeSymbol) &&
                                            nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        if (Inst == "OPTION" || Inst == "FUTURE")
                                        {
                                            if (OptionType == strOptionType)
                                            {
                                                // When the mapped symbol differs from the display
                                                // key, records of the FT code can belong to other
                                                // display symbols, so only records whose own display
                                                // symbol equals the key are kept. The first record
                                                // for a key also needs a strike whose text equals
                                                // the request's and an expiry above 0; later ones
                                                // only need a new expiry above 0.
                                                if (strNewExchangeSymbol != strKeySymbol)
                                                {
                                                    if (strScripDispSymbol == strKeySymbol)
                                                    {
                                                        if (objContractHashtable.Contains(strKeySymbol))
                                                        {
                                                            if (nTmpnExpiryDate > 0)
                                                            {
                                                                objExpirySortedList = (SortedList<int, CTickerPlantICEFutureScripInfo>)objContractHashtable[strKeySymbol];
                                                                if (!objExpirySortedList.ContainsKey(nTmpnExpiryDate))
                                                                {
                                                                    objExpirySortedList.Add(nTmpnExpiryDate, objTickerPlantICEFutureScripInfo);
                                                                    objContractHashtable[strKeySymbol] = objExpirySortedList;
                                                                }
                                                            }
                                                        }
                                                        else if (strStrikePrice != "")
                                                        {
                                                            // Both sides are plain number text: a request strike
                                                            // of 0 gives 0 and meets records whose raw strike is
                                                            // 0, while a request of 125.5 meets only a raw value
                                                            // written as 125.5, not a scaled 12550.
                                                            if (strStrikePrice == strTmpStrikePrice && nTmpnExpiryDate > 0)
                                                            {
                                                                objExpirySortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                                objExpirySortedList.Add(nTmpnExpiryDate, objTickerPlantICEFutureScripInfo);
                                                                objContractHashtable[strKeySymbol] = objExpirySortedList;
                                                            }
                                                        }
                                                        else if (nTmpnExpiryDate > 0)
                                                        {
                                                            objExpirySortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                            objExpirySortedList.Add(nTmpnExpiryDate, objTickerPlantICEFutureScripInfo);
                                                            objContractHashtable[strKeySymbol] = objExpirySortedList;
                                                        }
                                                    }
                                                }
                                                else if (objContractHashtable.Contains(strKeySymbol))
                                                {
                                                    // When the display key equals the mapped symbol,
                                                    // each passing record is filed by its expiry with no
                                                    // strike test and no positive-expiry test, and the
                                                    // first record per expiry wins.
                                                    objExpirySortedList = (SortedList<int, CTickerPlantICEFutureScripInfo>)objContractHashtable[strKeySymbol];
                                                    if (!objExpirySortedList.ContainsKey(nTmpnExpiryDate))
                                                    {
                                                        objExpirySortedList.Add(nTmpnExpiryDate, objTickerPlantICEFutureScripInfo);
                                                        objContractHashtable[strKeySymbol] = objExpirySortedList;
                                                    }
                                                }
                                                else
                                                {
                                                    objExpirySortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                    objExpirySortedList.Add(nTmpnExpiryDate, objTickerPlantICEFutureScripInfo);
                                                    objContractHashtable[strKeySymbol] = objExpirySortedList;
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
            // Each value appended is a SortedList<int, CTickerPlantICEFutureScripInfo>, so readers
            // of the list must cast nodes to that type. The order between display symbols follows
            // Hashtable enumeration and is not defined.
            IDictionaryEnumerator objContractReader = objContractHashtable.GetEnumerator();
            while (objContractReader.MoveNext())
            {
                f_objLinkListICEEUROPEFAOScripMaster.AddNode(objContractReader.Value);
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Walks every detail's records and appends distinct expiry dates of records whose
        /// upper-cased symbol starts with f_strSymbol and whose option type starts with
        /// f_strOptionType; an empty option-type argument matches every record. f_strSymbol is
        /// compared as given, so it must be upper case to match.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator objReader = m_objICEEUROPEFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListICEEUROPEFAOScripMaster = new CLINKLIST();
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;
            CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail;
            string strSymbol = "";
            string strOptionType = "";
            while (objReader.MoveNext())
            {
                objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)objReader.Value;
                objLinkListICEEUROPEFAOScripMaster = new CLINKLIST();
                objICEEUROPEFAOScripDetail.GetICEEUROPEFAODetailRecords(objLinkListICEEUROPEFAOScripMaster);
                // A fresh list is made for each detail so the index runs over that FT code's
                // records only.
                for (int nIndex = 0; nIndex < objLinkListICEEUROPEFAOScripMaster.GetNoOfNodes(); nIndex++)
                {
                    objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objLinkListICEEUROPEFAOScripMaster.GetNode(nIndex);
                    if (objTickerPlantICEFutureScripInfo != null)
                    {
                        strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).ToUpper();
                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                        if (false == f_ArrayListExpiryDate.Contains(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) &&
                            strSymbol.StartsWith(f_strSymbol) && strOptionType.StartsWith(f_strOptionType))
                        {
                            f_ArrayListExpiryDate.Add(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
                        }
                    }
                    // The stop test runs after the add, so a record whose symbol only starts with
                    // f_strSymbol is added and then ends that FT code's scan. strSymbol changes
                    // only on non-null nodes, so after a null node the last record's symbol
                    // decides.
                    if (strSymbol != f_strSymbol)
                    {
                        break;
                    }
                }
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Looks up one record by FT code and raw exchange symbol and copies its expiry date out.
        /// FAILURE when the FT code is unknown or the fetch fails, and f_nExpiryDate is left
        /// untouched in both cases.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol,
                                   ref int f_nExpiryDate)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
            string strICEEUROPEFAOScripKey = "";
            CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
            if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                f_nFTCode,
                                                ref strICEEUROPEFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDate()",
                                    "CreateKey() Failed.",
                                    TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                return CConstants.FAILURE;
            }
            if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
            {
                objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                if (objICEEUROPEFAOScripDetail != null)
                {
                    if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(f_nFTCode,
                                                                            f_btExchangeSymbol,
                                                                            objTickerPlantICEFutureScripInfo))
                    {
                        return CConstants.FAILURE;
                    }
                    f_nExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return CConstants.FAILURE;
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Appends distinct expiry dates of OPTION records with a given symbol, option type,
        /// session and strike text. f_strSymbol is mapped through the display table to its symbol
        /// when present and used as given otherwise; FT codes are those whose upper-cased symbol
        /// starts with the result. FAILURE only when no FT code matches.
        /// </summary>
        public short GetExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable tmpHashtable = new Hashtable();

            IDictionaryEnumerator local_objExchSymbolReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator(); 
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;

            string nNewStrikePrice = "";
            double dbStrikePrice = 0;
            short nSessionIndicator = (short)f_nSessionIndicator;
            string OptionType = f_strOptionType;
            if (OptionType == "")
            {
                OptionType = "XX";
            }
            string Inst = "OPTION";
            string strNewExchangeSymbol = "";
            while (local_objExchSymbolReader.MoveNext())
            {
                string strSymobl = ((string)local_objExchSymbolReader.Key);
                strSymobl = strSymobl.ToUpper();
                // The mapping does not depend on the loop entry, so every pass computes the same
                // strNewExchangeSymbol; it is not upper-cased, while the keys it is compared with
                // are.
                if (m_objICEEUROPEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strNewExchangeSymbol = m_objICEEUROPEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    strNewExchangeSymbol = f_strSymbol;
                }
                if (strSymobl.StartsWith(strNewExchangeSymbol))
                {
                    nFTCode = (int)local_objExchSymbolReader.Value;
                    if (false == tmpHashtable.Contains(nFTCode.ToString()))
                    {
                        tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }
            // Unlike the portfolio searches, an empty candidate set is reported as FAILURE here.
            if (tmpHashtable.Count == 0)
            {
                return CConstants.FAILURE;
            }
            IDictionaryEnumerator local_objIntExchReader = tmpHashtable.GetEnumerator();
            while (local_objIntExchReader.MoveNext())
            {
                int nFTCode1 = (int)local_objIntExchReader.Value;
                string strCBFUTKey = "";
                if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                Inst,
                                                nSessionIndicator,
                                                OptionType,
                                                ref strCBFUTKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDateForStrikePrice()",
                                        "CreatePortfolioKey() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                }
                else
                {
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                ref strICEEUROPEFAOScripKey))
                    {
                    }
                    else
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];

                        }
                        // An FT code with no registered exchange symbols is skipped, and the
                        // search moves on to the next code.
                        if (objSymbolTable.Count == 0)
                        {
                            continue;
                        }
                        IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                        while (Enumerator.MoveNext())
                        {
                            byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                            objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode1,
                                                                  btExchangeSymbol,
                                                                  objTickerPlantICEFutureScripInfo))
                            {
                            }
                            else
                            {
                                string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                                // Strike text: a request without a dot is compared with the raw
                                // record value, so 12550 matches raw 12550 and the multiplier is
                                // not applied on this path.
                                if (!(f_strStrikePrice.Contains(".")))
                                {
                                    nNewStrikePrice = Convert.ToString(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice);
                                }
                                else
                                {
                                    if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                    {
                                        // In this method the default scaling is none: a raw value
                                        // of 12550 formats as "12550.0000". A nonzero multiplier
                                        // scales the raw value by 10 to the minus multiplier, so
                                        // 12550 with multiplier 2 gives "125.5000".
                                        dbStrikePrice = (double)objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;

                                        if ((objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0))
                                        {
                                            dbStrikePrice = (Math.Round((double)(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1, 4)) * (1 / Math.Pow(10, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier)); ;
                                        }
                                        nNewStrikePrice = dbStrikePrice.ToString("0.0000");
                                    }
                                }
                                // A match needs the trimmed record symbol to equal the mapped
                                // symbol exactly, equal strike text, the same session, and an
                                // option type equal to the request's, XX when an empty one was
                                // passed.
                                if (strSymbolTemp == strNewExchangeSymbol &&
                                       f_strStrikePrice == nNewStrikePrice  &&
                                        nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                        Inst == "OPTION" &&
                                        OptionType == strOptionType)
                                {
                                    // The last two characters of f_strSymbol must occur in the
                                    // record's exchange symbol: for ABCZ4 that is Z4. A symbol
                                    // shorter than two characters makes Substring throw
                                    // ArgumentOutOfRangeException.
                                    string strDispSymbol = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if (strExchSymbol.Contains(strDispSymbol))
                                    {
                                        if (false == f_nArrayExpiryDates.Contains(nTmpnExpiryDate))
                                        {
                                            f_nArrayExpiryDates.Add(nTmpnExpiryDate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return CConstants.SUCCESS;
        }
        /// <summary>
        /// Copies one unmarshalled file record into the class form the tables use. Byte fields are
        /// copied with fixed lengths: version 12, symbol 21, option type 3, exchange symbol 21,
        /// display symbol 51, description 101, spread month 26. Buffer.BlockCopy throws if either
        /// array is shorter, so the target object's arrays must already be at least that long, and
        /// these lengths must match those ConvertClassToStructInfo allocates.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFAOScripinfo, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.SegmentId;

            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0,
                            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode = f_stInfoFeedICEFAOScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate = f_stInfoFeedICEFAOScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode = f_stInfoFeedICEFAOScripinfo.ScripDetail.FTCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime = f_stInfoFeedICEFAOScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator = f_stInfoFeedICEFAOScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast = f_stInfoFeedICEFAOScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice = f_stInfoFeedICEFAOScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice = f_stInfoFeedICEFAOScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedICEFAOScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate = f_stInfoFeedICEFAOScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate = f_stInfoFeedICEFAOScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedICEFAOScripinfo.ScripDetail.RealtimeProcessFlag;

            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.Symbol, 0,
                            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.OptionType, 0,
                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.ExchangeSymbol, 0,
                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = f_stInfoFeedICEFAOScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision = f_stInfoFeedICEFAOScripinfo.ScripDetail.TPPrecision;

            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.DisplaySymbol, 0,
                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, 51);

            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.Description, 0,
                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, 101);

            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.SpreadMonth, 0,
                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, 26);
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Reads a master file of back-to-back fixed-size records from the masters folder under the
        /// startup path, appending one new record object per record to the caller's list. The scrip
        /// master file is read through the shared stream of the CGetICEEUROPEFAOScripFromFile
        /// singleton, rewound to the start and left open; any other file name is opened here and
        /// closed afterwards.
        /// </summary>
        public short GetICEScripMasterFileInfo(string f_strFileName, CLINKLIST f_objICEScripMasterList)
        {
            FileStream fileStream = null;
            string strAppStartUpPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CONSTANTS.MARKETVIEW_TERMINAL_MASTERS;
            // The folder is created if absent so the later file open or create cannot fail for
            // want of it.
            if (strAppStartUpPath != null)
            {
                if (!Directory.Exists(strAppStartUpPath))
                {
                    Directory.CreateDirectory(strAppStartUpPath);
                }
            }
            // Ensures exactly one backslash sits between the folder and the file name.
            if (!(strAppStartUpPath.EndsWith("\\")))
            {
                strAppStartUpPath = strAppStartUpPath + "\\";
            }
            string strPath = strAppStartUpPath + f_strFileName;

            // A missing scrip master file returns SUCCESS with nothing read, and the shared stream
            // is not touched.
            if (f_strFileName == CONSTANTS.FILENAME_ICE_INFEED_SCRIP_MSTR)
            {
                if (false == File.Exists(strPath))
                {
                    return CConstants.SUCCESS;
                }

                // The stream belongs to the singleton, so it is neither opened nor closed here;
                // the Seek makes each call read from the first record whatever position earlier
                // reads or writes left.
                fileStream = CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO;
                fileStream.Seek(0, SeekOrigin.Begin);

                // The buffer is sized to the marshalled struct, so each Read takes one record;
                // CheckFileSizeIntegrity tests that the file length is a whole multiple of this
                // size.
                byte[] objBytes = new byte[Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo))];
                while (fileStream.Read(objBytes, 0, objBytes.Length) > 0)
                {
                    tagInfoFeedICEFuturesScripInfo objICEEUROPEFAOScripinfo = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                    //Type of structure
                    IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(objICEEUROPEFAOScripinfo));
                    //Copy from byte array to unmanaged memory
                    Marshal.Copy(objBytes, 0, unmanagedPointer, Marshal.SizeOf(objICEEUROPEFAOScripinfo));
                    //Copy to new structure
                    objICEEUROPEFAOScripinfo = (tagInfoFeedICEFuturesScripInfo)Marshal.PtrToStructure(unmanagedPointer, objICEEUROPEFAOScripinfo.GetType());
                    // PtrToStructure has already produced a managed struct, so DestroyStructure
                    // only frees what the marshaller placed in the unmanaged block, and
                    // FreeCoTaskMem after AddNode releases the block itself.
                    Marshal.DestroyStructure(unmanagedPointer, objICEEUROPEFAOScripinfo.GetType());
                    //convert to class
                    ConvertStructToClassInfo(objICEEUROPEFAOScripinfo, objTickerPlantICEFutureScripInfo);
                    f_objICEScripMasterList.AddNode(objTickerPlantICEFutureScripInfo);
                    Marshal.FreeCoTaskMem(unmanagedPointer);
                }
            }
            else
            {
                // Other file names: a missing file is created empty first, so the read loop ends
                // at once and SUCCESS is returned with no nodes.
                if (!File.Exists(strPath))
                {
                    fileStream = new FileStream(strPath, FileMode.CreateNew);
                    fileStream.Close();
                }
                fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read);

                byte[] objBytes = new byte[Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo))];
                while (fileStream.Read(objBytes, 0, objBytes.Length) > 0)
                {
                    tagInfoFeedICEFuturesScripInfo objICEEUROPEFAOScripinfo = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                    //Type of structure
                    IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(objICEEUROPEFAOScripinfo));
                    //Copy from byte array to unmanaged memory
                    Marshal.Copy(objBytes, 0, unmanagedPointer, Marshal.SizeOf(objICEEUROPEFAOScripinfo));
                    //Copy to new structure
                    objICEEUROPEFAOScripinfo = (tagInfoFeedICEFuturesScripInfo)Marshal.PtrToStructure(unmanagedPointer, objICEEUROPEFAOScripinfo.GetType());
                    Marshal.DestroyStructure(unmanagedPointer, objICEEUROPEFAOScripinfo.GetType());
                    //convert to class
                    ConvertStructToClassInfo(objICEEUROPEFAOScripinfo, objTickerPlantICEFutureScripInfo);
                    f_objICEScripMasterList.AddNode(objTickerPlantICEFutureScripInfo);
                    Marshal.FreeCoTaskMem(unmanagedPointer);

                }
                fileStream.Close();
            }

            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Indexes a list of records into all tables in list order. Nodes that are null or have a
        /// zero real-time process flag are skipped entirely, time bounds included. For BINARY
        /// transfers each accepted record gets a record number that WriteICEEUROPEFAOScrip later
        /// turns into a file offset; COMPRESSED transfers give 0. The first indexer failure stops
        /// the load with FAILURE, leaving earlier records indexed.
        /// </summary>
        public short LoadICEScripMasterFileInfo(CLINKLIST f_objICEEUROPEFAOScripMasterList, TransferType f_enumTransferType)
        {

            CTickerPlantICEFutureScripInfo objInfoObject = null;
            int nTotalNode = f_objICEEUROPEFAOScripMasterList.GetNoOfNodes();

            bool bMinTimeSeeded = false;
            if (f_enumTransferType == TransferType.BINARY)
            {
                // Only BINARY restarts the counter; other transfer types keep its old value until
                // an accepted COMPRESSED record sets it to -1.
                m_nRecordNo = CConstants.FIRST;
            }
            for (int nIndex = CConstants.FIRST; nIndex < nTotalNode; nIndex++)
            {
                if (nIndex == CConstants.FIRST)
                {
                    objInfoObject = (CTickerPlantICEFutureScripInfo)f_objICEEUROPEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objInfoObject = (CTickerPlantICEFutureScripInfo)f_objICEEUROPEFAOScripMasterList.GetNextNode();
                }
                if (objInfoObject != null && objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag != 0)
                {
                    if (false == bMinTimeSeeded)
                    {
                        // The minimum is seeded from the first accepted node.
                        m_nMinTime = objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                        bMinTimeSeeded = true;
                    }
                    if (f_enumTransferType == TransferType.BINARY)
                    {
                        // The number comes from the loop index, not from m_nRecordNo, so skipped
                        // nodes still use up a number and each record keeps the number its list
                        // position gives it.
                        objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                        m_nRecordNo = m_nRecordNo + 1;
                    }
                    else if (f_enumTransferType == TransferType.COMPRESSED)
                    {
                        objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // For each record the scrip table is filled first, then the filtered table,
                    // then the symbol maps; a failure in a later step leaves that record in the
                    // earlier tables only.
                    if (CConstants.FAILURE == AddOrUpdateICEEUROPEFAOScrip(objInfoObject))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()",
                                            "AddOrUpdateICEEUROPEFAOScrip() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }

                    if (CConstants.FAILURE == AddOrUpdateICEEUROPEFAOFilteredScrip(objInfoObject))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()",
                                            "AddOrUpdateICEEUROPEFAOFilteredScrip() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }

                    if (CConstants.FAILURE == AddOrUpdateICEEUROPEFAOSymbolAndFTCode(objInfoObject))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()",
                                            "AddOrUpdateICEEUROPEFAOSymbolAndFTCode() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }
                }
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Recomputes record numbers and the update-time bounds over a list without touching any
        /// table. Unlike the load, every non-null node counts whatever its real-time flag, and the
        /// minimum is seeded only from the node at index CConstants.FIRST, so a null first node
        /// leaves the previous minimum as the starting value.
        /// </summary>
        public short ModifyTimeParameterForICEEUROPEFAOScripMasterFileInfo(CLINKLIST f_objICEEUROPEFAOScripMasterList, TransferType f_enumTransferType)
        {

            CTickerPlantICEFutureScripInfo objInfoObject = null;
            int nTotalNode = f_objICEEUROPEFAOScripMasterList.GetNoOfNodes();
            if (f_enumTransferType == TransferType.BINARY)
            {
                m_nRecordNo = CConstants.FIRST;
            }
            for (int nIndex = CConstants.FIRST; nIndex < nTotalNode; nIndex++)
            {
                if (nIndex == CConstants.FIRST)
                {
                    objInfoObject = (CTickerPlantICEFutureScripInfo)f_objICEEUROPEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objInfoObject = (CTickerPlantICEFutureScripInfo)f_objICEEUROPEFAOScripMasterList.GetNextNode();
                }
                if (objInfoObject != null)
                {
                    if (nIndex == CConstants.FIRST)
                    {
                        m_nMinTime = objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.BINARY)
                    {
                        objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                        m_nRecordNo = m_nRecordNo + 1;

                    }
                    else if (f_enumTransferType == TransferType.COMPRESSED)
                    {
                        objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // Same bound updates as AddOrUpdateICEEUROPEFAOScrip; the maximum only rises
                    // and is never reseeded.
                    if (objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }
                    if (objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return CConstants.SUCCESS;
        }



        /// <summary>
        /// Finds one record for a quick-watch request and puts it in the ref argument. FT codes
        /// come from the symbol mapped from f_strSymbol through the display table, upper-cased and
        /// matched by prefix; FAILURE when none or when a portfolio key cannot be built. If nothing
        /// matches, SUCCESS is returned and the caller's object is unchanged.
        /// </summary>
        public short GetICEEUROPEFAOQuickWatch(string f_strInstrument,
                                          string f_strSymbol,
                                          string f_strOptionType,
                                          string f_strStrikePrice,
                                          int f_nExpiryDate,
                                          int f_nSessionIndicator,
                                          ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)

        {
            Hashtable tmpHashtable = new Hashtable();

            IDictionaryEnumerator objSymbolReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            CLINKLIST objICEEUROPEFAOScripMaster = new CLINKLIST();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;


            int nSessionIndicator;
            double dbStrikePrice = 0;
            string strOptionType = f_strOptionType;
            double dbStrikePriceFromFile = 0;
            string tempSymbol = "";
            // N/A and empty both mean no option type and become XX, which is also what the futures
            // branch below requires.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            while (objSymbolReader.MoveNext())
            {
                string strSymobl = ((string)objSymbolReader.Key);

                strSymobl = strSymobl.ToUpper();
                if (m_objICEEUROPEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    tempSymbol = m_objICEEUROPEFAOExchangeSymbolHashTable[f_strSymbol].ToString().ToUpper();
                }
                else
                {
                    tempSymbol = f_strSymbol;
                }
                if (strSymobl.StartsWith(tempSymbol))
                {
                    nFTCode = (int)objSymbolReader.Value;
                    if (false == tmpHashtable.Contains(nFTCode.ToString()))
                    {
                        tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }
            if (tmpHashtable.Count == 0)
            {
                return CConstants.FAILURE;
            }
            IDictionaryEnumerator objHashEnumerator = tmpHashtable.GetEnumerator();
            // Each candidate FT code is searched in turn and a later match overwrites an earlier
            // one, so with several matching FT codes the last one enumerated wins.
            while (objHashEnumerator.MoveNext())
            {
                int nFTCode1 = (int)objHashEnumerator.Value;
                string strCBFUTKey = "";
                if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                f_strInstrument,
                                                f_nSessionIndicator,
                                                strOptionType,
                                                ref strCBFUTKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOQuickWatch()",
                                        "CreatePortfolioKey() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                    return CConstants.FAILURE;
                }
                else
                {
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                ref strICEEUROPEFAOScripKey))
                    {
                    }
                    else
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        CLINKLIST objLinkListICEEUROPEFAOScripMaster = new CLINKLIST();
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];

                        }
                        if (objSymbolTable.Count != 0)
                        {
                            IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                            while (Enumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                                objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode1,
                                                                      btExchangeSymbol,
                                                                      objTickerPlantICEFutureScripInfo))
                                {
                                }
                                else
                                {
                                    string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    string tmpOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                    string strDispSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol);
                                    strExchSymbol = strExchSymbol.Substring(strExchSymbol.LastIndexOf(':') + 1);
                                    nSessionIndicator = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                                    // Futures branch, taken for an empty strike with instrument
                                    // FUTURE: the upper-cased request symbol must equal the
                                    // record's trimmed display symbol as stored, option type must
                                    // be XX, and expiry and session must be equal. break only
                                    // leaves the exchange-symbol loop, not the FT-code loop.
                                    if ((f_strStrikePrice == "") && (f_strInstrument == "FUTURE"))
                                    {
                                        if (f_strSymbol.ToUpper().Equals(strDispSymbol) &&
                                            f_nSessionIndicator == nSessionIndicator &&
                                            strOptionType == "XX" &&
                                            f_nExpiryDate == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate)
                                        {
                                            f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripInfo;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        double strStrikePrice = 0;
                                        if (f_strStrikePrice != "")
                                        {
                                            strStrikePrice = Convert.ToDouble(f_strStrikePrice);
                                            if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                            {
                                                dbStrikePriceFromFile = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;

                                            }
                                            if ((objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0))
                                            {
                                                strStrikePrice = strStrikePrice * Math.Pow(10, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
                                            }
                                        }

                                        // Here the request symbol is compared with the display
                                        // symbol without upper-casing, and the record option type
                                        // need only start with the request's, so a request of C
                                        // matches record types starting with C.
                                        if (f_strSymbol.Equals(strDispSymbol) && tmpOptionType.StartsWith(strOptionType)
                                            && dbStrikePriceFromFile == strStrikePrice
                                                && f_nExpiryDate == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate
                                                && f_nSessionIndicator == nSessionIndicator)
                                        {
                                            f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripInfo;
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return CConstants.SUCCESS;
        }


        /// <summary>
        /// Appends distinct expiry dates of records for a symbol, option type, instrument and
        /// session. FT codes are found by prefix on the mapped, upper-cased symbol; FAILURE only
        /// when none. With f_bExactmatch the record symbol must equal the mapped symbol and its
        /// upper-cased display symbol must equal f_strSymbol; without it a symbol prefix is enough.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable tmpHashtable = new Hashtable();

            IDictionaryEnumerator objSymbolReader = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            CLINKLIST objLinkListICEEUROPEFAOScripMaster = new CLINKLIST();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;



            int nSessionIndicator = f_nSessionIndicator;
            string OptionType = f_strOptionType;
            string strNewExchangeSymbol = "";
            if (OptionType == "")
            {
                OptionType = "XX";
            }

            string Inst = f_strInstrument;
            while (objSymbolReader.MoveNext())
            {
                string strSymobl = ((string)objSymbolReader.Key);
                strSymobl = strSymobl.ToUpper();


                // When f_strSymbol is not a display symbol it is used as given, not upper-cased,
                // so it must already be upper case to match the upper-cased symbol keys.
                if (m_objICEEUROPEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strNewExchangeSymbol = m_objICEEUROPEFAOExchangeSymbolHashTable[f_strSymbol].ToString().ToUpper();
                }
                else
                {
                    strNewExchangeSymbol = f_strSymbol;
                }

                if (strSymobl.StartsWith(strNewExchangeSymbol))
                {
                    nFTCode = (int)objSymbolReader.Value;
                    if (false == tmpHashtable.Contains(nFTCode.ToString()))
                    {
                        tmpHashtable.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }
            if (tmpHashtable.Count == 0)
            {
                return CConstants.FAILURE;
            }
            IDictionaryEnumerator objHashEnumerator = tmpHashtable.GetEnumerator();
            while (objHashEnumerator.MoveNext())
            {
                int nFTCode1 = (int)objHashEnumerator.Value;
                string strCBFUTKey = "";
                if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                Inst,
                                                nSessionIndicator,
                                                OptionType,
                                                ref strCBFUTKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()",
                                        "CreatePortfolioKey() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                }
                else
                {
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode1,
                                                ref strICEEUROPEFAOScripKey))
                    {
                    }
                    else
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                        if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                        {
                            objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                        }
                        Hashtable objSymbolTable = new Hashtable();
                        if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                        {
                            objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];
                        }
                        // An FT code with no registered exchange symbols is skipped, and the
                        // remaining codes are still searched.
                        if (objSymbolTable.Count == 0)
                        {
                            continue;
                        }
                        IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                        while (Enumerator.MoveNext())
                        {
                            byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                            objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode1,
                                                                  btExchangeSymbol,
                                                                  objTickerPlantICEFutureScripInfo))
                            {
                            }
                            else
                            {
                                string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).ToUpper();
                                int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                string strDispSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol).ToUpper();
                                int nTmpInstrument = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
                                string strInstType = "";
                                // The record's instrument id is turned into FUTURE, OPTION or
                                // SPREAD text so it can be compared with the requested instrument;
                                // any other id gives empty text.
                                switch (nTmpInstrument)
                                {
                                    case CConstants.FUTURE:
                                        {
                                            strInstType = "FUTURE";
                                            break;
                                        }
                                    case CConstants.OPTION:
                                        {
                                            strInstType = "OPTION";
                                            break;
                                        }
                                    case CConstants.SPREAD:
                                        {
                                            strInstType = "SPREAD";
                                            break;
                                        }

                                }
                                // Exact mode also compares f_strSymbol with the upper-cased
                                // display symbol, so a lower-case argument never matches there.
                                if (f_bExactmatch == true)
                                {
                                    if ((strTemp.Equals(strNewExchangeSymbol)) &&
                                            nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        if ((Inst == strInstType)
                                            && (OptionType == strOptionType) && strDispSymbol == f_strSymbol)
                                        {
                                            if (false == f_nArrayExpiryDates.Contains(nTmpnExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(nTmpnExpiryDate);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Prefix mode drops the display-symbol test, so every display
                                    // symbol under the matching symbols contributes its expiry.
                                    if (strTemp.StartsWith(strNewExchangeSymbol) &&
                                            nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        if ((Inst == strInstType)
                                            && (OptionType == strOptionType))
                                        {
                                            if (false == f_nArrayExpiryDates.Contains(nTmpnExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(nTmpnExpiryDate);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return CConstants.SUCCESS;
        }


        /// <summary>
        /// Builds the marshalable struct from a record, giving every byte field a new array of the
        /// same fixed length that ConvertStructToClassInfo copies. The source arrays must be at
        /// least that long, or Buffer.BlockCopy throws.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripinfo)
        {
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.FTCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePrice = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag;

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0,
                                f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol, 0, 21);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0,
                                f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType, 0, 3);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0,
                                f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.InstrumentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.TPPrecision = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0,
                                f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0,
                                f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description, 0, 101);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0,
                                f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth, 0, 26);
            
            return CConstants.SUCCESS;
        }


        /// <summary>
        /// Returns SUCCESS when the size is a whole number of records. Example: with a record size
        /// of S bytes, 3S passes and 3S plus 1 fails; a size of 0 also passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo)) == 0))
            {
                return CConstants.SUCCESS;
            }
            else
            {
                return CConstants.FAILURE;
            }

        }

        /// <summary>
        /// Queues each non-null record in the list for write-back, keyed by FT code plus exchange
        /// symbol. A key already queued keeps its first object, so a later change to the same
        /// record is ignored until WriteICEEUROPEFAOScrip clears the queue. Only the queue changes;
        /// the lookup tables are left as they are.
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objICEEUROPEFAOScripMasterList)
        {

            CTickerPlantICEFutureScripInfo objInfoObject = null;

            int nTotalNode = f_objICEEUROPEFAOScripMasterList.GetNoOfNodes();

            for (int nIndex = CConstants.FIRST; nIndex < nTotalNode; nIndex++)
            {
                if (nIndex == CConstants.FIRST)
                {
                    objInfoObject = (CTickerPlantICEFutureScripInfo)f_objICEEUROPEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objInfoObject = (CTickerPlantICEFutureScripInfo)f_objICEEUROPEFAOScripMasterList.GetNextNode();
                }
                if (objInfoObject != null)
                {
                   
                    string strICEEUROPEFAOScripKey = "";
                    // This four-argument CreateKey belongs to CICEEUROPEFAOScripDetail and
                    // includes the exchange symbol, unlike the three-field key of this class;
                    // WriteICEEUROPEFAOScrip hands it back to the detail to find the record
                    // number.
                    if (CConstants.FAILURE == CICEEUROPEFAOScripDetail.CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                objInfoObject.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                                objInfoObject.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,
                                                ref strICEEUROPEFAOScripKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " AddInChangeRecordsHash()",
                                            " CreateKey() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }

                    if (!m_objUpdatedKeyHashTable.Contains(strICEEUROPEFAOScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strICEEUROPEFAOScripKey, objInfoObject);
                    }
                }
            }
            return CConstants.SUCCESS;
        }

        /// <summary>
        /// Writes each queued record over its own slot in the master file through the shared
        /// stream. The slot comes from the record number held by the FT code's detail, which
        /// replaces the queued object's own number; the byte offset is the record number minus one,
        /// times the record size, so record 3 lands at 2S.
        /// </summary>
        public short WriteICEEUROPEFAOScrip()
        {
            try
            {
                FileStream objFileStreamWrite;
                string strAppStartUpPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CONSTANTS.MARKETVIEW_TERMINAL_MASTERS + "\\" + CONSTANTS.FILENAME_ICE_INFEED_SCRIP_MSTR;
                objFileStreamWrite = CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO;
                IDictionaryEnumerator objReader = m_objUpdatedKeyHashTable.GetEnumerator();
                while (objReader.MoveNext())
                {
                    string strICEEUROPEFAOScripKey = ((string)objReader.Key).ToString();
                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                    objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objReader.Value;
                    string strICEEUROPEFAOScripKeyInHash = "";

                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                        objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                                        ref strICEEUROPEFAOScripKeyInHash))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " WriteICEEUROPEFAOScrip()",
                                            " CreateKey() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }

                    // An unknown FT code logs and returns FAILURE without clearing the queue, so a
                    // retry writes again every entry already written in this call.
                    if (m_objICEEUROPEFAOScripInfoHashtable.ContainsKey(strICEEUROPEFAOScripKeyInHash))
                    {
                        CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKeyInHash];
                        int nICEEUROPEFAORecordNo = 0;
                        // When the detail cannot find the queued key, the entry is passed over
                        // silently and nothing is written for it.
                        if (CConstants.FAILURE != objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(strICEEUROPEFAOScripKey, ref nICEEUROPEFAORecordNo))
                        {
                            if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo != nICEEUROPEFAORecordNo)
                            {
                                objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nICEEUROPEFAORecordNo;
                            }

                            tagInfoFeedICEFuturesScripInfo objtagInfoFeedICEFuturesScripInfo = new tagInfoFeedICEFuturesScripInfo();
                            ConvertClassToStructInfo(objTickerPlantICEFutureScripInfo, ref objtagInfoFeedICEFuturesScripInfo);

                            int iStructSize = Marshal.SizeOf(objtagInfoFeedICEFuturesScripInfo);
                            byte[] arr = new byte[iStructSize];

                            // StructureToPtr fills an unmanaged block the size of the struct, and
                            // Marshal.Copy brings those bytes back into arr for the file write.
                            IntPtr ip = Marshal.AllocCoTaskMem(arr.Length);
                            Marshal.StructureToPtr(objtagInfoFeedICEFuturesScripInfo, ip, true);
                            Marshal.Copy(ip, arr, 0, arr.Length);
                            Marshal.FreeCoTaskMem(ip);

                            // Seeks from the beginning for every record, so queue order does not
                            // affect where each record lands; record number 0 would give a
                            // negative offset.
                            objFileStreamWrite.Seek((objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo - 1) * iStructSize, SeekOrigin.Begin);
                            objFileStreamWrite.Write(arr, 0, iStructSize);

                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteICEEUROPEFAOScrip()",
                                            "Key does not exist in Hash",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }
                }
                // Cleared only after every entry was handled, so any early return or exception
                // keeps the whole queue.
                m_objUpdatedKeyHashTable.Clear();
                return CConstants.SUCCESS;
            }
            catch (Exception)
            {
                // An exception returns FAILURE with the queue kept and nothing logged.
                return CConstants.FAILURE;
            }

        }
                                          
        /// <summary>
        /// Replaces the caller's list content with every record of every FT code; DeleteAllNodes
        /// runs first, and order follows Hashtable enumeration, so it need not match file order.
        /// </summary>
        public short GetICEEUROPEFAOScripInfo(CLINKLIST f_objLinkListICEEUROPEFAOScripMaster)
        {

            CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail;
            IDictionaryEnumerator objReader = m_objICEEUROPEFAOScripInfoHashtable.GetEnumerator();
            f_objLinkListICEEUROPEFAOScripMaster.DeleteAllNodes();
            while (objReader.MoveNext())
            {

                objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)objReader.Value;
                objICEEUROPEFAOScripDetail.GetICEEUROPEFAODetailRecords(f_objLinkListICEEUROPEFAOScripMaster);
            }

            return CConstants.SUCCESS;
        }



        /// <summary>
        /// Rewrites the master file with only unexpired records. Records go to a temp file back to
        /// back, so their positions close up; then the shared stream is disposed, the temp copied
        /// over the master, the shared stream reopened read-write on the master, and the temp
        /// deleted. The expiry test runs only when CCommonFunctions.CurrentTimeStamp differs from
        /// CConstants.NO_INPUT; otherwise every record is written.
        /// </summary>
        public short WriteOptimumICEEUROPEFAOScrip()
        {

            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
            string strAppStartUpPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CONSTANTS.MARKETVIEW_TERMINAL_MASTERS + "\\" + CONSTANTS.FILENAME_ICE_INFEED_SCRIP_MSTR;
            string strAppStartUpPathTemp = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CONSTANTS.MARKETVIEW_TERMINAL_MASTERS + "\\" + CONSTANTS.FILENAME_ICE_INFEED_SCRIP_MSTR_TEMP;
            short nExp = 0;
            if (File.Exists(strAppStartUpPathTemp))
            {
                File.Delete(strAppStartUpPathTemp);
            }
            // The temp stream is created before the try, so a failure to create it reaches the
            // caller as an exception instead of FAILURE.
            FileStream objFileStreamWrite = new FileStream(strAppStartUpPathTemp, FileMode.CreateNew, FileAccess.Write);

            try
            {
                CLINKLIST objLinkListICEEUROPEFAOScripMaster = new CLINKLIST();

                // A failed gather closes and deletes the temp file, leaving the master and the
                // shared stream untouched.
                if (CConstants.FAILURE == GetICEEUROPEFAOScripInfo(objLinkListICEEUROPEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICEEUROPEFAOScrip()",
                                        "GetICEEUROPEFAOScripInfo() Failed.",
                                        TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                    objFileStreamWrite.Close();
                    File.Delete(strAppStartUpPathTemp);
                    return CConstants.FAILURE;
                }
                int nTotalNode = objLinkListICEEUROPEFAOScripMaster.GetNoOfNodes();
                for (int nIndex = CConstants.FIRST; nIndex < nTotalNode; nIndex++)
                {
                    if (nIndex == CConstants.FIRST)
                    {
                        objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objLinkListICEEUROPEFAOScripMaster.GetFirstNode();
                    }
                    else
                    {
                        objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objLinkListICEEUROPEFAOScripMaster.GetNextNode();
                    }
                    if(CCommonFunctions.CurrentTimeStamp != CConstants.NO_INPUT)
                    { 
                        if (CConstants.FAILURE == CCommonFunctions.CheckForExpiry(objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                    objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, 
                                                                    ref nExp))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICEEUROPEFAOScrip()",
                                                "CheckForExpiry() Failed.",
                                                TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                            objFileStreamWrite.Close();
                            File.Delete(strAppStartUpPathTemp);
                            return CConstants.FAILURE;
                        }
                        // nExp of 0 from CheckForExpiry leaves the record out of the new file; any
                        // other value keeps it.
                        if (nExp == 0)
                        {
                            continue;
                        }
                    }
                    tagInfoFeedICEFuturesScripInfo objtagInfoFeedICEFuturesScripInfo = new tagInfoFeedICEFuturesScripInfo();
                    ConvertClassToStructInfo(objTickerPlantICEFutureScripInfo, ref objtagInfoFeedICEFuturesScripInfo);

                    int iStructSize = Marshal.SizeOf(objtagInfoFeedICEFuturesScripInfo);
                    byte[] arr = new byte[iStructSize];

                    IntPtr ip = Marshal.AllocCoTaskMem(arr.Length);
                    Marshal.StructureToPtr(objtagInfoFeedICEFuturesScripInfo, ip, true);
                    Marshal.Copy(ip, arr, 0, arr.Length);
                    Marshal.FreeCoTaskMem(ip);

                    // Records are written in list order with no seek, so the new file holds them
                    // contiguously from offset 0.
                    objFileStreamWrite.Write(arr, 0, iStructSize);
                }
                objFileStreamWrite.Close();
                // The shared stream is disposed before the copy and replaced in the finally block,
                // so later reads and WriteICEEUROPEFAOScrip use a stream on the new file.
                CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO.Dispose();
                try
                {
                    File.Copy(strAppStartUpPathTemp, strAppStartUpPath, true);
                }
                finally
                {
                    // The shared stream is reopened on the master file at the startup path used
                    // above, even if the copy fails.
                    CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO = new FileStream(strAppStartUpPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                }
                // The temp file is deleted only after a successful copy; if the copy throws, the
                // catch below deletes it.
                File.Delete(strAppStartUpPathTemp);

                return CConstants.SUCCESS;
            }
            catch (Exception exp)
            {
                // Any exception after the temp stream exists closes and deletes the temp file and
                // logs the message before FAILURE is returned.
                objFileStreamWrite.Close();
                File.Delete(strAppStartUpPathTemp);
                CErrorLog.WriteLog("ICEScripInfo.cs", "WriteOptimumICEEUROPEFAOScrip()",
                                                exp.Message,
                                                TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);

                return CConstants.FAILURE;
            }

        }

        /// <summary>
        /// Picks the nearest-expiring future for a display symbol whose expiry and first delivery
        /// date are both after f_nCurrentDate. Only the first FT code, in Hashtable order, whose
        /// upper-cased symbol starts with the mapped symbol is searched, under the normal-market
        /// FUTURE key with option type XX. A display symbol not in the table returns SUCCESS with
        /// the caller's object unchanged.
        /// </summary>
        public short GetLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (m_objICEEUROPEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                string Symbol = (string)m_objICEEUROPEFAOExchangeSymbolHashTable[f_strSymbol];

                IDictionaryEnumerator objReader1 = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();

                int nFTCode = 0;
                while (objReader1.MoveNext())
                {
                    string strSymbol = (string)objReader1.Key;
                    strSymbol = strSymbol.ToUpper();
                    if (strSymbol.StartsWith(Symbol))
                    {
                        nFTCode = (int)objReader1.Value;
                        break;
                    }
                }
                // An FT code of 0 cannot be told apart from none found, and no search is done.
                if (nFTCode != 0)
                {
                    string strCBFUTKey = "";
                    if (CConstants.FAILURE == CreatePortfolioKey(CConstants.NSECM,
                                                    CConstants.INSTRUMENTTYPE_FUTIDX,
                                                    nFTCode,
                                                    "FUTURE",
                                                    CConstants.NORMAL_MARKET,
                                                    "XX", //For Future
                                                    ref strCBFUTKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetLatestScrip()",
                                            " CreatePortfolioKey() Failed.",
                                            TickerPlant_Common.CErrorLog.SEVERITY_LOGICAL_ERROR);
                        return CConstants.FAILURE;
                    }
                    string strICEEUROPEFAOScripKey = "";
                    if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode,
                                                ref strICEEUROPEFAOScripKey))
                    {
                        return CConstants.FAILURE;
                    }
                    CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = new CICEEUROPEFAOScripDetail();
                    if (1 == IsKeyExist(strICEEUROPEFAOScripKey))
                    {
                        objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];
                    }
                    Hashtable objSymbolTable = new Hashtable();
                    if (m_objICEEUROPEFAOFilteredHashTable.Contains(strCBFUTKey))
                    {
                        objSymbolTable = (Hashtable)m_objICEEUROPEFAOFilteredHashTable[strCBFUTKey];
                    }
                    // An FT code with no futures filed under the normal-market key returns SUCCESS
                    // without choosing anything.
                    if (objSymbolTable.Count == 0)
                    {
                        return CConstants.SUCCESS;
                    }
                    IDictionaryEnumerator Enumerator = objSymbolTable.GetEnumerator();
                    int nFirst = CConstants.FALSE;
                    while (Enumerator.MoveNext())
                    {
                        byte[] btExchangeSymbol = (byte[])Enumerator.Value;
                        objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                        if (CConstants.FAILURE == objICEEUROPEFAOScripDetail.GetICEEUROPEFAOScripDetail(nFTCode,
                                                              btExchangeSymbol,
                                                              objTickerPlantICEFutureScripInfo))
                        {
                        }
                        else
                        {
                            //For The First Time Random Value Is Assigned
                            if (nFirst == CConstants.FALSE)
                            {
                                nFirst++;
                                // The first fetched record is accepted on its dates alone, without
                                // the symbol and exchange-symbol tests applied to later records.
                                if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate &&
                                    objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                {
                                    f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripInfo;
                                }
                            }
                            else
                            {
                                string strTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                int nTmpnExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                if (strTemp.Equals(Symbol))
                                {
                                    // The last two characters of f_strSymbol must occur in the
                                    // exchange symbol; a symbol shorter than two characters makes
                                    // Substring throw.
                                    string strExcSymbol = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if (strExchSymbol.Contains(strExcSymbol))
                                    {
                                        // An FT code of 0 in the caller's object means nothing is
                                        // chosen yet, and any record with both dates after the
                                        // current date is taken. Once one is chosen, a record
                                        // replaces it only with an earlier expiry still after the
                                        // current date. Example: current date 100 and expiries
                                        // 300, 200, 150 in that order end with 150. The caller's
                                        // object must be non-null here, since its fields are read.
                                        if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode == 0)
                                        {
                                            if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate &&
                                                objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                            {
                                                f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripInfo;
                                            }
                                        }
                                        else
                                        {
                                            if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate && objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate < f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate
                                                && objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                            {
                                                f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripInfo;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }

                }
            }
            return CConstants.SUCCESS;
        }


        /// <summary>
        /// Lists the distinct strikes of OPTION records for one display symbol, option type,
        /// session and expiry. The display symbol is mapped to its symbol, and the FT code is the
        /// one whose symbol key equals it exactly, case included; an unknown display symbol or a
        /// non-OPTION instrument returns SUCCESS with no strikes.
        /// </summary>
        public short GetICEEUROPEFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int nFTCode = 0;
            string Symbol = "";
            if (m_objICEEUROPEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                Symbol = m_objICEEUROPEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
            }
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator objReader1 = m_objICEEUROPEFAOSymbolAndFTCodeHashTable.GetEnumerator();
                while (objReader1.MoveNext())
                {
                    string strSymbol = (string)objReader1.Key;
                    if (strSymbol.Equals(Symbol))
                    {
                        nFTCode = (int)objReader1.Value;
                        break;
                    }
                }
            }
            if (nFTCode != 0)
            {
                string strICEEUROPEFAOScripKey = "";
                if (CConstants.FAILURE == CreateKey(CConstants.NSECM,
                                                CConstants.INSTRUMENTTYPE_FUTIDX,
                                                nFTCode,
                                                ref strICEEUROPEFAOScripKey))
                {
                    return CConstants.FAILURE;
                }
                // The indexer result is used without a null check: the symbol table only holds FT
                // codes whose record AddOrUpdateICEEUROPEFAOScrip indexed first in the same load
                // step, and Cleanup clears both tables together.
                CICEEUROPEFAOScripDetail objICEEUROPEFAOScripDetail = (CICEEUROPEFAOScripDetail)m_objICEEUROPEFAOScripInfoHashtable[strICEEUROPEFAOScripKey];

                CLINKLIST objICEEUROPEFAOFilteredScripMaster = new CLINKLIST();
                //To Get the Records matching with FTCode
                objICEEUROPEFAOScripDetail.GetICEEUROPEFAODetailRecords(objICEEUROPEFAOFilteredScripMaster);
                {
                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;
                    for (int nIndex = 0; nIndex < objICEEUROPEFAOFilteredScripMaster.GetNoOfNodes(); nIndex++)
                    {

                        objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                        objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICEEUROPEFAOFilteredScripMaster.GetNode(nIndex);
                        string strOptionTemp = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                        // Option type is compared exactly with the trimmed record value; unlike
                        // other searches an empty argument is not turned into XX.
                        if (f_strOptionType == strOptionTemp)
                        {
                            int nSessionIndicatorTemp = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                            if (f_nSessionIndicator == nSessionIndicatorTemp && f_nExpiryDate == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate)
                            {
                                // The strike is raw times 10 to the minus multiplier, with no
                                // divide-by-100 default: raw 12550 gives 125.5 with multiplier 2
                                // and stays 12550 with multiplier 0. Values are boxed doubles, and
                                // ArrayList.Contains compares them with Equals, so each value is
                                // listed once.
                                double nNewStrikePrice = Math.Round(((double)objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1, 4) * (1 / Math.Pow(10, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                                if (false == f_nArrayStrikePrices.Contains(nNewStrikePrice))
                                {
                                    f_nArrayStrikePrices.Add(nNewStrikePrice);
                                }
                            }
                        }
                    }
                }

            }
            return CConstants.SUCCESS;
        }
    }
}
