/*
 * Keeps an in-memory index of commodity scrip records read from fixed-size binary master files and
 * answers lookups over it. GetICEEUROPECommodityScripMasterFileInfo unmarshals file records into a
 * linked list. LoadICEEUROPECommodityScripMasterFileInfo then files each record into a detail
 * table keyed by FT code and into side tables keyed by portfolio key, symbol, display symbol and
 * exchange-symbol prefix. Most queries collect FT codes by symbol prefix, walk the matching
 * portfolio buckets and ask the detail object for each record before filtering. Changed records
 * are queued by AddInChangeRecordsHashForEUROPECommodity and written back in place by
 * WriteICEEUROPECommodityScrip.
 */
namespace TickerPlant_ICE
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;

    using TickerPlant_Common;

    /// <summary>
    /// One instance holds one market's tables. CleanupEUROPECommodity empties them all, while the
    /// record counter and the two time bounds keep their values. The side tables only lead back to
    /// the detail table, so every loader and query relies on the detail table having been filled
    /// for the same FT codes.
    /// </summary>
    public class CICEEUROPECommodityScripInfo
    {
        #region Private Member Variable
        //This HashTable will Contains All the Scrips with Key
        private Hashtable m_objICEEUROPECommodityScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps a symbol, with trailing nulls removed, to the FT code of the first record loaded
        /// with it; later records with the same symbol keep the first code. Most queries walk this
        /// table and keep every FT code whose upper-cased symbol starts with a requested prefix, so
        /// one prefix can yield several codes.
        /// </summary>
        private Hashtable m_objICEEUROPECommoditySymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key built by CreatePortfolioKey to an inner Hashtable whose keys are
        /// trimmed exchange symbols and whose values are the raw exchange-symbol byte arrays. A
        /// bucket therefore lists the distinct exchange symbols filed under one FT code,
        /// instrument, session and option type, and the queries pass these arrays back to the
        /// detail object to fetch full records.
        /// </summary>
        private Hashtable m_objICEEUROPECommodityFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps a display symbol to the symbol of the first record that carried it. Queries that
        /// take a display symbol use it to reach the symbol, and through a prefix walk the FT
        /// codes, behind it; GetICEEUROPECommodityContractScripInfo also walks its keys.
        /// </summary>
        private Hashtable m_objICEEUROPECommodityExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Filled only from future records (instrument id 1). Maps the part of the exchange symbol
        /// before its first backslash to an ArrayList of raw exchange-symbol arrays. Entries are
        /// appended without a duplicate check, so loading the same future twice lists it twice.
        /// Read by the FT-code overload of GetICEEUROPECommodityExpiryDates.
        /// </summary>
        private Hashtable m_objICEEUROPECommodityExchangeDisplayHashTable = new Hashtable();
        /// <summary>
        /// Pending changes for WriteICEEUROPECommodityScrip, keyed by the detail class's own
        /// CreateKey over FT code and exchange symbol and holding the latest record passed to
        /// AddInChangeRecordsHashForEUROPECommodity for that key. It is emptied only after a write
        /// pass finishes without returning early.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Running record counter handed by reference to each detail update. A full transfer resets
        /// it to 0 and raises it by one per loaded record; an incremental transfer sets it to -1
        /// for every record.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Lowest last-update time seen. The loaders seed it from the first list record, after
        /// which only smaller times replace it; before any seeding it is 0, so only negative times
        /// can lower it.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Highest last-update time seen. It starts at 0 and is only ever raised, so a load whose
        /// times are all 0 or below leaves it at 0.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        #endregion

        /// <summary>
        /// CleanupEUROPECommodity
        /// </summary>
        /// <returns></returns>
        public short CleanupEUROPECommodity()
        {
            // Empties all six tables. m_nRecordNo and both time bounds keep their values; the next
            // load resets the counter and reseeds the lower bound, while m_nMaxLastUpdatetime is
            // never lowered by any method here, so it survives cleanup and reloads.
            m_objICEEUROPECommodityScripInfoHashtable.Clear();
            m_objICEEUROPECommoditySymbolAndFTCodeHashTable.Clear();
            m_objICEEUROPECommodityFilteredHashTable.Clear();
            m_objICEEUROPECommodityExchangeSymbolHashTable.Clear();
            m_objICEEUROPECommodityExchangeDisplayHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return (0);
        }

        /// <summary>
        /// Reads the bound raised by AddOrUpdateICEEUROPECommodityScrip and
        /// ModifyTimeParameterForICEEUROPECommodityScripMasterFileInfo; neither cleanup nor a full
        /// load lowers it.
        /// </summary>
        public int GetEUROPECommodityMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// Reads the lower bound, which the loaders reseed from the first record of each list they
        /// process and then lower as smaller times arrive.
        /// </summary>
        public int GetEUROPECommodityMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// Files one record into the detail table under its FT code. An existing detail object is
        /// updated with the record; otherwise a new detail is created, updated and added. Both
        /// paths pass m_nRecordNo by reference, so the detail receives the counter the loader set
        /// for this record. The time bounds are widened before the key is built.
        /// </summary>
        private short AddOrUpdateICEEUROPECommodityScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            string strICEEUROPECommodityScripKey = "";

            // The upper bound starts at 0, so it reports 0 until a record with a positive
            // last-update time arrives; the lower bound below only moves down.
            if (f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }


            // Every record uses the fixed 46 and 4, so only the FT code separates entries: FT code
            // 1234 maps to "46|4|1234", and several exchange symbols under one code share one
            // detail object.
            if (-1 == CreateKey(46, 4, f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, ref
                strICEEUROPECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEEUROPECommodityScrip()", "CreateKey() Failed.",
                                   (short) CERROR_VALUES.FUNCTION_FAILURE);
                return (-1);
            }

            if (1 == IsKeyExist(strICEEUROPECommodityScripKey))
            {
                CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail = (CICEEUROPECommodityScripDetail) m_objICEEUROPECommodityScripInfoHashtable[strICEEUROPECommodityScripKey];
                if (null != objICEEUROPECommodityScripDetail)
                {
                    objICEEUROPECommodityScripDetail.UpdateICEEUROPECommodityScripDetail(
                        f_objTickerPlantICEEUROPECommodityScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail = new CICEEUROPECommodityScripDetail();
                if (null != objICEEUROPECommodityScripDetail)
                {
                    // The detail is updated before it is added to the table, so a lookup never
                    // finds it without its first record.
                    objICEEUROPECommodityScripDetail.UpdateICEEUROPECommodityScripDetail(
                        f_objTickerPlantICEEUROPECommodityScripInfo, ref m_nRecordNo);
                    m_objICEEUROPECommodityScripInfoHashtable.Add(strICEEUROPECommodityScripKey,
                                                            objICEEUROPECommodityScripDetail);
                }
            }
            return (0);
        }

        /// <summary>
        /// Adds the record's exchange symbol to the bucket for its FT code, instrument, session and
        /// option type, creating the bucket on first use. Within a bucket the first byte array
        /// stored for a trimmed exchange symbol is kept; later records with the same trimmed symbol
        /// add nothing.
        /// </summary>
        private short AddOrUpdateICEEUROPECommodityFilteredScrip(
            CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            string strPortfolioKey = "";
            Hashtable hashExchangeSymbol;
            string f_strInstrument = "";

            // Trailing nulls are stripped so the bucket key is the visible symbol text, while the
            // stored value keeps the full fixed-length byte array that the detail lookup needs.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

            // Instrument ids 1, 2 and 3 become FUTURE, OPTION and SPREAD; any other id leaves the
            // instrument text empty, so such records are filed under a key whose instrument part
            // is empty.
            switch (f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId)
            {
                case 1:
                    {
                        f_strInstrument = "FUTURE";
                        break;
                    }

                case 2:
                    {
                        f_strInstrument = "OPTION";
                        break;
                    }

                case 3:
                    {
                        f_strInstrument = "SPREAD";
                        break;
                    }
            }

            // The option type is taken from the record bytes as they are, while every reader
            // replaces an empty option type with XX before building its key. A record is therefore
            // found only when its option type bytes spell the same text the reader uses:
            // "46|4|1234|FUTURE|2|XX" is looked up, not "46|4|1234|FUTURE|2|".
            if (-1 ==
                CreatePortfolioKey(46, 4,
                                   f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.
                                       m_nFTCode, f_strInstrument,
                                   f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.
                                       m_nSessionIndicator,
                                   CCommonFunctions.RemoveTrailingNullChar(
                                       f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.
                                           m_btOptionType), ref strPortfolioKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEEUROPECommodityFilteredScrip()",
                                   " CreatePortfolioKey() Failed.",
                                   (short) CERROR_VALUES.FUNCTION_FAILURE);
                return (-1);
            }

            if (1 == IsSymbolAndFTCodeKeyExist(strPortfolioKey))
            {
                hashExchangeSymbol = (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                if (null != hashExchangeSymbol)
                {
                    if (false == hashExchangeSymbol.Contains(strSymbol))
                    {
                        hashExchangeSymbol.Add(strSymbol,
                                               f_objTickerPlantICEEUROPECommodityScripInfo.
                                                   m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey] = hashExchangeSymbol;
                    }
                }
            }


            else
            {
                // A new bucket always starts with this record's symbol, so a portfolio key is only
                // ever present with a non-empty bucket, and readers treat a missing key and an
                // empty bucket alike.
                hashExchangeSymbol = new Hashtable();
                hashExchangeSymbol.Add(strSymbol,
                                       f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.
                                           m_btExchangeSymbol);
                m_objICEEUROPECommodityFilteredHashTable.Add(strPortfolioKey, hashExchangeSymbol);
            }

            return (0);
        }

        /// <summary>
        /// Fills three lookup tables from one record: symbol to FT code, display symbol to symbol,
        /// and, for futures only, exchange-symbol prefix to the list of raw exchange symbols. The
        /// first two keep the first value seen for a key; the third appends on every call.
        /// </summary>
        private short AddOrUpdateICEEUROPECommoditySymbolAndFTCode(
            CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            // All three symbols are read with trailing nulls removed, so the keys hold the visible
            // text of the fixed-length fields and match the trimmed text the queries build.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
            string strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol);
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

            if (0 == IsSymbolKeyExist(strSymbol))
            {
                m_objICEEUROPECommoditySymbolAndFTCodeHashTable.Add(strSymbol,
                                                              f_objTickerPlantICEEUROPECommodityScripInfo.
                                                                  m_objTickerPlantICEFutureScripDetail.m_nFTCode);
            }

            // Display symbols map to the plain symbol, not to an FT code; readers reach the FT
            // code through a second, prefix-based walk of the symbol table.
            if (0 == IsKeyExistsInExchangeSymbolHash(strDisplaySymbol))
            {
                m_objICEEUROPECommodityExchangeSymbolHashTable.Add(strDisplaySymbol, strSymbol);
            }

            if (1 ==
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId)
            {
                string strTempKey = "";

                // The key is the text before the first backslash, so "AB\CD" is listed under "AB".
                // With no backslash the key stays empty and every such future is grouped under the
                // empty string.
                int nIndex = strExchangeSymbol.IndexOf("\\");
                if (nIndex != -1)
                {
                    strTempKey = strExchangeSymbol.Substring(0, nIndex);
                }
                if (false == m_objICEEUROPECommodityExchangeDisplayHashTable.ContainsKey(strTempKey))
                {
                    ArrayList objArray = new ArrayList();
                    objArray.Add(
                        f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    m_objICEEUROPECommodityExchangeDisplayHashTable.Add(strTempKey, objArray);
                }

                else
                {
                    ArrayList objArray = (ArrayList) m_objICEEUROPECommodityExchangeDisplayHashTable[strTempKey];
                    objArray.Add(
                        f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    m_objICEEUROPECommodityExchangeDisplayHashTable[strTempKey] = objArray;
                }
            }
            return (0);
        }
        /// <summary>
        /// Creates a key for storing a scrip in hash table.
        /// </summary>
        /// <param name="f_nSegmentId">Exchange typecode</param>
        /// <param name="f_nInstrumentType">Exchange instrument type code</param>
        /// <param name="f_nFTCode">Foreign trader code</param>
        /// <param name="f_strICEEUROPECommodityScripKey">Generated key for scrip</param>
        /// <returns>0 if success else -1</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                      ref string f_strICEEUROPECommodityScripKey)
        {
            // Joins segment, instrument type and FT code with '|': CreateKey(46, 4, 1234) gives
            // "46|4|1234". It returns 0 in every case.
            f_strICEEUROPECommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' + f_nFTCode;
            return (0);
        }
        /// <summary>
        /// Creates a portfoliokey for storing a scrip in hash table.
        /// </summary>
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                               string f_strInstrument, int f_nSessionIndicator,
                                               string f_strOptionType, ref string f_strPortfolioKey)
        {
            // Extends the scrip key with instrument, session and option type: (46, 4, 1234,
            // "FUTURE", 2, "XX") gives "46|4|1234|FUTURE|2|XX". Text parts are used as given, with
            // no trimming or case change, so the loader and the queries must agree on case and
            // spacing exactly.
            f_strPortfolioKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' + f_nFTCode + '|' + f_strInstrument + '|' +
                                f_nSessionIndicator + '|' + f_strOptionType;
            return (0);
        }

        /// <summary>
        /// These existence helpers return 1 when their table holds the key and 0 otherwise; callers
        /// compare with these numbers rather than with a bool.
        /// </summary>
        private short IsKeyExist(string f_strICEEUROPECommodityScripKey)
        {
            if (false == m_objICEEUROPECommodityScripInfoHashtable.ContainsKey(f_strICEEUROPECommodityScripKey))
            {
                return (0);
            }
            return (1);
        }

        /// <summary>
        /// Checks the portfolio-key table, the one filled by
        /// AddOrUpdateICEEUROPECommodityFilteredScrip, not the symbol table.
        /// </summary>
        private short IsSymbolAndFTCodeKeyExist(string f_strICEEUROPECommoditySymbolAndFTCodeKey)
        {
            if (false ==
                m_objICEEUROPECommodityFilteredHashTable.ContainsKey(f_strICEEUROPECommoditySymbolAndFTCodeKey))
            {
                return (0);
            }
            return (1);
        }

        public short IsSymbolKeyExist(string f_strSymbol)
        {
            if (false == m_objICEEUROPECommoditySymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return (0);
            }
            return (1);
        }

        /// <summary>
        /// Checks the display-symbol table; the key is a display symbol as filed by
        /// AddOrUpdateICEEUROPECommoditySymbolAndFTCode, whatever the parameter is called.
        /// </summary>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            if (false == m_objICEEUROPECommodityExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return (0);
            }
            return (1);
        }

        /// <summary>
        /// Looks up one record by FT code and exchange symbol and fills the caller's object through
        /// the detail's GetICEEUROPECommodityScripDetail. Returns -1 when no detail exists for the
        /// FT code or the detail does not find the exchange symbol.
        /// </summary>
        public short GetICEEUROPECommodityScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
                                              CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            string strICEEUROPECommodityScripKey = "";
            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail = new CICEEUROPECommodityScripDetail();

            if (-1 == CreateKey(46, 4, f_nFTCode, ref strICEEUROPECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPECommodityScripInfo()", "CreateKey() Failed.",
                                   (short) CERROR_VALUES.FUNCTION_FAILURE);
                return (-1);
            }
            if (1 == IsKeyExist(strICEEUROPECommodityScripKey))
            {
                objICEEUROPECommodityScripDetail =
                    (CICEEUROPECommodityScripDetail)
                    m_objICEEUROPECommodityScripInfoHashtable[strICEEUROPECommodityScripKey];
                if (null != objICEEUROPECommodityScripDetail)
                {
                    if (-1 ==
                        objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(f_nFTCode, f_btExchangeSymbol,
                                                                            f_objTickerPlantICEEUROPECommodityScripInfo))
                        return (-1);
                }
            }

            else
            {
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Appends to the caller's list every record matching a portfolio request. The code symbol
        /// is split at its first space into a prefix and a further code, FT codes whose symbols
        /// start with the prefix are collected, and each code's bucket for the requested
        /// instrument, session and option type is walked. Requests with strike 0 match on symbol,
        /// further code, expiry and session; requests with a strike also compare strike text. The
        /// caller's list is appended to, not cleared, and 0 is returned even when nothing matches.
        /// </summary>
        public short GetICEEUROPECommodityScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                              ref CLINKLIST f_objLinkListICEEUROPECommodityScripMaster)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            CLINKLIST objLinkListICEEUROPECommodityScripMaster = new CLINKLIST();
            int nFTCode = 0;
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            int nSessionId = 1;
            string strOptionType =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The request strike becomes fixed four-decimal text, 250 giving "250.0000", so it can
            // be compared as text with the record strike formatted the same way further down.
            string strStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            strStrikePrice = Convert.ToDouble(strStrikePrice).ToString("0.0000");
            string strNewStrikePrice = "";
            string strPortfolioKey = "";
            string strGenKey = "";
            string strSymbol;
            string strCode;
            double nTempDivide = 0;
            string strActualCode = "";
            double tempStrikePrice = 0;

            // An empty option type becomes XX before any portfolio key is built, the same
            // substitution every reader here makes.
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            nSessionId = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            tempStrikePrice = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            string strICEEUROPECommodity =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            strCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            // A code symbol "AB CD" gives the prefix "AB" and the further code "CD". Without a
            // space, or when the only space is the last character, the whole code is the prefix
            // and the further code stays empty, which selects the looser branches below.
            if (strCode.Contains(" "))
            {
                if ((strCode.IndexOf(" ") != strCode.Length - 1))
                {
                    strGenKey = strCode.Substring(0, strCode.IndexOf(" "));
                    strActualCode = strCode.Substring(strCode.IndexOf(" ") + 1).Trim();
                }
                else
                {
                    strGenKey = strCode;
                }
            }

            else
            {
                strGenKey = strCode;
            }

            // Symbols are upper-cased but the prefix is not, so a request prefix with lower-case
            // letters matches nothing. FT codes are kept by their text form, so several symbols
            // sharing one code add it once.
            while (objEnumerator.MoveNext())
            {
                strSymbol = (string) objEnumerator.Key;
                strSymbol = strSymbol.ToUpper();

                if (strSymbol.StartsWith(strGenKey))
                {
                    nFTCode = (int) objEnumerator.Value;
                    if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                    {
                        hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // With no FT code found the method returns 0 and leaves the list untouched, the same
            // result as a search that found codes but no matching records.
            if (hashTableForFTCodes.Count == 0)
            {
                return 0;
            }
            else
            {
                IDictionaryEnumerator hashTableForFTCodesEnumerator = hashTableForFTCodes.GetEnumerator();
                while (hashTableForFTCodesEnumerator.MoveNext())
                {
                    int nFCode = (int) hashTableForFTCodesEnumerator.Value;

                    strPortfolioKey = "";

                    // For each FT code the portfolio key uses the request's instrument text,
                    // session and option type, so only records filed under exactly those values
                    // are visited.
                    if (-1 !=
                        CreatePortfolioKey(46, 4, nFCode, strICEEUROPECommodity, nSessionId, strOptionType,
                                           ref strPortfolioKey))
                    {
                        string strScripKey = "";
                        if (-1 != CreateKey(46, 4, nFCode, ref strScripKey))
                        {
                            CICEEUROPECommodityScripDetail cICEEUROPECommodityScripDetail =
                                new CICEEUROPECommodityScripDetail();

                            // When no detail exists for the FT code, the freshly created, unfilled
                            // detail object answers the lookups below.
                            if (1 == IsKeyExist(strScripKey))
                            {
                                cICEEUROPECommodityScripDetail =
                                    (CICEEUROPECommodityScripDetail)m_objICEEUROPECommodityScripInfoHashtable[strScripKey];
                            }

                            // A missing bucket is replaced by an empty table, so the count test
                            // below skips the FT code without a separate null check.
                            Hashtable hashTable = new Hashtable();
                            if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                            {
                                hashTable =
                                    (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                            }

                            if (hashTable.Count != 0)
                            {
                                IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                                while (hashTableEnumerator.MoveNext())
                                {
                                    // The stored byte array is the record's raw exchange symbol;
                                    // together with the FT code it selects one record inside the
                                    // detail.
                                    byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                                    // A failed lookup adds nothing, and the walk goes on with the
                                    // next exchange symbol in the bucket.
                                    if (-1 ==
                                        cICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(nFCode, btExchangeSymbol,
                                                                                          objTickerPlantScripInfo))
                                    {
                                    }
                                    else
                                    {
                                        string strTempScripSymbol = CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol).
                                            ToUpper();

                                        int nTempExpiryDate =
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        string TempOptionType = CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                            m_btOptionType);

                                        string strTempScripSymbol1 = CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                        // This value is the text after the last ':' of the
                                        // record's symbol, upper-cased; for a symbol without ':'
                                        // LastIndexOf returns -1 and the whole symbol is kept. It
                                        // is compared with the further code, not with a strike.
                                        strNewStrikePrice =
                                            (strTempScripSymbol1.Substring(strTempScripSymbol1.LastIndexOf(':') + 1)).ToUpper();

                                        // A request strike of 0 selects matching by symbol, expiry
                                        // and session; any other strike sends the record to the
                                        // option-only branch below, which also compares strike
                                        // text.
                                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) ||
                                            (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0))
                                        {
                                            if (strActualCode != "")
                                            {
                                                // With a further code present, the part of the
                                                // record symbol after its last ':' has to start with
                                                // the further code, and the requested expiry
                                                // must match unless it is 0.
                                                if (strTempScripSymbol.StartsWith(strGenKey) &&
                                                    strNewStrikePrice.StartsWith(strActualCode) &&
                                                    (nExpiryDate == 0 || nExpiryDate == nTempExpiryDate) &&
                                                    nSessionId ==
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nSessionIndicator)
                                                {
                                                    // FUTURE and SPREAD requests take each match; OPTION
                                                    // requests also need option type ALL or the record's
                                                    // own option type. The instrument text cannot
                                                    // satisfy both tests, so a record is appended at
                                                    // most once per visit.
                                                    if ((strICEEUROPECommodity == "FUTURE") ||
                                                        (strICEEUROPECommodity == "SPREAD"))
                                                    {
                                                        f_objLinkListICEEUROPECommodityScripMaster.AddNode(
                                                            objTickerPlantScripInfo);
                                                    }
                                                    if ((strICEEUROPECommodity == "OPTION") &&
                                                        (strOptionType == "ALL" || strOptionType == TempOptionType) &&
                                                        (tempStrikePrice == 0 ||
                                                         tempStrikePrice == nTempExpiryDate))
                                                    {
                                                        f_objLinkListICEEUROPECommodityScripMaster.AddNode(
                                                            objTickerPlantScripInfo);
                                                    }
                                                }
                                            }

                                            else if (strTempScripSymbol.StartsWith(strGenKey) &&
                                                     (nExpiryDate == 0 || nExpiryDate == nTempExpiryDate) &&
                                                     nSessionId ==
                                                     objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                         m_nSessionIndicator)
                                            {
                                                // Without a further code the record's display symbol
                                                // only has to start with the prefix; an expiry of 0
                                                // in the request accepts any expiry date.
                                                if ((strICEEUROPECommodity == "FUTURE") ||
                                                    (strICEEUROPECommodity == "SPREAD"))
                                                {
                                                    f_objLinkListICEEUROPECommodityScripMaster.AddNode(
                                                        objTickerPlantScripInfo);
                                                }

                                                if ((strICEEUROPECommodity == "OPTION") &&
                                                    (strOptionType == "ALL" || strOptionType == TempOptionType))
                                                {
                                                    f_objLinkListICEEUROPECommodityScripMaster.AddNode(
                                                        objTickerPlantScripInfo);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string strBSEStrikePrice = "";

                                            // Without a decimal point in the request strike text,
                                            // the record's raw integer strike is compared as text;
                                            // with one, the record strike is scaled and formatted
                                            // to four decimals.
                                            if (false == strStrikePrice.Contains("."))
                                            {
                                                strBSEStrikePrice =
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nStrikePrice.ToString();
                                            }
                                            else
                                            {
                                                // A record strike of 0 leaves strBSEStrikePrice
                                                // empty, which never equals the four-decimal request
                                                // text, so such records cannot match in this branch.
                                                if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nStrikePrice != 0)
                                                {
                                                    nTempDivide =
                                                        objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                            m_nStrikePrice;
                                                    if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                            m_nStrikePriceMultiplier != 0)
                                                    {
                                                        // The strike is divided by ten to the multiplier,
                                                        // as in the strike list. A strike of 25000 with
                                                        // multiplier 2 gives "250.0000". A multiplier of 0
                                                        // leaves the raw strike.
                                                        nTempDivide = Math.Round(((double)objTickerPlantScripInfo.
                                                            m_objTickerPlantICEFutureScripDetail.m_nStrikePrice/1),4)*
                                                                      (1/
                                                                       (Math.Pow(10,
                                                                                 objTickerPlantScripInfo.
                                                                                     m_objTickerPlantICEFutureScripDetail.
                                                                                     m_nStrikePriceMultiplier)));
                                                    }
                                                    strBSEStrikePrice = nTempDivide.ToString("0.0000");
                                                }
                                            }

                                            // With a further code the display symbol must equal
                                            // the prefix exactly, unlike the strike-0 branch where
                                            // a prefix suffices; the text after the symbol's last
                                            // ':' must still start with the further code.
                                            if (strActualCode != "")
                                            {
                                                if (strTempScripSymbol.Equals(strGenKey) &&
                                                    strNewStrikePrice.StartsWith(strActualCode) &&
                                                    nSessionId ==
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nSessionIndicator &&
                                                    (strICEEUROPECommodity == "OPTION") &&
                                                    (strStrikePrice == strBSEStrikePrice) &&
                                                    (nExpiryDate == nTempExpiryDate || nExpiryDate == 0))
                                                {
                                                    f_objLinkListICEEUROPECommodityScripMaster.AddNode(
                                                        objTickerPlantScripInfo);
                                                }
                                            }
                                            else if (strTempScripSymbol.StartsWith(strGenKey) &&
                                                     nSessionId ==
                                                     objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                         m_nSessionIndicator &&
                                                     (strICEEUROPECommodity == "OPTION") &&
                                                     (strStrikePrice == strBSEStrikePrice))
                                            {
                                                // Without a further code the display symbol may
                                                // merely start with the prefix; an expiry of 0 in
                                                // the request accepts any expiry, and only OPTION
                                                // requests can reach this append.
                                                if ((nExpiryDate == nTempExpiryDate || nExpiryDate == 0))
                                                {
                                                    f_objLinkListICEEUROPECommodityScripMaster.AddNode(
                                                        objTickerPlantScripInfo);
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

            return (0);
        }

        /// <summary>
        /// Fills the caller's list with strikes for one display symbol. Only OPTION requests are
        /// served: the display symbol is mapped to its symbol, the first symbol-table entry equal
        /// to it gives the FT code, and that code's detail supplies the strikes for the option
        /// type, session and expiry. Any other instrument, or a symbol without an FT code, leaves
        /// the list untouched and returns 0.
        /// </summary>
        public short GetICEEUROPECommodityStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType,
                                                int f_nSessionIndicator, int f_nExpiryDate,
                                                ref ArrayList f_nArrayStrikePrices)
        {
            int nFTCode = 0;
            string strExchSymbol="";
            // An unknown display symbol leaves strExchSymbol empty, and the search below then
            // matches only a symbol-table key that is itself empty.
            if (true == m_objICEEUROPECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                strExchSymbol =
                    m_objICEEUROPECommodityExchangeSymbolHashTable[f_strSymbol].ToString();
            }
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
                while (objEnumerator.MoveNext())
                {
                    string strScripSymbol = (string) objEnumerator.Key;
                    if (strScripSymbol.Equals(strExchSymbol))
                    {
                        nFTCode = (int) objEnumerator.Value;
                        break;
                    }
                }

            }

            // FT code 0 serves as the not-found marker here, so an entry whose FT code is really 0
            // is treated as absent.
            if (nFTCode != 0)
            {
                string strGenKey = "";
                if (-1 == CreateKey(46, 4, nFTCode, ref strGenKey))
                {
                    return -1;
                }

                var objTickerPlantICECOMMODITYScripDetail =
                    (CICEEUROPECommodityScripDetail) m_objICEEUROPECommodityScripInfoHashtable[strGenKey];

                CLINKLIST objScripList = new CLINKLIST();
                objTickerPlantICECOMMODITYScripDetail
                    .GetICEEUROPECommodityFilteredDetailRecordsWithExpiry(
                    f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate,
                    ref f_nArrayStrikePrices);
            }

            return (0);
        }

        /// <summary>
        /// Copies every distinct symbol from the symbol table into the caller's list in Hashtable
        /// order, skipping entries already present. The -1 result means the list is empty
        /// afterwards, which counts entries the caller put in beforehand.
        /// </summary>
        public short GetICEEUROPECommoditySymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            string strSymbol = "";

            while (objEnumerator.MoveNext())
            {
                strSymbol = (string) objEnumerator.Key;
                if (false == f_strArrayListSymbol.Contains(strSymbol))
                {
                    f_strArrayListSymbol.Add(strSymbol);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPECommoditySymbol()",
                                   "GetICECommoditySymbol() Failed.",
                                   (short) CERROR_VALUES.FUNCTION_FAILURE);
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Collects upper-cased display symbols of records matching a portfolio request. Every FT
        /// code in the symbol table is visited, once per symbol mapping to it, and its bucket for
        /// the request's instrument, session and option type is walked; only requests with strike 0
        /// add anything. The list is deduplicated against its existing content, and 0 is returned
        /// in every case.
        /// </summary>
        public short GetICEEUROPECommoditySymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref ArrayList f_strArrayListSymbol)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator objEnumeratorForExchangeSymbol = m_objICEEUROPECommodityExchangeSymbolHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;

            int nFTCode = 0;
            int nSessionId = 1;
            string strPortfolioKey = "";
            string strSymbol = "";
            string strGeneratedkey = "";

            string strOptionType =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

            string strICEEUROPECommodity =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            double tempStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            tempStrikePrice.ToString("0.0000");

            int nTempExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            nSessionId = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string strCode =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            if (strCode.Contains(" "))
            {
                if ((strCode.IndexOf(" ") != strCode.Length - 1))
                {
                    strGeneratedkey = strCode.Substring(0, strCode.IndexOf(" "));
                    strCode.Substring(strCode.IndexOf(" ")).Trim();
                }
                else
                {
                    strGeneratedkey = strCode.Trim();
                }
            }
            else
            {
                strGeneratedkey = strCode.Trim();
            }

            // No prefix filter is applied to the symbols in this walk, so the buckets of all FT
            // codes are examined.
            while (objEnumerator.MoveNext())
            {
                int tempFTCode = (int) objEnumerator.Value;

                strPortfolioKey = "";
                // A key failure is only logged, and the walk continues with the next FT code.
                if (-1 ==
                    CreatePortfolioKey(46, 4, tempFTCode, strICEEUROPECommodity, nSessionId, strOptionType,
                                       ref strPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPECommoditySymbol()",
                                       "CreatePortfolioKey() Failed.",
                                       (short)CERROR_VALUES.FUNCTION_FAILURE);
                }

                else
                {
                    string strTempKey = "";
                    if (-1 != CreateKey(46, 4, tempFTCode, ref strTempKey))
                    {
                        CICEEUROPECommodityScripDetail tempICEEUROPECommodityScripDetail =
                            new CICEEUROPECommodityScripDetail();


                        if (1 == IsKeyExist(strTempKey))
                        {
                            tempICEEUROPECommodityScripDetail =
                                (CICEEUROPECommodityScripDetail)m_objICEEUROPECommodityScripInfoHashtable[strTempKey];
                        }

                        Hashtable hashTable = new Hashtable();

                        if(m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                        {
                            hashTable = (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                        }
                        if(hashTable.Count != 0)
                        {
                            IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                            while (hashTableEnumerator.MoveNext())
                            {
                                    
                                byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                                if (-1 ==
                                    tempICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(tempFTCode,
                                                                                           btExchangeSymbol,
                                                                                           objTickerPlantScripInfo))
                                {
                                }
                                else
                                {
                                    string strfinalSymbol =
                                        CCommonFunctions.RemoveTrailingNullChar(
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol)
                                            ;

                                    int nTempExpiryDate1 =
                                        objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                    string TempOptionType =
                                        CCommonFunctions.RemoveTrailingNullChar
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                             m_btOptionType);

                                    string strdisplaySymb =
                                        CCommonFunctions.RemoveTrailingNullChar
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                             m_btDisplaySymbol);

                                    int nInstId =
                                        objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;

                                    string strTempInstrument = "";
                                    // The record's instrument id is turned back into text to be
                                    // compared with the request's instrument; ids outside 1 to 3
                                    // give empty text, which matches only an empty request
                                    // instrument.
                                    switch (nInstId)
                                    {
                                        case 1:
                                            {
                                                strTempInstrument = "FUTURE";
                                                break;
                                            }

                                        case 2:
                                            {
                                                strTempInstrument = "OPTION";
                                                break;
                                            }

                                        case 3:
                                            {
                                                strTempInstrument = "SPREAD";
                                                break;
                                            }
                                    }
                                    if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) ||
                                        (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0))
                                    {
                                        // An expiry of 0 in the request accepts any expiry date.
                                        if (nTempExpiryDate == 0 || nTempExpiryDate == nTempExpiryDate1)
                                        {
                                            if (nSessionId ==
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                    m_nSessionIndicator &&
                                                strICEEUROPECommodity == strTempInstrument)
                                            {
                                                // OPTION requests also need option type ALL or the
                                                // record's own; other instruments add the display
                                                // symbol as soon as instrument, session and expiry
                                                // agree.
                                                if (strICEEUROPECommodity == "OPTION")
                                                {
                                                    if ((strOptionType == "ALL" ||
                                                         strOptionType == TempOptionType) &&
                                                        f_strArrayListSymbol.Contains(strdisplaySymb.ToUpper()) ==
                                                        false)
                                                    {
                                                        f_strArrayListSymbol.Add(strdisplaySymb.ToUpper());
                                                    }
                                                }
                                                else if (f_strArrayListSymbol.Contains(strdisplaySymb.ToUpper()) ==
                                                         false)
                                                {
                                                    f_strArrayListSymbol.Add(strdisplaySymb.ToUpper());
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
            return (0);
        }

        /// <summary>
        /// Collects, for a portfolio request, the part of each matching record's exchange symbol
        /// after its last ':', with backslashes turned into spaces, so "X:AB\CD" yields "AB CD".
        /// The outer loop runs once per display-symbol entry and walks every FT code each time, so
        /// buckets are visited repeatedly; the Contains checks keep the result free of duplicates.
        /// Returns 0 in every case.
        /// </summary>
        public short GetICEEUROPECommodityExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref ArrayList f_strArrayListExchangeSymbol)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            IDictionaryEnumerator objEnumeratorForSymbol = m_objICEEUROPECommodityExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            string strCode =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            string strICEEUROPECommodity =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            int nSessionId = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string strOptionType =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strNewStrikePrice = "";
            string strGeneratedKey = "";
            double nTempDivide = 0;
            double tempStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePrice=tempStrikePrice.ToString("0.0000");

            int nTempExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            // The outer value is the symbol a display symbol maps to, upper-cased; it is compared
            // with the code symbol only in the strike branch, where the two must be equal.
            while (objEnumeratorForSymbol.MoveNext())
            {
                string tempExchangeSymbol = (string)objEnumeratorForSymbol.Value;
                tempExchangeSymbol = tempExchangeSymbol.ToUpper();
                // This enumerator is reset, so the FT codes are walked on every pass of the outer
                // loop.
                objEnumerator.Reset();
                while (objEnumerator.MoveNext())
                {
                    int tempFTCode = (int)objEnumerator.Value;

                    string strPortfolioKey = "";
                    if (-1 ==
                        CreatePortfolioKey(46, 4, tempFTCode, strICEEUROPECommodity, nSessionId, strOptionType,
                                           ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECommodityExchangeSymbol()",
                                           "CreatePortfolioKey() Failed.",
                                           (short)CERROR_VALUES.FUNCTION_FAILURE);
                    }

                    else
                    {
                        string strGenKey = "";
                        if (-1 != CreateKey(46, 4, tempFTCode, ref strGenKey))
                        {
                            CICEEUROPECommodityScripDetail tempICEEUROPECommodityScripDetail =
                                new CICEEUROPECommodityScripDetail();


                            if (1 == IsKeyExist(strGenKey))
                            {
                                tempICEEUROPECommodityScripDetail =
                                    (CICEEUROPECommodityScripDetail)m_objICEEUROPECommodityScripInfoHashtable[strGenKey];
                            }

                            Hashtable hashTable = new Hashtable();

                            if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                            {
                                hashTable =
                                    (Hashtable)m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                            }

                            if (hashTable.Count != 0)
                            {
                                IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                                while (hashTableEnumerator.MoveNext())
                                {
                                    byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                                    if (-1 ==
                                        tempICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(tempFTCode,
                                                                                               btExchangeSymbol,
                                                                                               objTickerPlantScripInfo))
                                    {
                                    }
                                    else
                                    {
                                        string strfinalSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar(
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                        int nTempExpiryDate1 =
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        string TempOptionType =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                 m_btOptionType);

                                        string strExchSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                 m_btExchangeSymbol);
                                        // With no ':' LastIndexOf gives -1 and the whole exchange
                                        // symbol is kept.
                                        string strTemp = (strExchSymbol.Substring((strExchSymbol.LastIndexOf(':') + 1)));

                                        if (strTemp.Contains("\\"))
                                        {
                                            strTemp = strTemp.Replace("\\", " ");
                                        }

                                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) ||
                                            (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0))
                                        {
                                            if (strGeneratedKey != "")
                                            {
                                                if (strfinalSymbol.Equals(strCode) &&
                                                    strTemp.StartsWith(strGeneratedKey) &&
                                                    (nTempExpiryDate == 0 || nTempExpiryDate == nTempExpiryDate1)
                                                    && nSessionId ==
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nSessionIndicator)
                                                {
                                                    if (strICEEUROPECommodity == "FUTURE")
                                                    {
                                                        if (f_strArrayListExchangeSymbol.Contains(strTemp) ==
                                                            false)
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTemp);
                                                        }
                                                    }
                                                    else if (strICEEUROPECommodity == "OPTION" &&
                                                             (strOptionType == "ALL" ||
                                                              strOptionType == TempOptionType)
                                                             &&
                                                             f_strArrayListExchangeSymbol.Contains(strTemp) == false)
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(strTemp);
                                                    }
                                                }
                                            }

                                            else if (strfinalSymbol.Equals(strCode) &&
                                                     (nTempExpiryDate == 0 || nTempExpiryDate == nTempExpiryDate1)
                                                     && nSessionId ==
                                                     objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                         m_nSessionIndicator)
                                            {
                                                // FUTURE requests take any record whose symbol
                                                // equals the code exactly and whose expiry and
                                                // session agree; OPTION requests also need option
                                                // type ALL or the record's own. SPREAD requests add
                                                // nothing on this path.
                                                if (strICEEUROPECommodity == "FUTURE")
                                                {
                                                    if (f_strArrayListExchangeSymbol.Contains(strTemp) == false)
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(strTemp);
                                                    }
                                                }
                                                else if (strICEEUROPECommodity == "OPTION" &&
                                                         (strOptionType == "ALL" || strOptionType == TempOptionType)
                                                         && f_strArrayListExchangeSymbol.Contains(strTemp) != true)
                                                {
                                                    f_strArrayListExchangeSymbol.Add(strTemp);
                                                }
                                            }
                                        }
                                        else//strikeprice
                                        {
                                            string strBSEStrikePrice = "";
                                            // Without a decimal point in the request text, the raw
                                            // integer strike is compared. Otherwise, with
                                            // multiplier 0 the record strike is divided by 100 and
                                            // rounded to four places, so 25000 becomes "250.0000";
                                            // a non-zero multiplier replaces that with division by
                                            // ten to the multiplier.
                                            if (!strStrikePrice.Contains("."))
                                            {
                                                strBSEStrikePrice =
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nStrikePrice.ToString();
                                            }
                                            else
                                            {
                                                if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nStrikePrice != 0)
                                                {
                                                    nTempDivide = Math.Round(((double)objTickerPlantScripInfo.
                                                                                  m_objTickerPlantICEFutureScripDetail.
                                                                                  m_nStrikePrice/100), 4);
                                                    if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                            m_nStrikePriceMultiplier != 0)
                                                    {
                                                        nTempDivide = Math.Round((((double)objTickerPlantScripInfo.
                                                                                       m_objTickerPlantICEFutureScripDetail
                                                                                       .m_nStrikePrice/1)), 4)*
                                                                      (1/
                                                                       (Math.Pow(10,
                                                                                 objTickerPlantScripInfo.
                                                                                     m_objTickerPlantICEFutureScripDetail.
                                                                                     m_nStrikePriceMultiplier)));
                                                    }
                                                    strBSEStrikePrice = nTempDivide.ToString("0.0000");
                                                }
                                            }

                                            if (strGeneratedKey != "")
                                            {
                                                if (tempExchangeSymbol.Equals(strCode) &&
                                                    strTemp.StartsWith(strGeneratedKey) &&
                                                    nSessionId ==
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nSessionIndicator &&
                                                    (strICEEUROPECommodity == "OPTION") &&
                                                    (strStrikePrice == strBSEStrikePrice) &&
                                                    (nTempExpiryDate == nTempExpiryDate1
                                                     || nTempExpiryDate == 0) &&
                                                    (strOptionType == "ALL" || strOptionType == TempOptionType)
                                                    && f_strArrayListExchangeSymbol.Contains(strTemp) != true)
                                                {
                                                    f_strArrayListExchangeSymbol.Add(strTemp);
                                                }
                                            }
                                            else if (tempExchangeSymbol.Equals(strCode) &&
                                                     nSessionId ==
                                                     objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                         m_nSessionIndicator &&
                                                     (strICEEUROPECommodity == "OPTION") &&
                                                     (strStrikePrice == strBSEStrikePrice))
                                            {
                                                // Here the upper-cased symbol of the current
                                                // display-symbol entry must equal the code exactly,
                                                // and only OPTION requests with matching strike
                                                // text, expiry and option type add the
                                                // exchange-symbol part.
                                                if ((nTempExpiryDate == nTempExpiryDate1
                                                     || nTempExpiryDate == 0))
                                                {
                                                    if ((strOptionType == "ALL" || strOptionType == TempOptionType))
                                                    {
                                                        if (f_strArrayListExchangeSymbol.Contains(strTemp) !=
                                                            true)
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTemp);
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
            return (0);
        }

        /// <summary>
        /// Fills a sorted list, keyed by expiry date, with session 2 future records listed under
        /// the exchange-symbol prefix before the first backslash. Each value is an object array of
        /// the trimmed exchange symbol and the first delivery date. Only the first record seen for
        /// an expiry is kept, and the SortedList keeps keys ascending. Returns 0 in every case,
        /// including an unknown FT code.
        /// </summary>
        public short GetICEEUROPECommodityExpiryDates(int f_nFTCode, string f_strExchangeSymbol,
                                                                        ref SortedList f_nSortedlistExpiryDates)
        {
            short nSessionId = 2;
            string strDisplaySymbol = "";

            // For "AB\CD" the prefix "AB" is used, the same rule
            // AddOrUpdateICEEUROPECommoditySymbolAndFTCode applies when filling the display table;
            // without a backslash the whole text is the key.
            int nIndex = f_strExchangeSymbol.IndexOf("\\");
            if (nIndex != -1)
            {
                strDisplaySymbol = f_strExchangeSymbol.Substring(0, nIndex);
            }
            else
            {
                strDisplaySymbol = f_strExchangeSymbol;
            }

            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;

            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail = new CICEEUROPECommodityScripDetail();

            string strPortfolioKey = "";
            // strPortfolioKey holds a plain scrip key here, built the same way as in
            // AddOrUpdateICEEUROPECommodityScrip.
            if (-1 == CreateKey(46, 4, f_nFTCode, ref strPortfolioKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", "  GetExpiryDates()", "CreateKey() Failed.",
                                   (short)CERROR_VALUES.FUNCTION_FAILURE);
            }

            if (m_objICEEUROPECommodityScripInfoHashtable.ContainsKey(strPortfolioKey))
            {
                objICEEUROPECommodityScripDetail =
                    (CICEEUROPECommodityScripDetail)m_objICEEUROPECommodityScripInfoHashtable[strPortfolioKey];
            }
            else
            {
                return 0;
            }
            // An unknown prefix leaves the caller's list untouched and returns 0.
            if (true == m_objICEEUROPECommodityExchangeDisplayHashTable.ContainsKey(strDisplaySymbol))
            {
                ArrayList objArray = (ArrayList) m_objICEEUROPECommodityExchangeDisplayHashTable[strDisplaySymbol];
                for (int n = 0; n < objArray.Count; n++)
                {
                    byte[] objExchSymbol = (byte[])objArray[n];
                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();

                    // Each listed exchange symbol is looked up under the given FT code, so entries
                    // listed under the prefix but filed under another FT code fail and are
                    // skipped.
                    if (-1 ==
                        objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(f_nFTCode, objExchSymbol,
                                                                            objTickerPlantScripInfo))
                    {
                        continue;
                    }
                    else
                    {
                        string strExchangeSymbol =
                            CCommonFunctions.RemoveTrailingNullChar(
                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        short nSessionFound =
                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                        if (nSessionFound == nSessionId)
                        {
                            // SortedList.Contains tests keys, so later records with an already
                            // listed expiry are dropped; SortedList.Add would throw on that
                            // duplicate key.
                            if (false == f_nSortedlistExpiryDates.Contains(
                                             objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate)
                                )
                            {
                                // Element 0 is the trimmed exchange symbol text and element 1 the
                                // first delivery date.
                                object[] objParameters = {strExchangeSymbol, 
                                     objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate};
                                f_nSortedlistExpiryDates.Add(
                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate,
                                    objParameters);
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends distinct expiry dates of records matching a portfolio request to the caller's
        /// list. The code symbol's prefix selects FT codes, by exact symbol when a further code
        /// follows a space and by prefix otherwise. Buckets for the request's instrument, session
        /// and option type are walked, and a date is added when the record's display symbol fits
        /// the prefix the same way, its session agrees and its option type equals the request's.
        /// </summary>
        public short GetICEEUROPECommodityExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                string f_strSymbol,
                                                ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            string strSymbol = "";
            string strActualCode = "";
            string strGenerateKey = "";
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            int nSessionId = 1;
            string strPortfolioKey = "";
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strInstrument =
               CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            double tempStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            tempStrikePrice.ToString("0.0000");

            // Same split as the other portfolio queries: "AB CD" gives the prefix "AB" and the
            // further code "CD"; here the prefix is trimmed in every case.
            if (strSymbol.Contains(" "))
            {
                if ((strSymbol.IndexOf(" ") != strSymbol.Length - 1))
                {
                    strGenerateKey = strSymbol.Substring(0, strSymbol.IndexOf(" "));
                    strActualCode = strSymbol.Substring(strSymbol.IndexOf(" ") + 1).Trim();
                }
                else
                {
                    strGenerateKey = strSymbol.Trim();
                }
            }
            else
            {
                strGenerateKey = strSymbol.Trim();
            }

            nSessionId = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            while (objEnumerator.MoveNext())
            {
                string strTemp = (string)objEnumerator.Key;
                strTemp = strTemp.ToUpper();

                // With a further code only a symbol equal to the prefix contributes its FT code;
                // without one, any symbol starting with it does. Symbols are upper-cased, the
                // prefix is not.
                if (strActualCode != "")
                {
                    if (strTemp.Equals(strGenerateKey))
                    {
                        nFTCode = (int) objEnumerator.Value;
                        if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                        {
                            hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else if (strTemp.StartsWith(strGenerateKey))
                {
                    nFTCode = (int) objEnumerator.Value;
                    if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                    {
                        hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            if (hashTableForFTCodes.Count == 0)
            {
                return 0;
            }
            else
            {
                IDictionaryEnumerator hashTableForFTCodesEnumerator = hashTableForFTCodes.GetEnumerator();
                while (hashTableForFTCodesEnumerator.MoveNext())
                {
                    int nFCode = (int)hashTableForFTCodesEnumerator.Value;

                    strPortfolioKey = "";
                    if (-1 ==
                        CreatePortfolioKey(46, 4, nFCode, strInstrument, nSessionId, strOptionType, ref strPortfolioKey)
                            )
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()",
                                           "CreatePortfolioKey() Failed.",
                                           (short)CERROR_VALUES.FUNCTION_FAILURE);
                    }

                    else
                    {
                        string strGenKey = "";
                        if (-1 != CreateKey(46, 4, nFCode, ref strGenKey))
                        {
                            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail =
                                new CICEEUROPECommodityScripDetail();

                            if (1 == IsKeyExist(strGenKey))
                            {
                                objICEEUROPECommodityScripDetail =
                                    (CICEEUROPECommodityScripDetail)m_objICEEUROPECommodityScripInfoHashtable[strGenKey];
                            }

                            Hashtable hashTable = new Hashtable();

                            if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                            {
                                hashTable =
                                    (Hashtable)m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                            }

                            if (hashTable.Count != 0)
                            {
                                IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                                while (hashTableEnumerator.MoveNext())
                                {
                                    byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                                    if (-1 !=
                                        objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(nFCode,
                                                                                            btExchangeSymbol,
                                                                                            objTickerPlantScripInfo))
                                    {
                                        int nTempExpiryDate =
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        // A date already in the list, from this call or from the
                                        // caller, is skipped before any other test.
                                        if (false == f_nArrayExpiryDates.Contains(nTempExpiryDate))
                                        {
                                            string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar
                                                (objTickerPlantScripInfo.
                                                    m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol).ToUpper();

                                            string strOptType =
                                                CCommonFunctions.RemoveTrailingNullChar
                                                (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                     m_btOptionType);

                                            string strTemp1 =
                                                CCommonFunctions.RemoveTrailingNullChar
                                                (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                     m_btExchangeSymbol);
                                            string strTemp2 = (strTemp1.Substring((strTemp1.LastIndexOf(':') + 1)));

                                            if (strActualCode != "")
                                            {
                                                // The option type must equal the record's exactly;
                                                // ALL is not treated specially here, unlike in the
                                                // symbol and record queries.
                                                if (strTempSymbol.Equals(strGenerateKey) &&
                                                    nSessionId ==
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nSessionIndicator &&
                                                    (strOptionType != "") && (strOptionType == strOptType))
                                                {
                                                    f_nArrayExpiryDates.Add(nTempExpiryDate);
                                                }
                                            }
                                            else if (strTempSymbol.StartsWith(strGenerateKey) &&
                                                     nSessionId ==
                                                     objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                         m_nSessionIndicator &&
                                                     (strOptionType != "") && (strOptionType == strOptType))
                                            {
                                                f_nArrayExpiryDates.Add(nTempExpiryDate);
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
        /// Groups the records of every display symbol matching the request code into one SortedList
        /// per display symbol, keyed by expiry, and appends each SortedList as a single node, so
        /// the nodes are SortedList&lt;int, CTickerPlantICEFutureScripInfo&gt; objects rather than
        /// scrip records. Returns -1 when a chosen display symbol yields no FT code or a portfolio
        /// key fails, appending nothing, and 0 otherwise.
        /// </summary>
        public short GetICEEUROPECommodityContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                              ref CLINKLIST f_objLinkListICEEUROPECommodityScripMaster)
        {
            SortedList<int, CTickerPlantICEFutureScripInfo> SortedScripInfoList =
                          new SortedList<int, CTickerPlantICEFutureScripInfo>();
            Hashtable hashTableForFTCodes = new Hashtable();
            Hashtable htScripInfo = new Hashtable();
            IDictionaryEnumerator objEnumeratorForSymbol = m_objICEEUROPECommodityExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            CLINKLIST objLinkListICEEUROPECommodityScripMaster = new CLINKLIST();
            int nFTCode = 0;
            int nSessionId = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string strOptionType =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strPortfolioKey = "";
            string strSymbol;
            string strCode =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // Request and record strikes are compared as plain text produced by Convert.ToString,
            // as in 25000 against "25000", with no scaling.
            string strStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string strGeneratedKey = "";
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strInstrument =
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable firstdict = new Hashtable();
            string str = "";

            // Display symbols are upper-cased before the comparison but the code is not, so a code
            // with lower-case letters selects nothing. firstdict keeps the original-case display
            // symbol and the symbol it maps to.
            while (objEnumeratorForSymbol.MoveNext())
            {
                str = (string)objEnumeratorForSymbol.Key;
                str = str.ToUpper();
                // Without the exact flag, every display symbol starting with the code is taken,
                // and with it only an exact match.
                if (!f_objTickerPlantPortFolioInfo.m_bExactStatus)
                {
                    if (str.StartsWith(strSymbol1))
                    {
                        if (f_objTickerPlantPortFolioInfo.m_bExactStatus == false)
                        {
                            // The display-symbol keys are already distinct, so Hashtable.Add never
                            // meets a duplicate here.
                            firstdict.Add((string)objEnumeratorForSymbol.Key, (string)objEnumeratorForSymbol.Value);
                        }
                    }
                }
                else
                {
                    if (str.Equals(strSymbol1))
                    {
                        firstdict.Add((string)objEnumeratorForSymbol.Key, (string)objEnumeratorForSymbol.Value);
                    }
                }
            }
            if (firstdict.Count == 0)
            {
                return 0;
            }

            else
            {
                objEnumeratorForSymbol = firstdict.GetEnumerator();
                while (objEnumeratorForSymbol.MoveNext())
                {
                    // The FT-code set is rebuilt for each chosen display symbol, so groups do not
                    // borrow codes from one another.
                    hashTableForFTCodes.Clear();
                    string Key = objEnumeratorForSymbol.Key.ToString();
                    objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
                    while (objEnumerator.MoveNext())
                    {
                        strSymbol = (string)objEnumerator.Key;
                        strSymbol = strSymbol.ToUpper();

                        // The display symbol resolves to its symbol, upper-cased, or stays as it
                        // is when unmapped; record symbols must equal this value further down.
                        if (m_objICEEUROPECommodityExchangeSymbolHashTable.Contains(Key))
                        {
                            strGeneratedKey = m_objICEEUROPECommodityExchangeSymbolHashTable[Key].ToString();
                        }
                        else
                        {
                            strGeneratedKey = Key;
                        }
                        strGeneratedKey = strGeneratedKey.ToUpper();
                        if (strSymbol.StartsWith(strGeneratedKey))
                        {
                            nFTCode = (int) objEnumerator.Value;
                            if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                            {
                                hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                            }
                        }
                    }

                    // A single display symbol without FT codes ends the whole call with -1, even
                    // when earlier display symbols already produced groups.
                    if (hashTableForFTCodes.Count == 0)
                    {
                        return (-1);
                    }

                    else
                    {
                        IDictionaryEnumerator hashTableForFTCodesEnumerator = hashTableForFTCodes.GetEnumerator();
                        while (hashTableForFTCodesEnumerator.MoveNext())
                        {
                            int nFCode = Convert.ToInt32(hashTableForFTCodesEnumerator.Value);

                            strPortfolioKey = "";
                            if (-1 ==
                                CreatePortfolioKey(46, 4, nFCode, strInstrument, nSessionId, strOptionType,
                                                   ref strPortfolioKey))
                            {
                                CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()",
                                                   " CreatePortfolioKey() Failed.",
                                                   (short)CERROR_VALUES.FUNCTION_FAILURE);
                                // A key failure mid-walk also returns -1, and every group gathered
                                // so far is dropped.
                                return (-1);
                            }

                            string strGenKey = "";
                            if (-1 != CreateKey(46, 4, nFCode, ref strGenKey))
                            {
                                CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail =
                                    new CICEEUROPECommodityScripDetail();

                                if (1 == IsKeyExist(strGenKey))
                                {
                                    objICEEUROPECommodityScripDetail =
                                        (CICEEUROPECommodityScripDetail)
                                        m_objICEEUROPECommodityScripInfoHashtable[strGenKey];
                                }


                                Hashtable hashTable = new Hashtable();

                                if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                                {
                                    hashTable =
                                        (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                                }

                                if (hashTable.Count != 0)
                                {
                                    IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                                    while (hashTableEnumerator.MoveNext())
                                    {
                                        byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                        objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();

                                        if (-1 !=
                                            objICEEUROPECommodityScripDetail.
                                                GetICEEUROPECommodityScripDetail(nFCode, btExchangeSymbol,
                                                                           objTickerPlantScripInfo))
                                        {
                                            string strSymb =
                                                CCommonFunctions.RemoveTrailingNullChar(
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_btSymbol).ToUpper();

                                            string strTempScripSymbol =
                                                CCommonFunctions.RemoveTrailingNullChar(
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_btDisplaySymbol);

                                            int nTempExpiryDate = objTickerPlantScripInfo.
                                                m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                            string strTempOptionType =
                                                CCommonFunctions.RemoveTrailingNullChar
                                                (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                     m_btOptionType);

                                            string strExchSymbol =
                                                CCommonFunctions.RemoveTrailingNullChar
                                                (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                     m_btExchangeSymbol);

                                            string strStrikePriceTemp =
                                                Convert.ToString(
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nStrikePrice);

                                            strGeneratedKey = strGeneratedKey.ToUpper();

                                            // A record qualifies when its upper-cased symbol
                                            // equals the resolved symbol, its session equals the
                                            // request's and its option type equals the request's
                                            // exactly, XX standing for an empty request option
                                            // type.
                                            if (strSymb.Equals(strGeneratedKey) &&
                                                nSessionId ==
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                    m_nSessionIndicator)
                                            {
                                                if (
                                                    (strInstrument == "OPTION" ||
                                                     strInstrument == "FUTURE" ||
                                                     strInstrument == "SPREAD")
                                                    && (strOptionType == strTempOptionType)
                                                    )
                                                {
                                                    // When the resolved symbol differs from the display
                                                    // symbol text, compared case-sensitively, only
                                                    // records whose display symbol equals that text join
                                                    // its group, and only with a positive expiry. The
                                                    // first such record opens the group only if its
                                                    // strike text equals the request's; later ones are
                                                    // checked just for a positive expiry not yet in the
                                                    // group.
                                                    if (strGeneratedKey != Key)
                                                    {
                                                        if (strTempScripSymbol == Key)
                                                        {
                                                            if (htScripInfo.Contains(Key))
                                                            {
                                                                if (
                                                                    objTickerPlantScripInfo.
                                                                        m_objTickerPlantICEFutureScripDetail.
                                                                        m_nExpiryDate > 0)
                                                                {
                                                                    SortedScripInfoList =
                                                                        new SortedList<int,
                                                                            CTickerPlantICEFutureScripInfo>();

                                                                    SortedScripInfoList =
                                                                        (SortedList<int,
                                                                            CTickerPlantICEFutureScripInfo>)
                                                                        htScripInfo[Key];

                                                                    if (
                                                                        !SortedScripInfoList.ContainsKey(
                                                                            objTickerPlantScripInfo
                                                                                .m_objTickerPlantICEFutureScripDetail
                                                                                .m_nExpiryDate))
                                                                    {
                                                                        SortedScripInfoList.Add(
                                                                            objTickerPlantScripInfo
                                                                                .m_objTickerPlantICEFutureScripDetail
                                                                                .m_nExpiryDate,
                                                                            objTickerPlantScripInfo);

                                                                        htScripInfo[Key] =
                                                                            SortedScripInfoList;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (strStrikePrice != "")
                                                                {
                                                                    if (strStrikePrice == strStrikePriceTemp)
                                                                    {
                                                                        if (
                                                                            objTickerPlantScripInfo
                                                                                .m_objTickerPlantICEFutureScripDetail
                                                                                .m_nExpiryDate > 0)
                                                                        {
                                                                            SortedScripInfoList =
                                                                                new SortedList
                                                                                    <int,
                                                                                    CTickerPlantICEFutureScripInfo>();

                                                                            if (
                                                                                !SortedScripInfoList.ContainsKey(
                                                                                    objTickerPlantScripInfo
                                                                                        .m_objTickerPlantICEFutureScripDetail
                                                                                        .m_nExpiryDate))
                                                                            {
                                                                                SortedScripInfoList.Add(
                                                                                    objTickerPlantScripInfo
                                                                                        .m_objTickerPlantICEFutureScripDetail
                                                                                        .m_nExpiryDate,
                                                                                    objTickerPlantScripInfo);
                                                                                htScripInfo[Key] =
                                                                                    SortedScripInfoList;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (
                                                                    objTickerPlantScripInfo
                                                                        .m_objTickerPlantICEFutureScripDetail
                                                                        .m_nExpiryDate > 0)
                                                                {
                                                                    SortedScripInfoList =
                                                                        new SortedList<int,
                                                                            CTickerPlantICEFutureScripInfo>();

                                                                    if (
                                                                        !SortedScripInfoList.ContainsKey(
                                                                            objTickerPlantScripInfo
                                                                                .m_objTickerPlantICEFutureScripDetail
                                                                                .m_nExpiryDate))
                                                                    {
                                                                        SortedScripInfoList.Add(
                                                                            objTickerPlantScripInfo
                                                                                .m_objTickerPlantICEFutureScripDetail
                                                                                .m_nExpiryDate,
                                                                            objTickerPlantScripInfo);

                                                                        htScripInfo[Key] =
                                                                            SortedScripInfoList;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (htScripInfo.Contains(Key))
                                                    {
                                                        // When the resolved symbol and the display symbol
                                                        // are the same text, every qualifying record joins
                                                        // the group whatever its expiry or strike, the first
                                                        // record for an expiry winning.
                                                        SortedScripInfoList = new SortedList
                                                            <int, CTickerPlantICEFutureScripInfo>();

                                                        SortedScripInfoList =
                                                            (SortedList
                                                                <int,
                                                                    CTickerPlantICEFutureScripInfo>)
                                                            htScripInfo[Key];

                                                        if (!SortedScripInfoList.ContainsKey(
                                                            objTickerPlantScripInfo.
                                                                m_objTickerPlantICEFutureScripDetail.
                                                                m_nExpiryDate))
                                                        {
                                                            SortedScripInfoList.Add(
                                                                objTickerPlantScripInfo.
                                                                    m_objTickerPlantICEFutureScripDetail.
                                                                    m_nExpiryDate, objTickerPlantScripInfo);

                                                            htScripInfo[Key] =
                                                                SortedScripInfoList;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SortedScripInfoList = new SortedList
                                                            <int, CTickerPlantICEFutureScripInfo>();

                                                        if (!SortedScripInfoList.ContainsKey(
                                                            objTickerPlantScripInfo.
                                                                m_objTickerPlantICEFutureScripDetail.
                                                                m_nExpiryDate))
                                                        {
                                                            SortedScripInfoList.Add(
                                                                objTickerPlantScripInfo.
                                                                    m_objTickerPlantICEFutureScripDetail.
                                                                    m_nExpiryDate, objTickerPlantScripInfo);

                                                            htScripInfo[Key] =
                                                                SortedScripInfoList;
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

            // Groups go to the caller in Hashtable order, one node per display symbol; within a
            // node the SortedList orders records by ascending expiry.
            IDictionaryEnumerator htScripInfoEnumerator = htScripInfo.GetEnumerator();
            while (htScripInfoEnumerator.MoveNext())
            {
                f_objLinkListICEEUROPECommodityScripMaster.AddNode(htScripInfoEnumerator.Value);
            }

            return (0);
        }

        /// <summary>
        /// Walks every scrip detail and collects distinct expiry dates whose symbol and option type
        /// start with the given strings. The inner walk stops at the first record without the
        /// requested prefix that follows matching records. Records are therefore expected to be
        /// grouped by symbol within one detail.
        /// </summary>
        public short GetICEEUROPECommodityExpiryDates(string f_strSymbol, string f_strOptionType,
                                              ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommodityScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListICEEUROPECommodityScripMaster = new CLINKLIST();
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripMaster;
            string strSymbol = "";
            string strOptionType = "";

            while (objEnumerator.MoveNext())
            {
                objICEEUROPECommodityScripMaster = (CICEEUROPECommodityScripDetail) objEnumerator.Value;

                objLinkListICEEUROPECommodityScripMaster = new CLINKLIST();
                // Each detail fills a fresh list with all its records in the order it returns
                // them; the early stop below depends on that order.
                objICEEUROPECommodityScripMaster.GetICEEUROPECommodityDetailRecords(objLinkListICEEUROPECommodityScripMaster);

                bool bMatched = false;
                for (int nPos = 0; nPos < objLinkListICEEUROPECommodityScripMaster.GetNoOfNodes(); nPos++)
                {
                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                    objTickerPlantScripInfo =
                        (CTickerPlantICEFutureScripInfo) objLinkListICEEUROPECommodityScripMaster.GetNode(nPos);
                    // A null node skips the tests below, and the stop test then reuses the symbol
                    // of the previous node.
                    if (null != objTickerPlantScripInfo)
                    {
                        strSymbol =
                            CCommonFunctions.RemoveTrailingNullChar(
                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).ToUpper();
                        strOptionType =
                            CCommonFunctions.RemoveTrailingNullChar(objTickerPlantScripInfo.
                                                                        m_objTickerPlantICEFutureScripDetail.
                                                                        m_btOptionType);
                        string strTemp =
                            CCommonFunctions.RemoveTrailingNullChar(objTickerPlantScripInfo.
                                                                        m_objTickerPlantICEFutureScripDetail.
                                                                        m_btExchangeSymbol);

                        // The record symbol is upper-cased, so f_strSymbol must be upper-case for
                        // letters to match; an empty f_strSymbol or option type matches every
                        // record.
                        if (false ==
                            f_ArrayListExpiryDate.Contains(
                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) && strSymbol.
                                                                                                                   StartsWith
                                                                                                                   (
                                                                                                                       f_strSymbol) &&
                            strOptionType.StartsWith(f_strOptionType))
                        {
                                f_ArrayListExpiryDate.Add(objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
                        }
                    }

                    // Once records with the requested prefix have been seen, the first record
                    // without it ends the walk.
                    if (strSymbol.StartsWith(f_strSymbol))
                    {
                        bMatched = true;
                    }
                    else if (bMatched)
                    {
                        break;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Copies the file record into the class form. The fixed lengths must match the record
        /// layout: symbol 21, option type 3, exchange symbol 21, display symbol 51, description
        /// 101, spread month 26 and version 12 bytes. BlockCopy throws if a source array is
        /// shorter.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEEUROPECommodityScripinfo,
                                                CTickerPlantICEFutureScripInfo f_objTickerPlantICEEURPECommodityScripInfo)
        {
            //Message Header
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
                f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.InstrumentType;
            // Header fields are copied one to one; ConvertClassToStructInfo performs the same
            // mapping in reverse, so a field added to one must be added to the other.
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =
                f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode =
                f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength =
                f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
                f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
                f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.SegmentId;
            // Twelve version bytes are read here, as many as are written back in
            // ConvertClassToStructInfo.
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgVersion, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            //Scrip Detail
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.CurrencyCode;
            // No record number is copied; LoadICEEUROPECommodityScripMasterFileInfo assigns it
            // from the list position on a full transfer.
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FTCode;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.RealtimeProcessFlag;

            // Each copy writes into the class object's existing arrays, so those must be at least
            // as long as the counts given here.
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Symbol, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.OptionType, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExchangeSymbol, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,
                             0, 21);
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision =
                f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.TPPrecision;
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.DisplaySymbol, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol,
                             0, 51);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Description, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription,
                             0, 101);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SpreadMonth, 0,
                             f_objTickerPlantICEEURPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth,
                             0, 26);
            return (0);
        }

        /// <summary>
        /// Reads a binary master file into the caller's list, one CTickerPlantICEFutureScripInfo
        /// per fixed-size record. The main master name is read through the shared stream held by
        /// CGetICEEUROPECommodityScripFromFile, rewound and left open; any other name is opened
        /// here, created empty when missing, and closed after reading. A missing main master
        /// returns 0 with the list untouched.
        /// </summary>
        public short GetICEEUROPECommodityScripMasterFileInfo(string f_strFileName, CLINKLIST f_objICEEUROPECommodityScripMasterList)
        {

            // The folder under the startup path is created when absent, so the file operations
            // below find the directory in place.
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";

            if (strFilePath != null && false == Directory.Exists(strFilePath))
            {
                Directory.CreateDirectory(strFilePath);
            }

            if (false == strFilePath.EndsWith(@"\"))
            {
                strFilePath = strFilePath + @"\";
            }

            // The name test is ordinal and case-sensitive: a differently cased main master name
            // takes the second branch and is opened as a separate file.
            if (0 == string.CompareOrdinal(f_strFileName, "ICECommodityEURScripMaster.dat"))
            {
                CTickerPlantICEFutureScripInfo objTickerPlantICEEUROPECommodityScripInfo;
                tagInfoFeedICEFuturesScripInfo stInfoFeedICEEUROPECommodityScripinfo;

                if (true == File.Exists(strFilePath + f_strFileName))
                {
                    FileStream fsReadICEEUROPECommodityScripMaster = 
                        CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().l_ReadFileICEEUROPECommodity;
                   
                    // The shared stream is rewound because earlier reads and
                    // WriteICEEUROPECommodityScrip move its position.
                    fsReadICEEUROPECommodityScripMaster.Seek(0, SeekOrigin.Begin);
                    byte[] btInfoFeedICEScripinfo =
                        new byte[Marshal.SizeOf(typeof (tagInfoFeedICEFuturesScripInfo))];
                    // Reading stops when Read returns 0. A short final read leaves the tail of the
                    // buffer holding bytes of the previous record; CheckFileSizeIntegrity tests
                    // whether a length is a whole number of records.
                    while (fsReadICEEUROPECommodityScripMaster.Read(btInfoFeedICEScripinfo, 0,
                                                          btInfoFeedICEScripinfo.Length) > 0)
                    {
                        stInfoFeedICEEUROPECommodityScripinfo = new tagInfoFeedICEFuturesScripInfo();
                        objTickerPlantICEEUROPECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                        // Each record is copied into unmanaged memory and marshalled back as the
                        // struct, turning the fixed-layout bytes into its fields and arrays; the
                        // memory is freed once the record has been converted and listed.
                        IntPtr pIntPtr =
                            Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo)));
                        Marshal.Copy(btInfoFeedICEScripinfo, 0, pIntPtr,
                                     Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo)));
                        Object stObj =
                            Marshal.PtrToStructure(pIntPtr, typeof(tagInfoFeedICEFuturesScripInfo));
                        stInfoFeedICEEUROPECommodityScripinfo = (tagInfoFeedICEFuturesScripInfo) stObj;
                        Marshal.DestroyStructure(pIntPtr, typeof(tagInfoFeedICEFuturesScripInfo));
                        ConvertStructToClassInfo(stInfoFeedICEEUROPECommodityScripinfo, objTickerPlantICEEUROPECommodityScripInfo);
                        f_objICEEUROPECommodityScripMasterList.AddNode(objTickerPlantICEEUROPECommodityScripInfo);
                        Marshal.FreeCoTaskMem(pIntPtr);
                    }
                }
                else  //if file does not exist
                {
                    return 0;
                }

            }
            else
            {
                if (false == File.Exists(strFilePath + f_strFileName))
                {
                    // A missing file is created empty first, so the read-only open below finds it
                    // and the loop reads nothing.
                    var fsDummy = new FileStream(strFilePath + f_strFileName, FileMode.CreateNew);
                    fsDummy.Close();
                }
                var fs = new FileStream(strFilePath + f_strFileName, FileMode.Open, FileAccess.Read);
                byte[] btInfoFeedICEScripinfo =
                    new byte[Marshal.SizeOf(typeof (tagInfoFeedICEFuturesScripInfo))];
                while (fs.Read(btInfoFeedICEScripinfo, 0, btInfoFeedICEScripinfo.Length) > 0)
                {
                    tagInfoFeedICEFuturesScripInfo stInfoFeedICEEUROPECommodityScripinfo = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objTickerPlantICEEUROPECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                    IntPtr pIntPtr =
                        Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo)));
                    Marshal.Copy(btInfoFeedICEScripinfo, 0, pIntPtr,
                                 Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo)));
                    Object stObj = Marshal.PtrToStructure(pIntPtr, typeof(tagInfoFeedICEFuturesScripInfo));
                    stInfoFeedICEEUROPECommodityScripinfo = (tagInfoFeedICEFuturesScripInfo) stObj;
                    Marshal.DestroyStructure(pIntPtr, typeof(tagInfoFeedICEFuturesScripInfo));
                    ConvertStructToClassInfo(stInfoFeedICEEUROPECommodityScripinfo, objTickerPlantICEEUROPECommodityScripInfo);
                    f_objICEEUROPECommodityScripMasterList.AddNode(objTickerPlantICEEUROPECommodityScripInfo);
                    Marshal.FreeCoTaskMem(pIntPtr);
                }

                fs.Close();
            }
            return 0;
        }

        /// <summary>
        /// Files every list record whose real-time process flag is non-zero into the detail,
        /// portfolio and symbol tables, in that order. On a full transfer each record gets its
        /// 1-based list position as record number and the counter restarts at 0; on an incremental
        /// transfer record numbers are 0 and the counter is -1. The first failing step returns -1,
        /// leaving earlier records filed.
        /// </summary>
        public short LoadICEEUROPECommodityScripMasterFileInfo(CLINKLIST f_objICECommodityScripMasterList,
                                                         TransferType f_enumTransferType)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEEUROPECommodityScripInfo = null;
            int nNoOfNodes = f_objICECommodityScripMasterList.GetNoOfNodes();

            if (TransferType.FULLTRANSFER == f_enumTransferType)
            {
                m_nRecordNo = 0;
            }
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {
                // The list is walked with its own cursor, GetFirstNode for index 0 and GetNextNode
                // afterwards, so it must not be walked elsewhere during this loop.
                if (nIndex == 0)
                {
                    objTickerPlantICEEUROPECommodityScripInfo =
                        (CTickerPlantICEFutureScripInfo) f_objICECommodityScripMasterList.GetFirstNode();
                }

                else
                {
                    objTickerPlantICEEUROPECommodityScripInfo =
                        (CTickerPlantICEFutureScripInfo) f_objICECommodityScripMasterList.GetNextNode();
                }
                if (null != objTickerPlantICEEUROPECommodityScripInfo)
                {

                    if (objTickerPlantICEEUROPECommodityScripInfo
                            .m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag != 0)
                    {
                        // The lower bound is reseeded from the first node only when that node
                        // passes the flag test; otherwise it keeps its old value and can only be
                        // lowered.
                        if (0 == nIndex)
                        {
                            m_nMinTime =
                                objTickerPlantICEEUROPECommodityScripInfo
                                    .m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                        }

                        if (TransferType.FULLTRANSFER == f_enumTransferType)
                        {
                            // Positions count skipped records too: in a full list of three whose
                            // second record has flag 0, the other two get record numbers 1 and 3.
                            objTickerPlantICEEUROPECommodityScripInfo
                                .m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                            m_nRecordNo++;
                        }
                        else if (TransferType.INCREMENTALTRANSFER == f_enumTransferType)
                        {
                            objTickerPlantICEEUROPECommodityScripInfo
                                .m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                            // Every incremental record reaches the detail update with record
                            // number 0 and counter -1.
                            m_nRecordNo = -1;
                        }

                        // The detail table is filled first, then the portfolio buckets and the
                        // symbol tables, which hold only keys and exchange-symbol arrays that lead
                        // back to it.
                        if (-1 ==
                            AddOrUpdateICEEUROPECommodityScrip(
                                objTickerPlantICEEUROPECommodityScripInfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEEUROPECommodityScripMasterFileInfo()",
                                               "AddOrUpdateICEEUROPECommodityScrip() Failed.",
                                               (short) CERROR_VALUES.FUNCTION_FAILURE);
                            return (-1);
                        }

                        if (-1 ==
                            AddOrUpdateICEEUROPECommodityFilteredScrip(
                                objTickerPlantICEEUROPECommodityScripInfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEEUROPECommodityScripMasterFileInfo()",
                                               "AddOrUpdateICEEUROPECommodityFilteredScrip() Failed.",
                                               (short) CERROR_VALUES.FUNCTION_FAILURE);
                            return (-1);
                        }

                        if (-1 ==
                            AddOrUpdateICEEUROPECommoditySymbolAndFTCode(
                                objTickerPlantICEEUROPECommodityScripInfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEEUROPECommodityScripMasterFileInfo()",
                                               "AddOrUpdateICEEUROPECommoditySymbolAndFTCode() Failed.",
                                               (short) CERROR_VALUES.FUNCTION_FAILURE);
                            return (-1);
                        }
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Applies the loader's numbering and counter rules to every node, without the flag test
        /// and without touching any table, and widens the time bounds. Returns 0 in every case.
        /// </summary>
        public short ModifyTimeParameterForICEEUROPECommodityScripMasterFileInfo(CLINKLIST f_objICEEUROPECommodityScripMasterList,
                                                        TransferType f_enumTransferType)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEEUROPECommodityScripInfo = null;
            int nNoOfNodes = f_objICEEUROPECommodityScripMasterList.GetNoOfNodes();

            if (TransferType.FULLTRANSFER == f_enumTransferType)
            {
                m_nRecordNo = 0;
            }
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {
                if (nIndex == 0)
                {
                    objTickerPlantICEEUROPECommodityScripInfo =
                        (CTickerPlantICEFutureScripInfo) f_objICEEUROPECommodityScripMasterList.GetFirstNode();
                }

                else
                {
                    objTickerPlantICEEUROPECommodityScripInfo =
                        (CTickerPlantICEFutureScripInfo) f_objICEEUROPECommodityScripMasterList.GetNextNode();
                }
                if (null != objTickerPlantICEEUROPECommodityScripInfo)
                {
                    // The lower bound restarts from the first node of each list, then only smaller
                    // times lower it.
                    if (0 == nIndex)
                    {
                        m_nMinTime =
                            objTickerPlantICEEUROPECommodityScripInfo
                                .m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }

                    if (TransferType.FULLTRANSFER == f_enumTransferType)
                    {
                        objTickerPlantICEEUROPECommodityScripInfo
                            .m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (TransferType.INCREMENTALTRANSFER == f_enumTransferType)
                    {
                        objTickerPlantICEEUROPECommodityScripInfo
                            .m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }


                    // The upper bound is only raised, never reset, so it keeps the highest time
                    // across all lists processed.
                    if (
                        objTickerPlantICEEUROPECommodityScripInfo
                            .m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime >
                        m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime =
                            objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.
                                m_nLastUpdateTime;
                    }

                    if (
                        objTickerPlantICEEUROPECommodityScripInfo
                            .m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime <
                        m_nMinTime)
                    {
                        m_nMinTime =
                            objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.
                                m_nLastUpdateTime;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Finds one record for a quote request and stores it in the ref argument. FT codes come
        /// from a prefix match on the symbol the display symbol maps to, or on the request text
        /// when unmapped; each code's bucket for the request's instrument, session and option type
        /// is searched. Returns -1 when no FT code is found or a key fails, otherwise 0, so no
        /// match shows only as an unchanged ref argument.
        /// </summary>
        public short GetICEEUROPECommodityQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType,
                                               string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator,
                                               ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            CLINKLIST objLinkListICEEUROPECommodityScripMaster = new CLINKLIST();
            int nFTCode = 0;
            int nActualsessionindicator = 0;
            double dbActualstrikeprice = 0;
            string strOptionType = f_strOptionType;
            string strPortfolioKey = "";
            string strSymbol;
            string strGeneratedKey = "";
            // N/A is treated like an empty option type and becomes XX.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            while (objEnumerator.MoveNext())
            {
                strSymbol = (string) objEnumerator.Key;
                strSymbol = strSymbol.ToUpper();

                // The request symbol resolves to the same prefix on every pass; an unmapped
                // request is used as given, without upper-casing, against upper-cased symbols.
                if (m_objICEEUROPECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strGeneratedKey = m_objICEEUROPECommodityExchangeSymbolHashTable[f_strSymbol].ToString().ToUpper();
                }
                else
                {
                    strGeneratedKey = f_strSymbol;
                }

                if (strSymbol.StartsWith(strGeneratedKey))
                {
                    nFTCode = (int) objEnumerator.Value;
                    if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                    {
                        hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No FT code for the symbol returns -1; a search that finds codes but no matching
            // record still returns 0.
            if (hashTableForFTCodes.Count == 0)
            {
                return (-1);
            }
            else
            {
                IDictionaryEnumerator hashTableForFTCodesEnumerator = hashTableForFTCodes.GetEnumerator();
                while (hashTableForFTCodesEnumerator.MoveNext())
                {
                    int nFCode = (int) hashTableForFTCodesEnumerator.Value;

                    strPortfolioKey = "";
                    if (-1 ==
                        CreatePortfolioKey(46, 4, nFCode, f_strInstrument, f_nSessionIndicator, strOptionType,
                                           ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECOMMODITYQuickWatch()",
                                           "CreatePortfolioKey() Failed.",
                                           (short)CERROR_VALUES.FUNCTION_FAILURE);
                        return (-1);
                    }

                    string strGenKey = "";
                    if (-1 != CreateKey(46, 4, nFCode, ref strGenKey))
                    {
                        CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail =
                            new CICEEUROPECommodityScripDetail();

                        if (1 == IsKeyExist(strGenKey))
                        {
                            objICEEUROPECommodityScripDetail =
                                (CICEEUROPECommodityScripDetail) m_objICEEUROPECommodityScripInfoHashtable[strGenKey];
                        }

                        CLINKLIST objLinkListFilteredScripFTCodes = new CLINKLIST();

                        Hashtable hashTable = new Hashtable();
                        if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                        {
                            hashTable =
                                (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                        }

                        if (hashTable.Count != 0)
                        {
                            IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                            while (hashTableEnumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();

                                if (-1 !=
                                    objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(nFCode, btExchangeSymbol,
                                                                                        objTickerPlantScripInfo))
                                {
                                    string strTempScripSymbol =
                                        CCommonFunctions.RemoveTrailingNullChar(
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                    int nTempExpiryDate =
                                        objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                    string strTempOptionType =
                                        CCommonFunctions.RemoveTrailingNullChar
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);

                                    string strTempSymb =
                                        CCommonFunctions.RemoveTrailingNullChar
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                             m_btExchangeSymbol);

                                    string strTempScripSymbol1 =
                                        CCommonFunctions.RemoveTrailingNullChar(objTickerPlantScripInfo.
                                                                            m_objTickerPlantICEFutureScripDetail.
                                                                            m_btDisplaySymbol);

                                    int nInstrumentType = objTickerPlantScripInfo.
                                        m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;

                                    string strNewScripSym = strTempSymb.Substring((strTempSymb.LastIndexOf(':') + 1));
                                    nActualsessionindicator =
                                        objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                            m_nSessionIndicator;

                                    // A FUTURE request without strike text needs an exact
                                    // display-symbol match, equal session, option type XX and
                                    // equal expiry; the request symbol must be upper-case because
                                    // only the record side is upper-cased.
                                    if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                                    {
                                        if (strTempScripSymbol1.ToUpper().Equals(f_strSymbol) &&
                                            f_nSessionIndicator == nActualsessionindicator
                                            && strOptionType == "XX"
                                            && f_nExpiryDate ==
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                m_nExpiryDate)
                                        {
                                            f_objTickerPlantICEEUROPECommodityScripInfo = objTickerPlantScripInfo;
                                            // break leaves only this bucket's walk; later FT codes
                                            // are still searched, and a later match replaces this
                                            // one.
                                            break; //out of while loop
                                        }
                                    }
                                    else
                                    {
                                        double dbStrikePriceIN = 0;
                                        dbActualstrikeprice = 0;

                                        if (f_strStrikePrice != "")
                                        {
                                            dbStrikePriceIN = Convert.ToDouble(f_strStrikePrice);
                                            if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                    m_nStrikePrice != 0)
                                            {
                                                // The actual strike stays 0 when the current
                                                // record's strike is 0, as it is cleared for each
                                                // record.
                                                dbActualstrikeprice =
                                                    objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                        m_nStrikePrice;
                                            }

                                            // The request strike is scaled up to the record's
                                            // units: "250" with multiplier 2 becomes 25000 and
                                            // matches a record strike of 25000; with multiplier 0
                                            // the request value is compared unscaled.
                                            if (
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                    m_nStrikePriceMultiplier != 0)
                                            {
                                                dbStrikePriceIN =
                                                    dbStrikePriceIN*
                                                    Math.Pow(10,
                                                             objTickerPlantScripInfo.
                                                                 m_objTickerPlantICEFutureScripDetail.
                                                                 m_nStrikePriceMultiplier);
                                            }
                                        }

                                        // Option type prefix, strike as a number, expiry and
                                        // session must all agree. An empty strike text leaves both
                                        // strike values at 0, so the strike test passes for every
                                        // record.
                                        if (strTempScripSymbol1.ToUpper().Equals(f_strSymbol) &&
                                            strTempOptionType.StartsWith(strOptionType)
                                            && (dbActualstrikeprice == dbStrikePriceIN)
                                            && (f_nExpiryDate == nTempExpiryDate)
                                            && (f_nSessionIndicator == nActualsessionindicator))
                                        {
                                            f_objTickerPlantICEEUROPECommodityScripInfo = objTickerPlantScripInfo;
                                            break; //out of while loop
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Appends distinct expiry dates for a symbol to the caller's list. FT codes come from a
        /// prefix match on the mapped symbol, or on the request text; each code's bucket for the
        /// instrument, session and option type is walked. With exact matching the record symbol
        /// must equal the resolved symbol and the display symbol must equal the request; otherwise
        /// a symbol prefix suffices but only OPTION and FUTURE requests add dates. Returns -1 when
        /// no FT code is found.
        /// </summary>
        public short GetExpiryDatesForEUROPECommodity(string f_strSymbol, string f_strOptionType, string f_strInstrument,
                                                          int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST objLinkListFilteredScripFTCodes = new CLINKLIST();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            int nSessionId = f_nSessionIndicator;
            string strOptionType = f_strOptionType;
            string strPortfolioKey = "";
            string strSymbol = "";
            string strGeneratedKey = "";
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strInstrument = f_strInstrument;
            while (objEnumerator.MoveNext())
            {
                strSymbol = (string) objEnumerator.Key;
                strSymbol = strSymbol.ToUpper();

                if (m_objICEEUROPECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strGeneratedKey = m_objICEEUROPECommodityExchangeSymbolHashTable[f_strSymbol].ToString().ToUpper();
                }
                else
                {
                    strGeneratedKey = f_strSymbol;
                }

                if (strSymbol.StartsWith(strGeneratedKey))
                {
                    nFTCode = (int) objEnumerator.Value;
                    if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                    {
                        hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No FT code returns -1; buckets that yield no dates still return 0.
            if (hashTableForFTCodes.Count == 0)
            {
                return (-1);
            }
            else
            {
                IDictionaryEnumerator hashTableForFTCodesEnumerator = hashTableForFTCodes.GetEnumerator();
                while (hashTableForFTCodesEnumerator.MoveNext())
                {
                    int nFCode = (int) hashTableForFTCodesEnumerator.Value;

                    strPortfolioKey = "";
                    if (-1 == CreatePortfolioKey(46, 4, nFCode, strInstrument, nSessionId, strOptionType, ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()",
                                           "CreatePortfolioKey() Failed.",
                                           (short)CERROR_VALUES.FUNCTION_FAILURE);
                    }

                    else
                    {
                        string strGenKey = "";
                        if (-1 != CreateKey(46, 4, nFCode, ref strGenKey))
                        {
                            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail =
                                new CICEEUROPECommodityScripDetail();

                            if (1 == IsKeyExist(strGenKey))
                            {
                                objICEEUROPECommodityScripDetail =
                                    (CICEEUROPECommodityScripDetail) m_objICEEUROPECommodityScripInfoHashtable[strGenKey];
                            }

                            Hashtable hashTable = new Hashtable();

                            if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                            {
                                hashTable =
                                    (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                            }

                            // An FT code whose portfolio bucket is empty is skipped, and later FT
                            // codes are still examined.
                            if (hashTable.Count == 0)
                            {
                                continue;
                            }
                            else
                            {
                                IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                                while (hashTableEnumerator.MoveNext())
                                {

                                    byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                                    if (-1 !=
                                        objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(nFCode,
                                                                                            btExchangeSymbol,
                                                                                            objTickerPlantScripInfo))
                                    {
                                        string strTempScripSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar(
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol).
                                                ToUpper();

                                        int nTempExpiryDate =
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        string strTempOptionType =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        string strExchSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                 m_btExchangeSymbol);
                                        string strDispSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                 m_btDisplaySymbol).ToUpper();
                                        int nInsType =
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;

                                        string strTempInstrument = "";
                                        int nTempInstrumentId = nInsType;
                                        switch (nTempInstrumentId)
                                        {
                                            case 1:
                                                {
                                                    strTempInstrument = "FUTURE";
                                                    break;
                                                }

                                            case 2:
                                                {
                                                    strTempInstrument = "OPTION";
                                                    break;
                                                }

                                            case 3:
                                                {
                                                    strTempInstrument = "SPREAD";
                                                    break;
                                                }
                                        }
                                        // The display symbol is upper-cased and compared with the
                                        // request as given, so exact requests must be upper-case.
                                        if (f_bExactmatch)
                                        {
                                            if (strTempScripSymbol.Equals(strGeneratedKey) &&
                                                nSessionId ==
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                    m_nSessionIndicator
                                                && (strInstrument == strTempInstrument))
                                            {
                                                // OPTION also requires the option type to equal the
                                                // record's exactly; ALL is not expanded here.
                                                if (strInstrument == "OPTION")
                                                {
                                                    if (strOptionType == strTempOptionType &&
                                                        strDispSymbol == f_strSymbol &&
                                                        false == f_nArrayExpiryDates.Contains(nTempExpiryDate))
                                                    {
                                                        f_nArrayExpiryDates.Add(nTempExpiryDate);
                                                    }
                                                }
                                                else
                                                    if (strDispSymbol == f_strSymbol && false == f_nArrayExpiryDates.Contains(nTempExpiryDate))
                                                        f_nArrayExpiryDates.Add(nTempExpiryDate);
                                            }
                                        }
                                        else if (strTempScripSymbol.StartsWith(strGeneratedKey) && nSessionId ==
                                                 objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                     m_nSessionIndicator)
                                        {
                                            // SPREAD requests never add dates on the prefix path.
                                            if (strInstrument == "OPTION" || strInstrument == "FUTURE")
                                            {
                                                if (strOptionType == strTempOptionType &&
                                                    false == f_nArrayExpiryDates.Contains(nTempExpiryDate))
                                                {
                                                    f_nArrayExpiryDates.Add(nTempExpiryDate);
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
            return (0);
        }

        /// <summary>
        /// Returns, through the ref argument, the expiry of the record filed under the FT code and
        /// exchange symbol. Returns -1, leaving the argument unchanged, when no detail exists or
        /// the detail does not find the symbol.
        /// </summary>
        public short GetExpiryDateForEUROPECommodity(int f_nFTCode, byte[] f_btExchangeSymbol,
                                               ref int f_nExpiryDate)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
            string strICEEUROPECommoditySCRIPKey = "";
            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail = new CICEEUROPECommodityScripDetail();

            if (-1 == CreateKey(46, 4, f_nFTCode, ref strICEEUROPECommoditySCRIPKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDate()", "CreateKey() Failed.",
                                   (short) CERROR_VALUES.FUNCTION_FAILURE);
                return (-1);
            }

            if (1 == IsKeyExist(strICEEUROPECommoditySCRIPKey))
            {
                objICEEUROPECommodityScripDetail =
                    (CICEEUROPECommodityScripDetail)
                    m_objICEEUROPECommodityScripInfoHashtable[strICEEUROPECommoditySCRIPKey];
                if (null != objICEEUROPECommodityScripDetail)
                {
                    if (
                        -1 ==
                        objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(f_nFTCode, f_btExchangeSymbol,
                                                                            objTickerPlantScripInfo)
                        )
                    {
                        return (-1);
                    }

                    f_nExpiryDate = objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Appends distinct expiry dates of option records whose strike text equals the request's.
        /// FT codes come from a prefix match on the mapped symbol, not upper-cased here, or on the
        /// request text; each OPTION bucket for the session and option type is walked. A record
        /// qualifies when its symbol equals that prefix, strike text, session and option type
        /// agree, and its exchange symbol contains the request symbol's last two characters.
        /// </summary>
        public short GetEUROPECommodityExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType,
                                                                    int f_nSessionIndicator, string f_strStrikePrice,
                                                                    ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable hashTableForFTCodes = new Hashtable();
            IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST objLinkListFilteredScripFTCodes = new CLINKLIST();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantScripInfo;
            int nSessionId = f_nSessionIndicator;
            string strPortfolioKey = "";
            string strSymbol;
            double tempStrikePrice = 0;
            string strOptionType = f_strOptionType;
            string strGeneratedKey = "";
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strInstrument = "OPTION";
            while (objEnumerator.MoveNext())
            {
                strSymbol = (string) objEnumerator.Key;
                strSymbol = strSymbol.ToUpper();

                if (m_objICEEUROPECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strGeneratedKey = m_objICEEUROPECommodityExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    strGeneratedKey = f_strSymbol;
                }

                if (strSymbol.StartsWith(strGeneratedKey))
                {
                    nFTCode = (int) objEnumerator.Value;
                    if (hashTableForFTCodes.Contains(nFTCode.ToString()) == false)
                    {
                        hashTableForFTCodes.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No FT code returns -1; otherwise the result is 0, whether or not dates were added.
            if (hashTableForFTCodes.Count == 0)
            {
                return (-1);
            }
            else
            {
                IDictionaryEnumerator hashTableForFTCodesEnumerator = hashTableForFTCodes.GetEnumerator();
                while (hashTableForFTCodesEnumerator.MoveNext())
                {
                    int nFCode = (int) hashTableForFTCodesEnumerator.Value;

                    strPortfolioKey = "";
                    if (-1 ==
                        CreatePortfolioKey(46, 4, nFCode, strInstrument, nSessionId, strOptionType, ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDateForStrikePrice()",
                                           "CreatePortfolioKey() Failed.",
                                           (short) CERROR_VALUES.FUNCTION_FAILURE);
                    }

                    else
                    {
                        string strGenKey = "";
                        if (-1 != CreateKey(46, 4, nFCode, ref strGenKey))
                        {
                            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail =
                                new CICEEUROPECommodityScripDetail();

                            if (1 == IsKeyExist(strGenKey))
                            {
                                objICEEUROPECommodityScripDetail =
                                    (CICEEUROPECommodityScripDetail) m_objICEEUROPECommodityScripInfoHashtable[strGenKey];
                            }

                            Hashtable hashTable = new Hashtable();
                            if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                            {
                                hashTable =
                                    (Hashtable) m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                            }

                            // An empty bucket for any FT code returns 0 at once.
                            if (hashTable.Count == 0)
                            {
                                return (0);
                            }
                            else
                            {
                                IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                                while (hashTableEnumerator.MoveNext())
                                {
                                    byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                                    objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                                    if (-1 !=
                                        objICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(nFCode,
                                                                                            btExchangeSymbol,
                                                                                            objTickerPlantScripInfo))
                                    {
                                        string strTempScripSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar(
                                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                        int nTempExpiryDate =
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        string strTempOptionType =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        string strExchSymbol =
                                            CCommonFunctions.RemoveTrailingNullChar
                                            (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                 m_btExchangeSymbol);

                                        string strTempStrikePrice = "";
                                        // A request strike without a decimal point is compared
                                        // with the record's raw integer strike text, so "25000"
                                        // matches a record strike of 25000.
                                        if (false == f_strStrikePrice.Contains("."))
                                        {
                                            strTempStrikePrice = objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                        }
                                        else if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                        {
                                            tempStrikePrice = objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                            if (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                            {
                                                tempStrikePrice = Math.Round(((double)objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1), 4) * objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
                                            }
                                            strTempStrikePrice = tempStrikePrice.ToString("0.0000");
                                        }

                                        if (strTempScripSymbol.Equals(strGeneratedKey) &&
                                            f_strStrikePrice.Equals(strTempStrikePrice) &&
                                            nSessionId ==
                                            objTickerPlantScripInfo.
                                                m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                            (strInstrument == "OPTION") &&
                                            (strOptionType == strTempOptionType))
                                        {
                                            // For a request symbol "ABXY" the exchange symbol must
                                            // contain "XY"; a request shorter than two characters
                                            // makes Substring throw.
                                            string strScrip = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                            if (strExchSymbol.Contains(strScrip) &&
                                                false == f_nArrayExpiryDates.Contains(nTempExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(nTempExpiryDate);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Mirror of ConvertStructToClassInfo. Every array field of the struct is allocated at its
        /// fixed length before copying, since a new struct starts with null arrays. The lengths,
        /// 12, 21, 3, 21, 51, 101 and 26 bytes, must match both the class arrays and the struct
        /// layout used for marshalling.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo,
                                                ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEEUROPECommodityScripinfo)
        {
            //Message Header
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.InstrumentType =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCategory =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCode =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgLength =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.SegmentId =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            //Scrip Detail
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.CurrencyCode =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExpiryDate =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FTCode =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastUpdateTime =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SessionIndicator =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettleDateLast =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettlementPrice =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePrice =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePriceMultiplier =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FirstDeliveryDate =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastDeliveryDate =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.RealtimeProcessFlag =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag;

            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.InstrumentId =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.TPPrecision =
                f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0,
                             f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SpreadMonth, 0, 26);
            return (0);
        }

        /// <summary>
        /// Tests whether a file length is a whole number of records: with record size S, a length
        /// of 3S gives 0 and 3S plus 1 gives -1; an empty file gives 0.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (0 == f_nFileSize%Marshal.SizeOf(typeof (tagInfoFeedICEFuturesScripInfo)))
            {
                return (0);
            }
            return (-1);
        }

        /// <summary>
        /// Queues each list record for WriteICEEUROPECommodityScrip under the detail class's key
        /// over FT code and exchange symbol. A later record with the same key replaces the queued
        /// one, so only the latest version per exchange symbol is written. Returns -1 at the first
        /// key failure, leaving earlier records queued.
        /// </summary>
        public short AddInChangeRecordsHashForEUROPECommodity(CLINKLIST f_objICEEUROPECommodityScripMasterList)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICECOMMODITYScripInfo = null;
            int nNoOfNodes = f_objICEEUROPECommodityScripMasterList.GetNoOfNodes();
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {
                if (nIndex == 0)
                {
                    objTickerPlantICECOMMODITYScripInfo =
                        (CTickerPlantICEFutureScripInfo) f_objICEEUROPECommodityScripMasterList.GetFirstNode();
                }

                else
                {
                    objTickerPlantICECOMMODITYScripInfo =
                        (CTickerPlantICEFutureScripInfo) f_objICEEUROPECommodityScripMasterList.GetNextNode();
                }
                if (null != objTickerPlantICECOMMODITYScripInfo)
                {
                    string strICEEUROPECommodityScripKey = "";
                    if (-1 ==
                        CICEEUROPECommodityScripDetail.CreateKey(46, 4, objTickerPlantICECOMMODITYScripInfo.
                                                                     m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                                   objTickerPlantICECOMMODITYScripInfo.
                                                       m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,
                                                                  ref strICEEUROPECommodityScripKey)
                        )
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " AddInChangeRecordsHash()",
                                           " CreateKey() Failed.",
                                           (short) CERROR_VALUES.FUNCTION_FAILURE);
                        return (-1);
                    }

                    if (false == m_objUpdatedKeyHashTable.Contains(strICEEUROPECommodityScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strICEEUROPECommodityScripKey, objTickerPlantICECOMMODITYScripInfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[strICEEUROPECommodityScripKey] = objTickerPlantICECOMMODITYScripInfo;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Writes each queued record back into the master file at its record position through the
        /// shared stream. The detail filed under the record's FT code supplies the current record
        /// number for the queued key, and entries it does not find are skipped. A missing FT code
        /// or an exception returns -1 and leaves the queue uncleared, so the same entries are tried
        /// again on the next call.
        /// </summary>
        public short WriteICEEUROPECommodityScrip()
        {
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                 "\\MarketViewTerminalMasters\\ICECommodityEURScripMaster.dat";

            try
            {
                FileStream fsScripMaster = CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().l_ReadFileICEEUROPECommodity;
                IDictionaryEnumerator objEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
                while (objEnumerator.MoveNext())
                {
                    string Key = objEnumerator.Key.ToString();
                    CTickerPlantICEFutureScripInfo cTickerPlantICEFutureScripInfo =
                        new CTickerPlantICEFutureScripInfo();
                    cTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo) objEnumerator.Value;

                    string strICEEUROPECommodityScripKey = "";
                    if (-1 ==
                        CreateKey(46, 4, cTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                  ref strICEEUROPECommodityScripKey)
                        )
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " WriteICECommodityScrip()",
                                           " CreateKey() Failed.",
                                           (short) CERROR_VALUES.FUNCTION_FAILURE);
                        return (-1);
                    }

                    // Entries handled before a missing FT code have already been written but stay
                    // queued.
                    if (m_objICEEUROPECommodityScripInfoHashtable.ContainsKey(strICEEUROPECommodityScripKey))
                    {
                        var cICEEUROPECommodityScripDetail =
                            (CICEEUROPECommodityScripDetail)
                            m_objICEEUROPECommodityScripInfoHashtable[strICEEUROPECommodityScripKey];
                        int nRecordNo = 0;

                        // The record number held by the detail wins over the one the queued record
                        // carries, so the write lands where the detail places the record.
                        if (
                            -1 ==
                            cICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(Key, ref nRecordNo))
                        {
                            continue;
                        }

                        if (cTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo != nRecordNo)
                        {
                            cTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nRecordNo;
                        }

                        var stInfoFeedICEEUROPECommodityScripinfo = new tagInfoFeedICEFuturesScripInfo();

                        ConvertClassToStructInfo(cTickerPlantICEFutureScripInfo, ref stInfoFeedICEEUROPECommodityScripinfo);

                        // The record is marshalled into unmanaged memory and copied out as bytes,
                        // the same fixed size the reader uses.
                        int nScripSize = Marshal.SizeOf(stInfoFeedICEEUROPECommodityScripinfo);

                        var btInfoFeedScripinfo = new byte[nScripSize];
                        IntPtr pIntPtr = Marshal.AllocCoTaskMem(btInfoFeedScripinfo.Length);
                        Marshal.StructureToPtr(stInfoFeedICEEUROPECommodityScripinfo, pIntPtr, true);
                        Marshal.Copy(pIntPtr, btInfoFeedScripinfo, 0, btInfoFeedScripinfo.Length);
                        Marshal.FreeCoTaskMem(pIntPtr);

                        // Record numbers are 1-based: record 1 is written at offset 0 and record n
                        // at (n - 1) times the record size, overwriting that record in place.
                        fsScripMaster.Seek(
                            (cTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo - 1) *
                            nScripSize, SeekOrigin.Begin);

                        fsScripMaster.Write(btInfoFeedScripinfo, 0, nScripSize);
                    }
                    else
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteICEEUROPECommodityScrip()",
                                           "Key does not exist in Hash",
                                           (short)CERROR_VALUES.FUNCTION_FAILURE);
                        return (-1);
                    }
                }
                // The queue is emptied only here, after every entry was written or skipped.
                m_objUpdatedKeyHashTable.Clear();
            }
            catch (Exception)
            {
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Clears the caller's list and fills it with every record of every detail, detail by
        /// detail in Hashtable order, so records come grouped by FT code.
        /// </summary>
        public short GetICEEUROPECommodityScripInfo(CLINKLIST f_objLinkListICEEUROPECommodityScripMaster)
        {
            CICEEUROPECommodityScripDetail objICEEUROPECommodityScripDetail;
            IDictionaryEnumerator objHashTableEnumerator =
                m_objICEEUROPECommodityScripInfoHashtable.GetEnumerator();
            f_objLinkListICEEUROPECommodityScripMaster.DeleteAllNodes();
            while (objHashTableEnumerator.MoveNext())
            {
                objICEEUROPECommodityScripDetail = (CICEEUROPECommodityScripDetail) objHashTableEnumerator.Value;
                objICEEUROPECommodityScripDetail.GetICEEUROPECommodityDetailRecords(
                    f_objLinkListICEEUROPECommodityScripMaster);
            }

            return (0);
        }

        /// <summary>
        /// Rewrites the master file with only the records that pass the expiry test. Records go to
        /// a temporary file, the shared stream is disposed, the temporary file is copied over the
        /// master, the shared stream is reopened on the master and the temporary file is deleted.
        /// On a failure before the copy, the temporary file is closed and deleted and the master's
        /// content is left as it was.
        /// </summary>
        public short WriteOptimumICEEUROPECommodityScrip()
        {
            var objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
            string strICECOMMODITYScripMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                                "\\MarketViewTerminalMasters\\TempICECommodityEURScripMaster.dat";
            string strICECOMMODITYMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                                  "\\MarketViewTerminalMasters\\ICECommodityEURScripMaster.dat";
            short nIsExpired = 0;

            // A temporary file left from an earlier run is deleted so that CreateNew does not
            // fail.
            if (true == File.Exists(strICECOMMODITYScripMasterPath))
            {
                File.Delete(strICECOMMODITYScripMasterPath);
            }

            var fsTempFile = new FileStream(strICECOMMODITYScripMasterPath, FileMode.CreateNew,
                                            FileAccess.Write);
            try
            {
                var objICEEUROPECommodityList = new CLINKLIST();
                if (-1 ==
                    GetICEEUROPECommodityScripInfo(objICEEUROPECommodityList))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICEEUROPECommodityScrip()",
                                       "GetICECommodityScripInfo() Failed.",
                                       (short)CERROR_VALUES.FUNCTION_FAILURE);
                    fsTempFile.Close();
                    File.Delete(strICECOMMODITYScripMasterPath);
                    return (-1);
                }

                int nNodes = objICEEUROPECommodityList.GetNoOfNodes();
                for (int nPos = 0; nPos < nNodes; nPos++)
                {
                    if (nPos == 0)
                    {
                        objTickerPlantScripInfo =
                            (CTickerPlantICEFutureScripInfo) objICEEUROPECommodityList.GetFirstNode();
                    }

                    else
                    {
                        objTickerPlantScripInfo =
                            (CTickerPlantICEFutureScripInfo) objICEEUROPECommodityList.GetNextNode();
                    }

                    // When CCommonFunctions.CurrentTimeStamp is 0 the expiry test is skipped and
                    // every record is written. Otherwise records for which CheckForExpiry leaves
                    // nIsExpired at 0 are left out, and a failing check abandons the rewrite.
                    if (0 != CCommonFunctions.CurrentTimeStamp)
                    {
                        if (-1 ==
                            CCommonFunctions.CheckForExpiry(
                                objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref nIsExpired)
                            )
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICECommodityScrip()",
                                               "CheckForExpiry() Failed.",
                                               (short)CERROR_VALUES.FUNCTION_FAILURE);
                            fsTempFile.Close();
                            File.Delete(strICECOMMODITYScripMasterPath);
                            return (-1);
                        }
                        if (0 == nIsExpired)
                        {
                            continue;
                        }
                    }
                    var stInfoFeedICEEUROPECommodityScripinfo = new tagInfoFeedICEFuturesScripInfo();
                    ConvertClassToStructInfo(objTickerPlantScripInfo, ref stInfoFeedICEEUROPECommodityScripinfo);

                    int nScripSize = Marshal.SizeOf(stInfoFeedICEEUROPECommodityScripinfo);

                    var btInfoFeedScripinfo = new byte[nScripSize];
                    IntPtr pIntPtr = Marshal.AllocCoTaskMem(btInfoFeedScripinfo.Length);
                    Marshal.StructureToPtr(stInfoFeedICEEUROPECommodityScripinfo, pIntPtr, true);
                    Marshal.Copy(pIntPtr, btInfoFeedScripinfo, 0, btInfoFeedScripinfo.Length);
                    Marshal.FreeCoTaskMem(pIntPtr);
                    fsTempFile.Write(btInfoFeedScripinfo, 0, nScripSize);
                }
                fsTempFile.Close();

                
                // The shared stream is disposed before File.Copy overwrites the master it has
                // open, and reopened afterwards so readers and WriteICEEUROPECommodityScrip keep a
                // live stream on the new content.
                CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().l_ReadFileICEEUROPECommodity.Dispose();

                File.Copy(strICECOMMODITYScripMasterPath, strICECOMMODITYMasterFileName, true);

                // The stream is reopened on the master under the startup path used for the copy.
                CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().l_ReadFileICEEUROPECommodity =
                            new FileStream(strICECOMMODITYMasterFileName,
                                                    FileMode.OpenOrCreate,
                                                    FileAccess.ReadWrite);

                File.Delete(strICECOMMODITYScripMasterPath);

                return 0;
            }
            catch (Exception exp)
            {
                fsTempFile.Close();
                File.Delete(strICECOMMODITYScripMasterPath);
                CErrorLog.WriteLog("ICEScripInfo.cs", "WriteOptimumICECommodityScrip()", exp.Message,
                                   (short) CERROR_VALUES.FUNCTION_FAILURE);
                return (-1);
            }
        }

        /// <summary>
        /// For a display symbol, picks the session 2 future with the earliest expiry after
        /// f_nCurrentDate whose first delivery date is also after it, and stores it in the ref
        /// argument. Only the first FT code whose symbol starts with the mapped symbol is searched,
        /// in Hashtable order. The ref argument must be non-null, since its FT code is read.
        /// Returns 0 unless a key cannot be built.
        /// </summary>
        public short GetEUROPECommodityLatestScrip(string f_strSymbol, int f_nCurrentDate,
                                           ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommoditycripInfo)
        {
            if (m_objICEEUROPECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                var objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();

                string strActualSymbol = (string)m_objICEEUROPECommodityExchangeSymbolHashTable[f_strSymbol];

                IDictionaryEnumerator objEnumerator = m_objICEEUROPECommoditySymbolAndFTCodeHashTable.GetEnumerator();
                int nFTCode = 0;
                while (objEnumerator.MoveNext())
                {
                    string strSymbol = (string)objEnumerator.Key;
                    strSymbol = strSymbol.ToUpper();
                    if (strSymbol.StartsWith(strActualSymbol))
                    {
                        nFTCode = (int)objEnumerator.Value;
                        break;
                    }
                }
                if (nFTCode != 0)
                {
                    string strPortfolioKey = "";
                    // The bucket searched is fixed to instrument FUTURE, session 2 and option type
                    // XX, so option and spread records never take part.
                    if (-1 == CreatePortfolioKey(46, 4, nFTCode, "FUTURE", 2, "XX", ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetLatestScrip()",
                                           " CreatePortfolioKey() Failed.",
                                           (short)CERROR_VALUES.FUNCTION_FAILURE);
                        return (-1);
                    }

                    string strSCRIPKey = "";
                    if (-1 == CreateKey(46, 4, nFTCode, ref
                        strSCRIPKey))
                    {
                        return -1;
                    }

                    CICEEUROPECommodityScripDetail cICEEUROPECommodityScripDetail =
                        new CICEEUROPECommodityScripDetail();
                    if (1 == IsKeyExist(strSCRIPKey))
                    {
                        cICEEUROPECommodityScripDetail =
                            (CICEEUROPECommodityScripDetail)m_objICEEUROPECommodityScripInfoHashtable[strSCRIPKey];
                    }

                    Hashtable hashTable = new Hashtable();
                    if (m_objICEEUROPECommodityFilteredHashTable.Contains(strPortfolioKey))
                    {
                        hashTable =
                            (Hashtable)m_objICEEUROPECommodityFilteredHashTable[strPortfolioKey];
                    }

                    // An empty or missing bucket returns 0 with the ref argument unchanged.
                    if (hashTable.Count == 0)
                    {
                        return (0);
                    }
                    else
                    {
                        IDictionaryEnumerator hashTableEnumerator = hashTable.GetEnumerator();
                        int nCount = 0;
                        while (hashTableEnumerator.MoveNext())
                        {
                            byte[] btExchangeSymbol = (byte[])hashTableEnumerator.Value;
                            objTickerPlantScripInfo = new CTickerPlantICEFutureScripInfo();
                            if (-1 !=
                                cICEEUROPECommodityScripDetail.GetICEEUROPECommodityScripDetail(nFTCode, btExchangeSymbol,
                                                                                      objTickerPlantScripInfo))
                            {
                                // The first record in the bucket is judged only on its dates,
                                // without the symbol and exchange-symbol tests that later records
                                // must pass.
                                if (0 == nCount)
                                {
                                    nCount++;
                                    if ((objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate >
                                        f_nCurrentDate) &&
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate >
                                        f_nCurrentDate))
                                    {
                                        f_objTickerPlantICEEUROPECommoditycripInfo = objTickerPlantScripInfo;
                                    }
                                }
                                else
                                {
                                    string strScripSymbol =
                                        CCommonFunctions.RemoveTrailingNullChar(
                                            objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                    int nExpiryDate = objTickerPlantScripInfo.
                                        m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                    string strTempOptionType =
                                        CCommonFunctions.RemoveTrailingNullChar
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);

                                    string strTempSymb =
                                        CCommonFunctions.RemoveTrailingNullChar
                                        (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                             m_btExchangeSymbol);
                                    if (strScripSymbol.Equals(strActualSymbol))
                                    {
                                        // Later records need the exact symbol and an exchange
                                        // symbol containing the display symbol's last two
                                        // characters; for "ABXY" that is "XY".
                                        string strPortScripExchange = f_strSymbol.Substring(f_strSymbol.Length - 2);

                                        if (strTempSymb.Contains(strPortScripExchange))
                                        {
                                            // FT code 0 in the ref argument means nothing has been
                                            // chosen yet; after a choice, a record replaces it
                                            // only with an earlier expiry. With expiries 150 and
                                            // then 120, both after a current date of 100 and with
                                            // later first deliveries, 120 ends up chosen.
                                            if (f_objTickerPlantICEEUROPECommoditycripInfo.
                                                    m_objTickerPlantICEFutureScripDetail.m_nFTCode == 0)
                                            {
                                                if ((objTickerPlantScripInfo.
                                                         m_objTickerPlantICEFutureScripDetail.m_nExpiryDate >
                                                     f_nCurrentDate) &&
                                                    (objTickerPlantScripInfo.m_objTickerPlantICEFutureScripDetail.
                                                         m_nFirstDeliveryDate > f_nCurrentDate))
                                                {
                                                    f_objTickerPlantICEEUROPECommoditycripInfo =
                                                        objTickerPlantScripInfo;
                                                }
                                            }
                                            else
                                            {
                                                if ((objTickerPlantScripInfo.
                                                         m_objTickerPlantICEFutureScripDetail.m_nExpiryDate >
                                                     f_nCurrentDate) &&
                                                    (objTickerPlantScripInfo.
                                                         m_objTickerPlantICEFutureScripDetail.m_nExpiryDate <
                                                     f_objTickerPlantICEEUROPECommoditycripInfo.
                                                         m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) &&
                                                    (objTickerPlantScripInfo.
                                                         m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate >
                                                     f_nCurrentDate)
                                                    )
                                                {
                                                    f_objTickerPlantICEEUROPECommoditycripInfo =
                                                        objTickerPlantScripInfo;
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
            return (0);
        }
    }
}
