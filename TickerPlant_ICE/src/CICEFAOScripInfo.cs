/*
 * Keeps an in-memory index of ICE futures-and-options scrip records read from a fixed-record
 * binary master file, and answers symbol, expiry, strike and contract queries from it.
 * GetICEScripMasterFileInfo marshals each record into a class object. LoadICEScripMasterFileInfo
 * then feeds those objects into four tables: FT-code key to CICEFAOScripDetail, portfolio key to
 * exchange-symbol bytes, symbol to FT code, and "symbol root" text to symbol. Most queries walk
 * the symbol table to find FT codes, rebuild a portfolio key from the caller's instrument, session
 * indicator and option type, then fetch each candidate record from its detail object and filter
 * it. Changed records are queued by AddInChangeRecordsHash and written back in place by
 * WriteICEFAOScrip, while WriteOptimumICEFAOScrip rewrites the whole master without expired
 * records; queries find nothing until a load has filled the tables.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEFAOScripInfo
    {
        /// <summary>
        /// Keyed by CreateKey text built from the FT code alone, so every record sharing an FT
        /// code, whatever its expiry, strike or option type, is handed to one CICEFAOScripDetail.
        /// All query paths fetch full records from these objects.
        /// </summary>
        Hashtable m_objICEFAOScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps a symbol, with trailing nulls removed, to the FT code of the first loaded record
        /// carrying it; later records with the same symbol leave the entry alone. Queries enumerate
        /// this table with StartsWith, Contains or Equals rather than indexing it, because the
        /// caller's symbol is often only a prefix.
        /// </summary>
        Hashtable m_objICEFAOSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a CreatePortfolioKey string to an inner Hashtable whose keys are exchange-symbol
        /// strings and whose values are the raw exchange-symbol byte arrays. Those byte arrays are
        /// what the queries pass back to GetICEFAOScripDetail to pull out one record.
        /// </summary>
        Hashtable m_objICEFAOFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps a display string of the form symbol, space, exchange-symbol root to the symbol
        /// itself. The key is built in AddOrUpdateICEFAOSymbolAndFTCode, so each key begins with
        /// its value followed by a space.
        /// </summary>
        Hashtable m_objICEFAOExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Holds change records queued by AddInChangeRecordsHash, keyed by
        /// CICEFAOScripDetail.CreateKey, which also takes the exchange-symbol bytes. The first
        /// record queued under a key is kept until WriteICEFAOScrip writes the batch and clears the
        /// table.
        /// </summary>
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Running record counter shared by reference with
        /// CICEFAOScripDetail.UpdateICEFAOScripDetail. A merge resets it to 0 and adds one per
        /// indexed record; a load sets it to ENUM_GENERICS_INVALID.
        /// </summary>
        int m_nRecordNo = 0;
        /// <summary>
        /// Earliest last-update time seen. It starts at 0 and the update paths only ever lower it,
        /// so the load and time-parameter loops seed it from the first list node to keep it from
        /// staying pinned at 0.
        /// </summary>
        int m_nMinTime = 0;
        /// <summary>
        /// Latest last-update time seen across loads; it only grows, and Cleanup does not reset it.
        /// </summary>
        int m_nMaxLastUpdatetime = 0;

        /// <summary>
        /// Empties all five tables but leaves the record counter and the minimum and maximum update
        /// times as they are, so a later load starts from the old time bounds unless it reseeds
        /// them.
        /// </summary>
        public short Cleanup()
        {
            m_objICEFAOScripInfoHashtable.Clear();
            m_objICEFAOSymbolAndFTCodeHashTable.Clear();
            m_objICEFAOFilteredHashTable.Clear();
            m_objICEFAOExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// Returns 0 until a load or time-parameter pass has seeded the minimum from a record.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// Indexes one record under its FT-code key: an existing CICEFAOScripDetail is updated,
        /// otherwise a new one is updated and then added. The min and max update times are adjusted
        /// first, even if key creation fails afterwards.
        /// </summary>
        private short AddOrUpdateICEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strFAOScripKey = "";

            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }

            if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
               (int)f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
               ref strFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEFAOScrip()", "CreateKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }

            // A record whose FT code was seen before is merged into the same detail object; a null
            // value stored under the key is skipped and still counts as success.
            if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
            {
                CICEFAOScripDetail objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                if (objFAOScripDetail != null)
                {
                    objFAOScripDetail.UpdateICEFAOScripDetail(f_objTickerPlantICEFutureScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // The detail object receives the record before it enters the table, so this path
                // never stores an empty detail.
                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if (objFAOScripDetail != null)
                {
                    objFAOScripDetail.UpdateICEFAOScripDetail(f_objTickerPlantICEFutureScripInfo, ref m_nRecordNo);
                    m_objICEFAOScripInfoHashtable.Add(strFAOScripKey, objFAOScripDetail);
                }
            }

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Files the record's exchange-symbol bytes under a portfolio key made from its FT code,
        /// instrument text, session indicator and option type. Queries later rebuild the same key
        /// from caller input, so both sides must produce identical text for every part.
        /// </summary>
        private short AddOrUpdateICEFAOFilteredScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strFAOPortfolioKey = "";

            Hashtable objICEFAOHashTable;
            string strInstrument = "";
            // The exchange-symbol text, trailing nulls removed, is the inner key, so each distinct
            // exchange symbol is stored once per portfolio key.
            string strInstrumentID = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

            // InstrumentId picks the instrument text; any other value leaves it empty, giving a
            // key with an empty instrument part that only a lookup with empty instrument text
            // would rebuild.
            switch ((ENUM_INSTRUMENT_ID)f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId)
            {
                case ENUM_INSTRUMENT_ID.ENUM_INSTRUMENT_ID_FUTURE:
                    strInstrument = "FUTURE";
                    break;
                case ENUM_INSTRUMENT_ID.ENUM_INSTRUMENT_ID_OPTION:
                    strInstrument = "OPTION";
                    break;
                case ENUM_INSTRUMENT_ID.ENUM_INSTRUMENT_ID_SPREAD:
                    strInstrument = "SPREAD";
                    break;
            }

            if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                (int)f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                strInstrument,
                (int)f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator,
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType),
                ref strFAOPortfolioKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEFAFilteredScrip()", " CreatePortfolioKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }

            // Only the first byte array seen for an exchange symbol is kept; a repeat of the same
            // symbol under the same portfolio key changes nothing.
            if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsSymbolAndFTCodeKeyExist(strFAOPortfolioKey))
            {
                objICEFAOHashTable = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                if (objICEFAOHashTable != null)
                {
                    if (!objICEFAOHashTable.Contains(strInstrumentID))
                    {
                        objICEFAOHashTable.Add(strInstrumentID, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        //To update the value in main hash table
                        m_objICEFAOFilteredHashTable[strFAOPortfolioKey] = objICEFAOHashTable;
                    }
                }
            }
            else
            {
                // First record for this portfolio key: a new inner table is created holding just
                // its exchange symbol.
                objICEFAOHashTable = new Hashtable();
                objICEFAOHashTable.Add(strInstrumentID, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                m_objICEFAOFilteredHashTable.Add(strFAOPortfolioKey, objICEFAOHashTable);
            }

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Registers the record's symbol with its FT code and builds the display key "symbol root".
        /// Worked example: symbol "XY" and exchange symbol "P:AB\CD" give "AB\CD" after the last
        /// ':', a backslash at index 2, "AB CD" after Replace, "AB" after Substring(0, 2), and key
        /// "XY AB".
        /// </summary>
        private short AddOrUpdateICEFAOSymbolAndFTCode(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
            // With no ':' LastIndexOf returns -1, so the +1 keeps the whole string.
            strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
            int index = strExchangeSymbol.IndexOf("\\");
            if (index != -1)
            {
                // Replace swaps one character for one, so the index found before it still marks
                // the first backslash, and the cut drops everything from there on.
                strExchangeSymbol = (strExchangeSymbol.Replace("\\", " ")).Substring(0, index);
            }
            strExchangeSymbol = strSymbol + " " + strExchangeSymbol;
            // The first FT code stored for a symbol is kept; a later record of the same symbol
            // under a different FT code adds nothing here.
            if (IsSymbolKeyExist(strSymbol) == (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_DOES_NOT_EXISTS)
            {
                m_objICEFAOSymbolAndFTCodeHashTable.Add(strSymbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode);
            }

            // Duplicate display keys are ignored, so records that differ only after the first
            // backslash share one entry.
            if (IsKeyExistsInExchangeSymbolHash(strExchangeSymbol) == (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_DOES_NOT_EXISTS)
            {
                m_objICEFAOExchangeSymbolHashTable.Add(strExchangeSymbol, strSymbol);
            }

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //ICE FAO
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strICEFAOScripKey)
        {
            // Joins segment id, instrument type and FT code with the splitting separator
            // character, giving "<segment><sep><type><sep><FT code>"; it builds the text for any
            // input and reports success.
            f_strICEFAOScripKey = f_nSegmentId.ToString() + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                  f_nInstrumentType.ToString() + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                  f_nFTCode.ToString();
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Extends the scrip key with instrument text, session indicator and option type, six parts
        /// in all. Empty strings still get their separators, so an empty option type and "XX" give
        /// different keys, and lookups that send "XX" for an empty option type only reach entries
        /// whose stored option-type text is "XX".
        /// </summary>
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nSessionIndicator,
                                      string f_strOptionType, ref string f_strPortfolioKey)
        {
            f_strPortfolioKey = f_nSegmentId.ToString() + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                f_nInstrumentType.ToString() + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                f_nFTCode.ToString() + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                f_strInstrument + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                f_nSessionIndicator.ToString() + ((char)EnumsSettings.ENUM_SEPARATOR.ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL) +
                                f_strOptionType;
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        private short IsKeyExist(string f_strICEFAOScripKey)
        {
            if (m_objICEFAOScripInfoHashtable.ContainsKey(f_strICEFAOScripKey))
            {
                return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS;
            }
            else
            {
                return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_DOES_NOT_EXISTS;
            }
        }

        /// <summary>
        /// Tests whether a portfolio key is present in m_objICEFAOFilteredHashTable.
        /// </summary>
        private short IsSymbolAndFTCodeKeyExist(string f_strICEFAOSymbolAndFTCodeKey)
        {
            if (m_objICEFAOFilteredHashTable.ContainsKey(f_strICEFAOSymbolAndFTCodeKey))
            {
                return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS;
            }
            else
            {
                return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_DOES_NOT_EXISTS;
            }
        }

        /// <summary>
        /// Exact-match test on the symbol table; AddOrUpdateICEFAOSymbolAndFTCode uses it to keep
        /// the first FT code per symbol.
        /// </summary>
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            if (m_objICEFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS;
            }
            return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_DOES_NOT_EXISTS;
        }

        /// <summary>
        /// Exact-match test on the display-key table; the first symbol stored per key is kept by
        /// the same rule.
        /// </summary>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            if (m_objICEFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS;
            }
            return (short)ENUM_EXISTENCE_STATUS.ENUM_KEY_DOES_NOT_EXISTS;
        }

        //ICE FAO
        public short GetICEFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Fills the caller's object with the record of this FT code whose exchange symbol
            // matches the given bytes. It fails when no detail exists for the FT code or the
            // detail's lookup returns -1; a null stored detail leaves the object untouched and
            // still returns success.
            string strFAOScripKey = "";
            CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();

            if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
             f_nFTCode, ref strFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOScripInfo()", "CreateKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }
            if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
            {
                objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                if (objFAOScripDetail != null)
                {
                    if (-1 == objFAOScripDetail.GetICEFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFutureScripInfo))
                    {
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }
                }
            }
            else
            {
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Lists every record that matches a portfolio filter into the caller's linked list. The
        /// code symbol is split into a base and an optional suffix, FT codes are gathered from
        /// symbols that contain or start with the base, and each FT code's portfolio key yields
        /// candidate exchange symbols whose full records are then tested. A zero portfolio strike
        /// matches futures and options by expiry, session and option type; a nonzero strike matches
        /// options only, by formatted strike.
        /// </summary>
        public short GetICEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            Hashtable objHashValues = new Hashtable();
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;
            string strSymbol = "";
            // An empty option type is sent as "XX" in the portfolio key and in the option-type
            // comparisons below.
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
                strOptionType = "XX";
            string strStrikePrice = "";
            double dStrikePrice = 0;
            // The integer strike is formatted with four decimals, e.g. 1250 becomes "1250.0000"
            // where the current culture's decimal separator is '.', and that text is compared with
            // each record's strike text later.
            double dOptPrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strOptPrice = dOptPrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // The portfolio's session indicator is held as nInstrumentID; it is both the session
            // part of the portfolio key and the value each record's session indicator must equal.
            int nInstrumentID = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);//SYMBOL
            string strFutureOption = "";

            // The code symbol is split at its first space only when that space is not the last
            // character: "AB CD" gives base "AB" and suffix "CD", while "AB " gives base "AB" with
            // no suffix. A leading space gives an empty base, which Contains and StartsWith match
            // for every symbol.
            if (strSymbol1.Contains(" ") && strSymbol1.IndexOf(" ") != (strSymbol1.Length - 1))
            {
                strSymbol = strSymbol1.Substring(0, strSymbol1.IndexOf(" "));
                strFutureOption = strSymbol1.Substring(strSymbol1.IndexOf(" ")).Trim();
            }
            else
            {
                strSymbol = strSymbol1.Trim();
            }

            // With a suffix any symbol containing the base qualifies; without one the symbol must
            // start with it. objHashValues is keyed by the FT code's text, so an FT code shared by
            // several symbols is searched only once.
            while (objHashEnumerator.MoveNext())
            {
                string strScripName = (string)objHashEnumerator.Key;
                if (strFutureOption != "")
                {
                    if (strScripName.Contains(strSymbol))
                    {
                        nFTCode = (int)objHashEnumerator.Value;
                        if (false == objHashValues.Contains(nFTCode.ToString()))
                        {
                            objHashValues.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else if (strScripName.StartsWith(strSymbol))
                {
                    nFTCode = (int)objHashEnumerator.Value;
                    if (false == objHashValues.Contains(nFTCode.ToString()))
                    {
                        objHashValues.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }
            // No candidate FT code returns success with the list unchanged.
            if (objHashValues.Count == 0)
                return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;

            IDictionaryEnumerator objHashValuesEnumerator = objHashValues.GetEnumerator();
            while (objHashValuesEnumerator.MoveNext())
            {
                nFTCode = (int)objHashValuesEnumerator.Value;
                string strFAOPortfolioKey = "";

                if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, strInstrument,
                                                nInstrumentID,
                                                strOptionType,
                                                ref strFAOPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOScripInfo()", "CreatePortfolioKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    continue;
                }
                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                 nFTCode, ref strFAOScripKey))
                {
                    continue;
                }

                // When the scrip table has no entry for the FT code, the newly created detail is
                // queried instead of skipping the code.
                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                {
                    objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                }

                Hashtable objExchSymbolHash = new Hashtable();
                if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                {
                    objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                }

                // An FT code with no exchange symbols under this portfolio key contributes
                // nothing.
                if (objExchSymbolHash.Count != 0)
                {
                    IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                    while (objExchSymbolHashEnumerator.MoveNext())
                    {
                        byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                        // A fresh object per candidate keeps each node added to the list separate
                        // from the next lookup's output.
                        objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                        if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                         btExchangeSymbol,
                                                                         objTickerPlantICEFutureScripinfo))
                        {
                            string strSymbol2 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                            int nExpiryDate1 = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                            string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                            string strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(
                                                    objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                            // Zero portfolio strike: futures and options are both eligible. A
                            // portfolio expiry of 0 matches any record expiry, and the record's
                            // session indicator must equal the portfolio's.
                            if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                            {
                                // With a suffix the record symbol must equal the base exactly, and
                                // its exchange symbol must start with the suffix.
                                if (strFutureOption != "")
                                {
                                    if (strSymbol2.Equals(strSymbol) &&
                                        strExchSymbol.StartsWith(strFutureOption) &&
                                        (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        // Instrument text and the exchange symbol's first letter
                                        // must agree: FUTURE needs 'F', while OPTION needs 'O'
                                        // plus option type "ALL" or the record's exact type. Any
                                        // other instrument text adds nothing.
                                        if (strInstrument == "FUTURE" && strExchSymbol.StartsWith("F"))
                                        {
                                            f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripinfo);
                                        }
                                        else if (strInstrument == "OPTION" && strExchSymbol.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strType))
                                        {
                                            f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripinfo);
                                        }
                                    }
                                }
                                else if (strSymbol2.StartsWith(strSymbol) &&
                                    (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                    nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                {
                                    // Without a suffix the record symbol only has to start with
                                    // the base, so base "AB" also accepts "ABC"; the same
                                    // instrument-letter rules follow.
                                    if (strInstrument == "FUTURE" && strExchSymbol.StartsWith("F"))
                                    {
                                        f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripinfo);
                                    }
                                    else if (strInstrument == "OPTION" && strExchSymbol.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strType))
                                    {
                                        f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripinfo);
                                    }
                                }
                            }
                            else
                            {
                                // Nonzero portfolio strike: the record's strike is turned into
                                // text of the same shape as strOptPrice before comparing. If
                                // strOptPrice has no '.', the raw integer strike is used as it is.
                                if (strOptPrice.Contains(".") == false)
                                {
                                    strStrikePrice = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                }
                                else if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                {
                                    // The raw strike is divided by 100 and rounded to 4 places,
                                    // e.g. 125000 becomes "1250.0000". With a nonzero multiplier m
                                    // it is raw × 10^-m instead.
                                    dStrikePrice = Math.Round(((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 100), 4);
                                    //if strikepricemultiplier is not 0, calculation has to be changed
                                    if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                    {
                                        // Example with a multiplier of 3: raw 125000 gives 125000
                                        // × 0.001 = 125, formatted "125.0000", which matches a
                                        // portfolio strike of 125.
                                        dStrikePrice = Math.Round(((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1), 4) *
                                            (1 / Math.Pow(10, objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                                    }
                                    strStrikePrice = dStrikePrice.ToString("0.0000");
                                }
                                // Only options are matched on strike. With a suffix the symbol
                                // must be equal and the exchange symbol must start with the
                                // suffix; an expiry of 0 still matches any expiry.
                                if (strFutureOption != "")
                                {
                                    if (strSymbol2.Equals(strSymbol) &&
                                        strExchSymbol.StartsWith(strFutureOption) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                        strInstrument == "OPTION" && strExchSymbol.StartsWith("O") &&
                                        strOptPrice == strStrikePrice &&
                                        (nExpiryDate == nExpiryDate1 || nExpiryDate == 0))
                                    {
                                        f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripinfo);
                                    }
                                }
                                else if (strSymbol2.StartsWith(strSymbol) &&
                                    nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                    strInstrument == "OPTION" && strExchSymbol.StartsWith("O") &&
                                    strOptPrice == strStrikePrice)
                                {
                                    // Without a suffix the symbol prefix, session, option letter
                                    // and strike text must all match before this expiry test.
                                    if (nExpiryDate == nExpiryDate1 || nExpiryDate == 0)
                                    {
                                        f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripinfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        // GetIceFAOSymbol
        public short GetICEFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            // Appends every symbol in the symbol table that the caller's list lacks. Failure is
            // reported only when the list is still empty afterwards, so a caller passing a
            // non-empty list always gets success.
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            string strSymbol = "";

            while (objHashEnumerator.MoveNext())
            {
                strSymbol = (string)objHashEnumerator.Key;
                if (false == f_strArrayListSymbol.Contains(strSymbol))
                    f_strArrayListSymbol.Add(strSymbol);
            }

            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOSymbol()", "GetICEFAOSymbol() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //ICE FAO
        public short GetICEFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            // Builds "symbol root" display strings for records under each FT code's portfolio key
            // that pass the portfolio filter, adding each string once. Every FT code in the symbol
            // table is visited, once per symbol that maps to it, and the Contains checks keep
            // repeats out. In the zero-strike path neither branch tests the record symbol, so any
            // record under the key that passes the expiry, session, instrument and option-type
            // tests is listed.
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;

            string strSymbol = "";
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
                strOptionType = "XX";
            string strOptPrice = "";
            string strStrikePrice = "";

            double dOptPrice = 0;
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The portfolio strike is formatted to four decimals for the strike-text comparison,
            // e.g. 1250 becomes "1250.0000" under a culture using '.'.
            strOptPrice = dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int nInstrumentID = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);//SYMBOL
            string strStrikePrice1 = "";

            // Same split rule as the record lookup: the text after the first non-final space
            // becomes strStrikePrice1, which is later compared as a prefix of the display string.
            if (strSymbol1.Contains(" ") && strSymbol1.IndexOf(" ") != (strSymbol1.Length - 1))
            {
                strSymbol = strSymbol1.Substring(0, strSymbol1.IndexOf(" "));
                strStrikePrice1 = strSymbol1.Substring(strSymbol1.IndexOf(" ")).Trim();
            }
            else
            {
                strSymbol = strSymbol1.Trim();
            }

            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            while (objHashEnumerator.MoveNext())
            {
                int nFTCode = (int)objHashEnumerator.Value;
                string strFAOPortfolioKey = "";
                if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, strInstrument,
                                                nInstrumentID,
                                                strOptionType,
                                                ref strFAOPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOSymbol()", "CreatePortfolioKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    continue;
                }
                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                 nFTCode, ref strFAOScripKey))
                {
                    continue;
                }

                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                {
                    objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                }

                Hashtable objExchSymbolHash = new Hashtable();
                if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                {
                    objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                }

                if (objExchSymbolHash.Count != 0)
                {
                    IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                    while (objExchSymbolHashEnumerator.MoveNext())
                    {
                        byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                        objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                        if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                         btExchangeSymbol,
                                                                         objTickerPlantICEFutureScripinfo))
                        {
                            string strSym1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                            int nExpiryDate1 = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                            string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                            string strExchSym = CCommonFunctions.RemoveTrailingNullChar(
                                                    objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                            // Rebuilds the display key exactly as AddOrUpdateICEFAOSymbolAndFTCode
                            // does, so each string added to the list is also a key of
                            // m_objICEFAOExchangeSymbolHashTable.
                            string strExchangeSymbol1 = strExchSym.Substring(strExchSym.LastIndexOf(':') + 1);

                            int index = strExchangeSymbol1.IndexOf("\\");
                            if (index != -1)
                                strExchangeSymbol1 = (strExchangeSymbol1.Replace("\\", " ")).Substring(0, index);

                            strExchangeSymbol1 = strSym1 + " " + strExchangeSymbol1;

                            if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                            {

                                // With or without strStrikePrice1, the same expiry, session,
                                // instrument-letter and option-type tests apply here.
                                if (strStrikePrice1 != "")
                                {
                                    if ((nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        if (strInstrument == "FUTURE" && strExchSym.StartsWith("F"))
                                        {
                                            if (!f_strArrayListSymbol.Contains(strExchangeSymbol1))
                                                f_strArrayListSymbol.Add(strExchangeSymbol1);
                                        }
                                        else if (strInstrument == "OPTION" && strExchSym.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strType) &&
                                            !f_strArrayListSymbol.Contains(strExchangeSymbol1))
                                        {
                                            f_strArrayListSymbol.Add(strExchangeSymbol1);
                                        }
                                    }
                                }
                                else
                                {
                                    if ((nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                       nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        if (strInstrument == "FUTURE" && strExchSym.StartsWith("F"))
                                        {
                                            if (!f_strArrayListSymbol.Contains(strExchangeSymbol1))
                                                f_strArrayListSymbol.Add(strExchangeSymbol1);
                                        }
                                        else if (strInstrument == "OPTION" && strExchSym.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strType) &&
                                            !f_strArrayListSymbol.Contains(strExchangeSymbol1))
                                        {
                                            f_strArrayListSymbol.Add(strExchangeSymbol1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (strOptPrice.Contains(".") == false)
                                {
                                    strStrikePrice = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                }
                                else if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                {
                                    dOptPrice = Math.Round(((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 100), 4);
                                    //if strikepricemultiplier is not 0, calculation has to be changed
                                    if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                    {
                                        // Example with multiplier 2: raw 125000 becomes 125000 ×
                                        // 0.01 = 1250, so strStrikePrice is "1250.0000"; with no
                                        // multiplier, raw 125000 / 100 also gives "1250.0000".
                                        dOptPrice = Math.Round(((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1), 4) *
                                            (1 / Math.Pow(10, objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                                    }
                                    strStrikePrice = dOptPrice.ToString("0.0000");
                                }

                                // With strStrikePrice1 the record symbol must equal the base and
                                // the display string must start with strStrikePrice1; without it a
                                // symbol prefix is enough.
                                if (strStrikePrice1 != "")
                                {
                                    if (strSym1.Equals(strSymbol) &&
                                        strExchangeSymbol1.StartsWith(strStrikePrice1) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                        strInstrument == "OPTION" && strExchSym.StartsWith("O") &&
                                        strOptPrice == strStrikePrice &&
                                        (nExpiryDate == nExpiryDate1 || nExpiryDate == 0))
                                    {
                                        if (!f_strArrayListSymbol.Contains(strExchangeSymbol1))
                                            f_strArrayListSymbol.Add(strExchangeSymbol1);
                                    }
                                }
                                else
                                {
                                    // Strike matching applies to options only, and the expiry test
                                    // comes last.
                                    if (strSym1.StartsWith(strSymbol) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                        strInstrument == "OPTION" && strExchSym.StartsWith("O") &&
                                        strOptPrice == strStrikePrice)
                                    {
                                        if (nExpiryDate == nExpiryDate1 || nExpiryDate == 0)
                                        {
                                            if (!f_strArrayListSymbol.Contains(strExchangeSymbol1))
                                                f_strArrayListSymbol.Add(strExchangeSymbol1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //ICE FAO
        public short GetICEFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            // Both enumerators are created once. The inner FT-code enumerator is reset at the
            // start of every outer pass.
            IDictionaryEnumerator objExchangeSymbolEnumerator = m_objICEFAOExchangeSymbolHashTable.GetEnumerator();
            // Collects exchange-symbol roots for a portfolio filter. The outer loop walks every
            // display key and the inner loop walks every symbol-to-FT-code entry, so the same
            // portfolio lookups repeat once per display key, and the list's Contains checks keep
            // the results unique. The outer value strSym2 matters only in the strike path.
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;
            // The whole code symbol is used without splitting, and in the zero-strike path a
            // record must have exactly this symbol.
            string strSym = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int nInstrumentID = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strOptPrice = "";
            string strStrikePrice = "";
            double dOptPrice = 0;
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            strOptPrice = dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            if (strOptionType == "")
                strOptionType = "XX";

            // strSym2 is the symbol stored for the current display key.
            while (objExchangeSymbolEnumerator.MoveNext())
            {
                string strSym2 = (string)objExchangeSymbolEnumerator.Value;
                objHashEnumerator.Reset();
                while (objHashEnumerator.MoveNext())
                {
                    int nFTCode = (int)objHashEnumerator.Value;
                    string strPortfolioKey = "";
                    if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                    (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                    nFTCode, strInstrument,
                                                    nInstrumentID,
                                                    strOptionType,
                                                    ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOExchangeSymbol()", "CreatePortfolioKey() Failed.",
                           (short)ENUM_LOGING_LEVEL.LOG_WARN);
                        continue;
                    }
                    string strFAOScripKey = "";

                    if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                     nFTCode, ref strFAOScripKey))
                    {
                        continue;
                    }

                    CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                    if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                    {
                        objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                    }

                    Hashtable objExchSymbolHash = new Hashtable();
                    if (m_objICEFAOFilteredHashTable.Contains(strPortfolioKey))
                    {
                        objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strPortfolioKey];
                    }

                    if (objExchSymbolHash.Count != 0)
                    {
                        IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                        while (objExchSymbolHashEnumerator.MoveNext())
                        {
                            byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                            objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                            if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                             btExchangeSymbol,
                                                                             objTickerPlantICEFutureScripinfo))
                            {
                                string strSym1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                int nExpiryDate1 = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchangeSym = CCommonFunctions.RemoveTrailingNullChar(
                                                        objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                // The output text is the part after the last ':' with every
                                // backslash turned into a space and nothing cut off: "P:AB\CD"
                                // yields "AB CD".
                                string strExchangeSymbol1 = strExchangeSym.Substring(strExchangeSym.LastIndexOf(':') + 1);

                                if (strExchangeSymbol1.Contains("\\"))
                                {
                                    strExchangeSymbol1 = strExchangeSymbol1.Replace("\\", " ");
                                }

                                // Zero strike: futures and options qualify under the same
                                // instrument-letter and option-type rules as in the other list
                                // methods.
                                if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                {
                                    if (strSym1.Equals(strSym) &&
                                        (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                    {
                                        if (strInstrument == "FUTURE" && strExchangeSym.StartsWith("F"))
                                        {
                                            if (!f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1))
                                                f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                        }
                                        else if (strInstrument == "OPTION" && strExchangeSym.StartsWith("O") && (strOptionType == "ALL" ||
                                            strOptionType == strType) && !f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1))
                                        {
                                            f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                        }
                                    }
                                }
                                else
                                {
                                    // Example: a portfolio strike of 2 gives "2.0000", and a
                                    // record with raw 200 and multiplier 2 gives 200 × 0.01 = 2,
                                    // also "2.0000", so the two match.
                                    if (strOptPrice.Contains(".") == false)
                                    {
                                        strStrikePrice = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                    }
                                    else if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                    {
                                        dOptPrice = Math.Round(((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 100), 4);
                                        //if strikepricemultiplier is not 0, calculation has to be changed
                                        if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            dOptPrice = Math.Round(((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1), 4) *
                                                (1 / Math.Pow(10, objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        strStrikePrice = dOptPrice.ToString("0.0000");
                                    }

                                    // The strike path compares the display key's symbol strSym2,
                                    // not the record symbol, with the code symbol, so only display
                                    // keys of that symbol let records through.
                                    if (strSym2.Equals(strSym) &&
                                        nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                            strInstrument == "OPTION" &&
                                            strExchangeSym.StartsWith("O") &&
                                            strOptPrice == strStrikePrice)
                                    {
                                        if (nExpiryDate == nExpiryDate1 || nExpiryDate == 0)
                                        {
                                            if (!f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1))
                                                f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Fills a sorted list, keyed by expiry date, with the records of one FT code whose
        /// exchange-symbol prefix and root match the given text. The input must contain ':',
        /// because Substring(0, LastIndexOf(':')) throws ArgumentOutOfRangeException when
        /// LastIndexOf returns -1.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // Example: "P:AB\CD" splits into prefix "P" and root "AB\CD", which the LastIndexOf
            // cut below reduces to "AB".
            string strInstrumentType = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string strExchangeSymbol = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            // The cut is at the last backslash here, while indexing cuts at the first, so
            // "AB\CD\EF" keeps "AB\CD".
            int index = strExchangeSymbol.LastIndexOf("\\");
            if (index != -1)
            {
                strExchangeSymbol = strExchangeSymbol.Substring(0, index);
            }
            string strKey = "";

            // A key failure is only logged; the method carries on with whatever key text it has.
            if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", "  GetExpiryDates()", "CreateKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
            }
            CLINKLIST objICEFAOScripMasterList = new CLINKLIST();

            // Without a detail for the FT code the list stays empty, and nothing is added.
            if (m_objICEFAOScripInfoHashtable.ContainsKey(strKey))
            {
                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();

                objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strKey];
                objFAOScripDetail.GetICEFAODetailRecords(objICEFAOScripMasterList);
            }

            for (int nIndex = 0; nIndex < objICEFAOScripMasterList.GetNoOfNodes(); nIndex++)
            {
                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICEFAOScripMasterList.GetNode(nIndex);
                if (null != objTickerPlantICEFutureScripInfo)
                {
                    string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(
                        objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    string strInstrumentType1 = strExchangeSymbol1.Substring(0, strExchangeSymbol1.LastIndexOf(':'));
                    string strExchangeSymbol2 = strExchangeSymbol1.Substring(strExchangeSymbol1.LastIndexOf(':') + 1);
                    index = strExchangeSymbol2.LastIndexOf("\\");
                    if (index != -1)
                    {
                        strExchangeSymbol2 = strExchangeSymbol2.Substring(0, index);
                    }
                    // Each candidate record goes through the same prefix and root split, so its
                    // exchange symbol must contain ':' as well. The first record per expiry date
                    // is kept, and SortedList holds the dates in ascending order.
                    if (strExchangeSymbol2 == strExchangeSymbol && strInstrumentType == strInstrumentType1 && !f_nSortedlistExpiryDates.Contains
                        (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                    {
                        // The value is a two-element array: the full exchange-symbol text and the
                        // first delivery date.
                        object[] objOwnArr = { (string)strExchangeSymbol1, (int)objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate };
                        f_nSortedlistExpiryDates.Add(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objOwnArr);
                    }
                }
            }

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates of records under a portfolio filter into the caller's
        /// list. FT codes come from symbols equal to the base when the code symbol has a suffix, or
        /// from symbols starting with the whole code symbol otherwise; each FT code's portfolio key
        /// then yields candidate records whose symbol, session indicator and option type must
        /// match.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable objHashValues = new Hashtable();
            string strCodeSymbol = "";
            string strExchangeSymbol = "";
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;

            string strSymbol = "";
            strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
                strOptionType = "XX";

            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            // Here the suffix starts after the space: "AB CD" gives base "AB" and suffix "CD".
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != (strCodeSymbol.Length - 1))
            {
                strSymbol = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                strExchangeSymbol = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ") + 1).Trim();
            }
            else
            {
                strSymbol = strCodeSymbol.Trim();
            }
            int nInstrumentID = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            while (objHashEnumerator.MoveNext())
            {
                string strSymbol2 = (string)objHashEnumerator.Key;
                // The base symbol is reset to the whole code symbol only when no suffix was split
                // off. Otherwise the split-off base is used for the FT-code match and the filter below.
                if (strExchangeSymbol == "")
                    strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);//SYMBOL
                // With a suffix only an exact symbol match supplies FT codes; without one, any
                // symbol starting with the code symbol does.
                if (strExchangeSymbol != "")
                {
                    if (strSymbol2.Equals(strSymbol))
                    {
                        nFTCode = (int)objHashEnumerator.Value;
                        if (false == objHashValues.Contains(nFTCode.ToString()))
                        {
                            objHashValues.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else
                {

                    if (strSymbol2.StartsWith(strSymbol))
                    {
                        nFTCode = (int)objHashEnumerator.Value;
                        if (false == objHashValues.Contains(nFTCode.ToString()))
                        {
                            objHashValues.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
            }
            // No candidate FT code returns success with the list unchanged.
            if (objHashValues.Count == 0)
            {
                return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
            }

            IDictionaryEnumerator objHashValuesEnumerator = objHashValues.GetEnumerator();
            while (objHashValuesEnumerator.MoveNext())
            {
                nFTCode = (int)objHashValuesEnumerator.Value;
                string strFAOPortfolioKey = "";
                if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, strInstrument,
                                                nInstrumentID,
                                                strOptionType,
                                                ref strFAOPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    continue;
                }

                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                    nFTCode, ref strFAOScripKey))
                {
                    continue;
                }

                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                {
                    objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                }

                Hashtable objExchSymbolHash = new Hashtable();
                if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                {
                    objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                }

                if (false == objExchSymbolHash.Count.Equals(0))
                {
                    IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                    while (objExchSymbolHashEnumerator.MoveNext())
                    {
                        byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                        objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                        if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                         btExchangeSymbol,
                                                                         objTickerPlantICEFutureScripinfo))
                        {
                            int nExpiryDate = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                            // A date already listed skips the string work for this record.
                            if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                            {
                                string strSym = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchSym = CCommonFunctions.RemoveTrailingNullChar(
                                    objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                string strExchSym1 = strExchSym.Substring(strExchSym.LastIndexOf(':') + 1);
                                // With a suffix the record symbol must equal the base. Without
                                // one, the symbol must start with the full code symbol, and the
                                // root test compares against an empty suffix, which StartsWith
                                // passes for every root. Both paths need the exact session
                                // indicator and option type.
                                if (strExchangeSymbol != "")
                                {
                                    if (strSym.Equals(strSymbol) && nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                        strOptionType != "" && strOptionType == strType)
                                    {
                                        f_nArrayExpiryDates.Add(nExpiryDate);
                                    }
                                }
                                else if (strSym.StartsWith(strSymbol) && strExchSym1.StartsWith(strExchangeSymbol) &&
                                    nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                    strOptionType != "" && strOptionType == strType)
                                {
                                    f_nArrayExpiryDates.Add(nExpiryDate);
                                }
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Builds one expiry-sorted set of records per matching display key and adds each set, not
        /// single records, to the caller's list as a SortedList&lt;int,
        /// CTickerPlantICEFutureScripInfo&gt; node. Display keys are matched against the code
        /// symbol by prefix, or exactly when m_bExactStatus is set. Each key is resolved to its
        /// symbol, FT codes are gathered from symbols starting with it, and candidate records must
        /// match symbol, session, instrument letter, option type and the key's root.
        /// </summary>
        public short GetICEFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            SortedList<int, CTickerPlantICEFutureScripInfo> objFilteredScripInfoSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
            Hashtable objFilteredScripInfoHashtable = new Hashtable();
            Hashtable objHashValues = new Hashtable();
            IDictionaryEnumerator objExchangeSymbolEnumerator = m_objICEFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;
            int nInstrumentID = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // Strike text here is the plain integer, e.g. 1250 gives "1250", compared with the
            // record's raw strike text without any scaling.
            string strOptPrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string strExchangeSymbol = "";
            if (strOptionType == "")
                strOptionType = "XX";

            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);//SYMBOL
            Hashtable objHashSymbol = new Hashtable();
            string strSymbol = "";
            while (objExchangeSymbolEnumerator.MoveNext())
            {
                strSymbol = (string)objExchangeSymbolEnumerator.Key;

                // Prefix match when m_bExactStatus is false, exact match when true; matching keys
                // and their symbols are copied into objHashSymbol.
                if ((strSymbol.StartsWith(strSymbol1) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) ||
                    (strSymbol.Equals(strSymbol1) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                    objHashSymbol.Add((string)objExchangeSymbolEnumerator.Key, (string)objExchangeSymbolEnumerator.Value);
            }
            // No matching display key returns success with the list unchanged.
            if (objHashSymbol.Count == 0)
                return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
            else
                objExchangeSymbolEnumerator = objHashSymbol.GetEnumerator();

            while (objExchangeSymbolEnumerator.MoveNext())
            {
                string strSym2 = objExchangeSymbolEnumerator.Key.ToString();
                // The enumerator and the FT-code set start afresh for every display key, so FT
                // codes collected for one key do not carry into the next.
                objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
                objHashValues.Clear();
                while (objHashEnumerator.MoveNext())
                {
                    string strScripName = (string)objHashEnumerator.Key;
                    // strSym2 was taken from this same table, so the lookup succeeds, and
                    // strExchangeSymbol becomes the symbol stored for the key.
                    if (m_objICEFAOExchangeSymbolHashTable.Contains(strSym2))
                    {
                        strExchangeSymbol = m_objICEFAOExchangeSymbolHashTable[strSym2].ToString();
                    }
                    else
                    {
                        strExchangeSymbol = strSym2;
                    }
                    // FT codes come from every symbol starting with the resolved symbol, so "AB"
                    // also gathers the FT code of "ABC".
                    if (strScripName.StartsWith(strExchangeSymbol))
                    {
                        nFTCode = (int)objHashEnumerator.Value;
                        if (false == objHashValues.Contains(nFTCode.ToString()))
                        {
                            objHashValues.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                // A display key whose symbol has no FT code ends the whole method with failure;
                // because nodes are added only at the end, the sets built for earlier keys are
                // dropped.
                if (objHashValues.Count == 0)
                {
                    return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                }

                IDictionaryEnumerator objHashValuesEnumerator = objHashValues.GetEnumerator();
                while (objHashValuesEnumerator.MoveNext())
                {
                    nFTCode = (int)objHashValuesEnumerator.Value;
                    string strFAOPortfolioKey = "";
                    if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                    (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                    nFTCode, strInstrument,
                                                    nInstrumentID,
                                                    strOptionType,
                                                    ref strFAOPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()", " CreatePortfolioKey() Failed.",
                           (short)ENUM_LOGING_LEVEL.LOG_WARN);
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }
                    string strFAOScripKey = "";

                    if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                     nFTCode, ref strFAOScripKey))
                    {
                        continue;
                    }

                    CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                    if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                    {
                        objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                    }

                    Hashtable objExchSymbolHash = new Hashtable();
                    if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                    {
                        objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                    }

                    if (objExchSymbolHash.Count != 0)
                    {
                        IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                        while (objExchSymbolHashEnumerator.MoveNext())
                        {
                            byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                            objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                            if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                             btExchangeSymbol,
                                                                             objTickerPlantICEFutureScripinfo))
                            {
                                string strSym1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchSym = CCommonFunctions.RemoveTrailingNullChar(
                                                        objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                                string strStrikePrice = Convert.ToString(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice);

                                // The record symbol must equal the resolved symbol exactly, and
                                // the session indicator must match; the instrument text then picks
                                // the required first letter of the exchange symbol.
                                if (strSym1.Equals(strExchangeSymbol) &&
                                    nInstrumentID == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                {
                                    if ((strInstrument == "OPTION" && strExchSym.StartsWith("O")) ||
                                        (strInstrument == "FUTURE" && strExchSym.StartsWith("F")))
                                    {
                                        if (strOptionType == strType)
                                        {
                                            if (strExchangeSymbol != strSym2)
                                            {
                                                // The display key was built as symbol, space, root,
                                                // so for a symbol without spaces element [1] is the
                                                // root, e.g. "XY AB" gives "AB".
                                                string strExchangeSymbol1 = strSym2.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
                                                strExchSym = strExchSym.Substring(strExchSym.LastIndexOf(':') + 1);
                                                int index = strExchSym.IndexOf("\\");
                                                string strExchangeSymbol2 = "";
                                                // A record root is cut at its first backslash; with
                                                // no backslash strExchangeSymbol2 stays empty and
                                                // matches only an empty root from the key.
                                                if (index != -1)
                                                {
                                                    strExchangeSymbol2 = strExchSym.Substring(0, index);
                                                }
                                                if (strExchangeSymbol2 == strExchangeSymbol1)
                                                {
                                                    // Once a set exists for the display key, more
                                                    // records are added by expiry date, keeping the
                                                    // first record per date and skipping expiries of 0
                                                    // or less.
                                                    if (objFilteredScripInfoHashtable.Contains(strSym2))
                                                    {
                                                        if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            objFilteredScripInfoSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                            objFilteredScripInfoSortedList = (SortedList<int, CTickerPlantICEFutureScripInfo>)objFilteredScripInfoHashtable[strSym2];
                                                            if (!objFilteredScripInfoSortedList.ContainsKey(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                                                            {
                                                                objFilteredScripInfoSortedList.Add(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objTickerPlantICEFutureScripinfo);
                                                                objFilteredScripInfoHashtable[strSym2] = objFilteredScripInfoSortedList;
                                                            }
                                                        }
                                                    }
                                                    else if (strOptPrice != "")
                                                    {
                                                        // A display key's set is started only by a record
                                                        // whose raw strike text equals the portfolio strike
                                                        // text and whose expiry is positive.
                                                        if (strOptPrice == strStrikePrice && objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            objFilteredScripInfoSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                            objFilteredScripInfoSortedList.Add(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objTickerPlantICEFutureScripinfo);
                                                            objFilteredScripInfoHashtable[strSym2] = objFilteredScripInfoSortedList;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (objFilteredScripInfoHashtable.Contains(strSym2))
                                            {
                                                objFilteredScripInfoSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                objFilteredScripInfoSortedList = (SortedList<int, CTickerPlantICEFutureScripInfo>)objFilteredScripInfoHashtable[strSym2];
                                                if (!objFilteredScripInfoSortedList.ContainsKey(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                                                {
                                                    objFilteredScripInfoSortedList.Add(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objTickerPlantICEFutureScripinfo);
                                                    objFilteredScripInfoHashtable[strSym2] = objFilteredScripInfoSortedList;
                                                }
                                            }
                                            else
                                            {
                                                objFilteredScripInfoSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                objFilteredScripInfoSortedList.Add(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objTickerPlantICEFutureScripinfo);
                                                objFilteredScripInfoHashtable[strSym2] = objFilteredScripInfoSortedList;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Each node is the whole sorted set for one display key, added in Hashtable
            // enumeration order.
            IDictionaryEnumerator objFilterEnumerator = objFilteredScripInfoHashtable.GetEnumerator();

            while (objFilterEnumerator.MoveNext())
                f_objLinkListICEFAOScripMaster.AddNode(objFilterEnumerator.Value);

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates from records of every detail whose symbol starts with
        /// f_strSymbol and whose option type starts with f_strOptionType; an empty f_strOptionType
        /// matches every type.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOScripInfoHashtable.GetEnumerator();

            CLINKLIST objICEFAOScripMasterList = new CLINKLIST();
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;

            CICEFAOScripDetail objICEFAOScripDetail;
            string strSymbol = "";
            string strOptionType = "";

            while (objHashEnumerator.MoveNext())
            {
                objICEFAOScripDetail = (CICEFAOScripDetail)objHashEnumerator.Value;

                // A fresh list per detail holds only that detail's records.
                objICEFAOScripMasterList = new CLINKLIST();
                objICEFAOScripDetail.GetICEFAODetailRecords(objICEFAOScripMasterList);

                for (int nIndex = 0; nIndex < objICEFAOScripMasterList.GetNoOfNodes(); nIndex++)
                {
                    objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                    objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICEFAOScripMasterList.GetNode(nIndex);
                    if (null != objTickerPlantICEFutureScripInfo)
                    {
                        strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                        if (!f_ArrayListExpiryDate.Contains(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) &&
                            strSymbol.StartsWith(f_strSymbol) && strOptionType.StartsWith(f_strOptionType))
                        {
                            f_ArrayListExpiryDate.Add(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
                        }
                    }

                    // The scan of a detail stops at the first record whose symbol is not exactly
                    // f_strSymbol, after that record has been tested, so a record with a longer
                    // symbol that passed the prefix test is still added before the stop.
                    if (strSymbol != f_strSymbol)
                        break;
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;

        }

        #region Converting Structure to Class
        /// <summary>
        /// Copies every field of a marshalled master-file record into the class form used by the
        /// indexes. Byte fields are copied with fixed lengths of 12, 21, 3, 21, 51, 101 and 26, so
        /// both source and target arrays must be at least that long or Buffer.BlockCopy throws
        /// ArgumentException.
        /// </summary>
        short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFAOScripinfo,
                                CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            //Convert from FAO Scrip Structure to FAO Scrip Class

            #region Message Header
            //Convert from InfoFeedMsgHeader  Structure to TickerPlantMsgHeader ClassInfo
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0,
                                f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            #endregion Message Header

            //Convert from ScripDetail Structure to TickerPlantICEFutureScripDetail ClassInfo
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

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        #endregion

        /// <summary>
        /// Reads fixed-size records from a master file in the terminal's masters folder, converts
        /// each to a class object and appends it to the caller's list. The futures master is read
        /// through the shared stream held by CGetICEFAOScripFromFile, rewound to the start; any
        /// other name is opened with its own read-only stream, and an empty file is created first
        /// if it is missing.
        /// </summary>
        public short GetICEScripMasterFileInfo(string f_strFileName, CLINKLIST f_objICEScripMasterList)
        {
            // The masters folder is created on first use, so later opens do not fail for a missing
            // directory.
            string strSecMasterDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters";
            if (null != strSecMasterDir)
            {
                if (!Directory.Exists(strSecMasterDir))
                {
                    Directory.CreateDirectory(strSecMasterDir);
                }
            }
            // The path built above does not end in a backslash, so one is appended before the file
            // name.
            if (!strSecMasterDir.EndsWith("\\"))
            {
                strSecMasterDir += "\\";
            }

            string strICEScripMasterFilePath = strSecMasterDir + f_strFileName;
            FileStream objICEFAOSeekFileStream;
            if (f_strFileName == "ICEFuturesScripMaster.dat")
            {
                if (File.Exists(strICEScripMasterFilePath))
                {
                    // The shared stream stays open after the read, so this branch neither closes
                    // it nor wraps it in using; WriteICEFAOScrip later writes through the same
                    // stream.
                    objICEFAOSeekFileStream = CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().l_ReadFileICEFAO;
                    objICEFAOSeekFileStream.Seek(0, SeekOrigin.Begin);
                    tagInfoFeedICEFuturesScripInfo objInfoFeedICEFuturesScripinfoStruct = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfoClass;
                    object oInfoFeedICEFuturesScripinfoStruct;
                    // One buffer of exactly one record's marshalled size is reused for every read.
                    // A master file whose length is a multiple of that size, as
                    // CheckFileSizeIntegrity tests, yields only whole records.
                    long nRecordLength = (long)Marshal.SizeOf(objInfoFeedICEFuturesScripinfoStruct);
                    byte[] btStructureBytes = new byte[nRecordLength];
                    IntPtr m_ptrBuffer;
                    // Read returns 0 at the end of the stream, which ends the loop.
                    while (objICEFAOSeekFileStream.Read(btStructureBytes, 0, btStructureBytes.Length) > 0)
                    {
                        objInfoFeedICEFuturesScripinfoStruct = new tagInfoFeedICEFuturesScripInfo();
                        objTickerPlantICEFutureScripinfoClass = new CTickerPlantICEFutureScripInfo();
                        // Each record goes from the byte buffer to an unmanaged block and then to
                        // a managed struct. DestroyStructure releases anything the marshaller
                        // allocated for the block's fields before FreeCoTaskMem frees the block,
                        // and the struct is converted to a class object in between.
                        m_ptrBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedICEFuturesScripinfoStruct));
                        Marshal.Copy(btStructureBytes, 0, m_ptrBuffer, Marshal.SizeOf(objInfoFeedICEFuturesScripinfoStruct));
                        oInfoFeedICEFuturesScripinfoStruct = Marshal.PtrToStructure(m_ptrBuffer, objInfoFeedICEFuturesScripinfoStruct.GetType());
                        objInfoFeedICEFuturesScripinfoStruct = (tagInfoFeedICEFuturesScripInfo)oInfoFeedICEFuturesScripinfoStruct;
                        Marshal.DestroyStructure(m_ptrBuffer, objInfoFeedICEFuturesScripinfoStruct.GetType());
                        ConvertStructToClassInfo(objInfoFeedICEFuturesScripinfoStruct, objTickerPlantICEFutureScripinfoClass);
                        f_objICEScripMasterList.AddNode(objTickerPlantICEFutureScripinfoClass);
                        Marshal.FreeCoTaskMem(m_ptrBuffer);
                    }
                }
                else
                {
                    // A missing futures master returns success without touching the list.
                    return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
                }
            }
            else
            {
                if (null != strSecMasterDir)
                {
                    if (!File.Exists(strICEScripMasterFilePath))
                    {
                        // CreateNew followed by Close leaves an empty file, so the Open below
                        // succeeds and reads no records.
                        using (FileStream objIceFAOTempFileStream = new FileStream(strICEScripMasterFilePath, FileMode.CreateNew))
                        {
                            objIceFAOTempFileStream.Close();
                        }
                    }
                }
                using (FileStream objICEFAOReadFileStream = new FileStream(strICEScripMasterFilePath, FileMode.Open, FileAccess.Read))
                {
                    tagInfoFeedICEFuturesScripInfo objInfoFeedICEFuturesScripinfoStruct = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfoClass;
                    object oInfoFeedICEFuturesScripinfoStruct;
                    long nRecordLength = (long)Marshal.SizeOf(objInfoFeedICEFuturesScripinfoStruct);
                    byte[] btStructureBytes = new byte[nRecordLength];
                    IntPtr m_ptrBuffer;
                    while (objICEFAOReadFileStream.Read(btStructureBytes, 0, btStructureBytes.Length) > 0)
                    {
                        objInfoFeedICEFuturesScripinfoStruct = new tagInfoFeedICEFuturesScripInfo();
                        objTickerPlantICEFutureScripinfoClass = new CTickerPlantICEFutureScripInfo();
                        m_ptrBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedICEFuturesScripinfoStruct));
                        Marshal.Copy(btStructureBytes, 0, m_ptrBuffer, Marshal.SizeOf(objInfoFeedICEFuturesScripinfoStruct));
                        oInfoFeedICEFuturesScripinfoStruct = Marshal.PtrToStructure(m_ptrBuffer, objInfoFeedICEFuturesScripinfoStruct.GetType());
                        objInfoFeedICEFuturesScripinfoStruct = (tagInfoFeedICEFuturesScripInfo)oInfoFeedICEFuturesScripinfoStruct;
                        Marshal.DestroyStructure(m_ptrBuffer, objInfoFeedICEFuturesScripinfoStruct.GetType());
                        ConvertStructToClassInfo(objInfoFeedICEFuturesScripinfoStruct, objTickerPlantICEFutureScripinfoClass);
                        f_objICEScripMasterList.AddNode(objTickerPlantICEFutureScripinfoClass);
                        Marshal.FreeCoTaskMem(m_ptrBuffer);
                    }
                    objICEFAOReadFileStream.Close();
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Indexes every list node whose realtime-process flag is nonzero into the scrip, portfolio
        /// and symbol tables, in that order. A merge numbers records by their 1-based list position
        /// and counts them; a load sets record numbers to 0. The first failing step stops the whole
        /// load, and the records indexed before it stay in place.
        /// </summary>
        public short LoadICEScripMasterFileInfo(CLINKLIST f_objICEFAOScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo = null;

            int nNoOfNodes = f_objICEFAOScripMasterList.GetNoOfNodes();
            // A merge restarts the record counter at 0 before numbering.
            if (f_enumTransferType == TransferType.TYPE_MERGE)
            {
                m_nRecordNo = 0;
            }

            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {
                // The list is walked with its internal cursor, GetFirstNode for index 0 and
                // GetNextNode afterwards, so nothing else may move that cursor during the loop.
                if (nIndex == 0)
                {
                    objTickerPlantICEFutureScripinfo = (CTickerPlantICEFutureScripInfo)f_objICEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantICEFutureScripinfo = (CTickerPlantICEFutureScripInfo)f_objICEFAOScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantICEFutureScripinfo)
                {
                    if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag != 0)
                    {
                        // The minimum update time is seeded only when the first node passes the
                        // flag test; otherwise it keeps its earlier value.
                        if (nIndex == (int)ENUM_GENERICS.ENUM_GENERICS_ZERO)
                        {
                            m_nMinTime = (int)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                        }
                        if (f_enumTransferType == TransferType.TYPE_MERGE)
                        {
                            // Example: the third node, index 2, gets record number 3, which
                            // WriteICEFAOScrip turns into byte offset 2 × record size. Numbers
                            // follow list position, counting nodes skipped by the flag test too.
                            objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.TYPE_LOAD)
                        {
                            // A load marks each record with number 0 and the counter as invalid.
                            objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = (int)ENUM_GENERICS.ENUM_GENERICS_INVALID;
                        }

                        // The scrip table is filled first, so the portfolio and symbol entries
                        // added next refer to FT codes that already have a detail entry.
                        if ((short)ENUM_ERROR_CODE.ENUM_FAILED == AddOrUpdateICEFAOScrip(objTickerPlantICEFutureScripinfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()", "AddOrUpdateICEFAOScrip() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                            return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                        }

                        if ((short)ENUM_ERROR_CODE.ENUM_FAILED == AddOrUpdateICEFAOFilteredScrip(objTickerPlantICEFutureScripinfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()", "AddOrUpdateICEFAOFilteredScrip() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                            return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                        }

                        if ((short)ENUM_ERROR_CODE.ENUM_FAILED == AddOrUpdateICEFAOSymbolAndFTCode(objTickerPlantICEFutureScripinfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()", "AddOrUpdateICEFAOSymbolAndFTCode() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                            return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                        }
                    }
                }
            }

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Walks the list like LoadICEScripMasterFileInfo but without the realtime-flag test and
        /// without indexing: it only assigns record numbers onto the nodes and widens the minimum
        /// and maximum update times.
        /// </summary>
        public short ModifyTimeParameterForICEFAOScripMasterFileInfo(CLINKLIST f_objICEFAOScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo = null;

            int nNoOfNodes = f_objICEFAOScripMasterList.GetNoOfNodes();
            if (f_enumTransferType == TransferType.TYPE_MERGE)
            {
                m_nRecordNo = 0;
            }

            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {
                if (nIndex == 0)
                {
                    objTickerPlantICEFutureScripinfo = (CTickerPlantICEFutureScripInfo)f_objICEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantICEFutureScripinfo = (CTickerPlantICEFutureScripInfo)f_objICEFAOScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantICEFutureScripinfo)
                {
                    {
                        // Index 0 seeds the minimum from the first node, which the comparison
                        // below can then only lower.
                        if (nIndex == (int)ENUM_GENERICS.ENUM_GENERICS_ZERO)
                        {
                            m_nMinTime = (int)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                        }
                        if (f_enumTransferType == TransferType.TYPE_MERGE)
                        {
                            objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.TYPE_LOAD)
                        {
                            objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = (int)ENUM_GENERICS.ENUM_GENERICS_INVALID;
                        }

                        //to calculate the time parameter for the ice fao scrip
                        if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                        {
                            m_nMaxLastUpdatetime = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                        }

                        if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
                        {
                            m_nMinTime = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //Quick Watch
        public short GetICEFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Finds the single record matching quick-watch fields and hands it back through the
            // ref argument. f_strSymbol is resolved through the display-key table to its symbol,
            // or used as it is, and FT codes come from symbols starting with that text. Futures
            // need an empty strike and "XX" option type; otherwise the strike text is parsed and
            // scaled. The inner break ends only the scan of one FT code, so a match under a later
            // FT code replaces an earlier one.
            Hashtable objHashValues = new Hashtable();
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;
            int nInstrumentID = 0;
            double dPrice = 0;
            string strOptionType = f_strOptionType;
            // "N/A" is treated the same as an empty option type.
            if (strOptionType == "N/A" || strOptionType == "")
                strOptionType = "XX";
            string strExchangeSym = "";
            while (objHashEnumerator.MoveNext())
            {
                string strSym = (string)objHashEnumerator.Key;
                // f_strSymbol does not change inside the loop, so every pass resolves it to the
                // same text.
                if (m_objICEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strExchangeSym = m_objICEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    strExchangeSym = f_strSymbol;
                }

                if (strSym.StartsWith(strExchangeSym))
                {
                    nFTCode = (int)objHashEnumerator.Value;
                    if (false == objHashValues.Contains(nFTCode.ToString()))
                    {
                        objHashValues.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No candidate FT code returns failure and leaves the caller's object as it was passed
            // in.
            if (objHashValues.Count == 0)
            {
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }

            IDictionaryEnumerator objHashValuesEnumerator = objHashValues.GetEnumerator();
            while (objHashValuesEnumerator.MoveNext())
            {
                nFTCode = (int)objHashValuesEnumerator.Value;
                string strFAOPortfolioKey = "";
                if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, f_strInstrument,
                                                f_nSessionIndicator,
                                                strOptionType,
                                                ref strFAOPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOQuickWatch()", "CreatePortfolioKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    // A key failure ends the search with failure, where most list methods skip to
                    // the next FT code.
                    return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                }

                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                    nFTCode, ref strFAOScripKey))
                {
                    continue;
                }

                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                {
                    objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                }

                Hashtable objExchSymbolHash = new Hashtable();
                if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                {
                    objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                }

                if (objExchSymbolHash.Count != 0)
                {
                    IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                    while (objExchSymbolHashEnumerator.MoveNext())
                    {
                        byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                        objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                        if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                         btExchangeSymbol,
                                                                         objTickerPlantICEFutureScripinfo))
                        {
                            string strSym = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                            int nExpiryDate = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                            string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                            string strExchSym = CCommonFunctions.RemoveTrailingNullChar(
                                                        objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                            // The record root is the text after the last ':' cut at the first
                            // backslash, e.g. "P:AB\CD" gives "AB".
                            strExchSym = strExchSym.Substring(strExchSym.LastIndexOf(':') + 1);
                            int index = strExchSym.IndexOf("\\");
                            if (index != -1)
                                strExchSym = (strExchSym.Remove(index, strExchSym.Length - index));

                            // f_strSymbol must contain a space once a candidate record is reached:
                            // with none, Split returns one element and [1] throws
                            // IndexOutOfRangeException. For "XY AB" the expected root is "AB".
                            string strExchangeSymbol1 = f_strSymbol.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
                            nInstrumentID = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                            // Future path: record symbol equal to the resolved symbol, same
                            // session indicator and expiry, option type "XX", and a matching root.
                            if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                            {
                                if (strSym.Equals(strExchangeSym) && f_nSessionIndicator == nInstrumentID && strOptionType == "XX" && f_nExpiryDate == nExpiryDate &&
                                    strExchSym.Equals(strExchangeSymbol1))
                                {
                                    f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripinfo;
                                    break;
                                }
                            }
                            else
                            {
                                double dOptPrice = 0;
                                if (f_strStrikePrice != "")
                                {
                                    dOptPrice = Convert.ToDouble(f_strStrikePrice);
                                    if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                        dPrice = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                    if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                    {
                                        // The caller's strike is scaled up to the raw form rather
                                        // than the record being scaled down, e.g. "1.25" with
                                        // multiplier 2 gives 125, matching a raw strike of 125.
                                        dOptPrice *= Math.Pow(10, objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
                                    }
                                }

                                // The record's option type only has to start with the requested
                                // text, while symbol, strike, expiry, session and root must be
                                // equal.
                                if (strSym.Equals(strExchangeSym) && strType.StartsWith(strOptionType) && dPrice == dOptPrice &&
                                    f_nExpiryDate == nExpiryDate && f_nSessionIndicator == nInstrumentID && strExchSym.Equals(strExchangeSymbol1))
                                {
                                    f_objTickerPlantICEFutureScripInfo = objTickerPlantICEFutureScripinfo;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            // Success is returned whether or not a record matched; an unmatched search leaves the
            // caller's object unchanged.
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates of records reached from symbols starting with the
        /// resolved text. In exact mode the record symbol must equal the resolved symbol and, when
        /// f_strSymbol was a display key, the record root must equal its second word; otherwise a
        /// symbol prefix is enough. Both modes need the session indicator, the instrument letter
        /// and the exact option type.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable objHashValues = new Hashtable();
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;

            int nInstrumentID = f_nSessionIndicator;
            string strOptionType = f_strOptionType;
            string strExchangeSym = "";
            if (strOptionType == "")
                strOptionType = "XX";

            string strInstrument = f_strInstrument;
            while (objHashEnumerator.MoveNext())
            {
                string strScripName = (string)objHashEnumerator.Key;
                // The resolution does not depend on the enumerated entry and gives the same text
                // on every pass.
                if (m_objICEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strExchangeSym = m_objICEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    strExchangeSym = f_strSymbol;
                }

                if (strScripName.StartsWith(strExchangeSym))
                {
                    nFTCode = (int)objHashEnumerator.Value;
                    if (false == objHashValues.Contains(nFTCode.ToString()))
                    {
                        objHashValues.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No candidate FT code returns failure with the list unchanged.
            if (objHashValues.Count == 0)
            {
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }

            IDictionaryEnumerator objHashValuesEnumerator = objHashValues.GetEnumerator();
            while (objHashValuesEnumerator.MoveNext())
            {
                nFTCode = (int)objHashValuesEnumerator.Value;
                string strFAOPortfolioKey = "";
                if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, strInstrument,
                                                nInstrumentID,
                                                strOptionType,
                                                ref strFAOPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    continue;
                }

                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                    nFTCode, ref strFAOScripKey))
                {
                    continue;
                }

                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                {
                    objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                }

                Hashtable objExchSymbolHash = new Hashtable();
                if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                {
                    objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                }

                // An FT code with no filtered entries is skipped, and the search goes on with the
                // next FT code.
                if (objExchSymbolHash.Count == 0)
                {
                    continue;
                }

                IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                while (objExchSymbolHashEnumerator.MoveNext())
                {
                    byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                    objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                    if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                     btExchangeSymbol,
                                                                     objTickerPlantICEFutureScripinfo))
                    {
                        string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                        int nExpiryDate = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                        string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                        string strExchSym = CCommonFunctions.RemoveTrailingNullChar(
                                                    objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        if (f_bExactmatch)
                        {
                            if (strSymbol1.Equals(strExchangeSym) && f_nSessionIndicator == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                                ((strInstrument == "OPTION" && strExchSym.StartsWith("O")) || (strInstrument == "FUTURE" && strExchSym.StartsWith("F"))) &&
                                strOptionType == strType)
                            {
                                // strExchangeSym differs from f_strSymbol only when f_strSymbol
                                // was found in the display-key table, which is the case where a
                                // root is available to compare.
                                if (strExchangeSym != f_strSymbol)
                                {
                                    // For "XY AB" the expected root is "AB"; a record root with no
                                    // backslash leaves strExchangeSymbol2 empty and fails this
                                    // test unless the expected root is empty too.
                                    string strExchangeSymbol1 = f_strSymbol.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
                                    strExchSym = strExchSym.Substring(strExchSym.LastIndexOf(':') + 1);
                                    int index = strExchSym.IndexOf("\\");
                                    string strExchangeSymbol2 = "";
                                    if (index != -1)
                                    {
                                        strExchangeSymbol2 = strExchSym.Substring(0, index);
                                    }
                                    if (strExchangeSymbol2 == strExchangeSymbol1 && false == f_nArrayExpiryDates.Contains(nExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(nExpiryDate);
                                    }
                                }
                                else if (false == f_nArrayExpiryDates.Contains(nExpiryDate))
                                {
                                    f_nArrayExpiryDates.Add(nExpiryDate);
                                }
                            }
                        }
                        else
                        {
                            // Prefix mode: base "AB" also accepts records of symbol "ABC".
                            if (strSymbol1.StartsWith(strExchangeSym) && f_nSessionIndicator == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                            {
                                if ((strInstrument == "OPTION" && strExchSym.StartsWith("O")) ||
                                    (strInstrument == "FUTURE" && strExchSym.StartsWith("F")))
                                {
                                    if (strOptionType == strType && !f_nArrayExpiryDates.Contains(nExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(nExpiryDate);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Returns through the ref argument the expiry date of the record with this FT code and
        /// exchange-symbol bytes; it fails when no detail exists or the detail lookup returns -1. A
        /// null stored detail returns success with the date unchanged.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();
            string strFAOScripKey = "";

            CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();

            if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                f_nFTCode, ref strFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDate()", "CreateKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;

            }
            if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
            {
                objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                if (objFAOScripDetail != null)
                {
                    if (-1 == objFAOScripDetail.GetICEFAOScripDetail(f_nFTCode, f_btExchangeSymbol, objTickerPlantICEFutureScripinfo))
                    {
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }

                    f_nExpiryDate = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates of option records whose strike text equals
        /// f_strStrikePrice. The symbol is resolved through the display-key table, FT codes come
        /// from symbols starting with it, and records must match symbol, session indicator and
        /// option type, and carry the last two characters of f_strSymbol in their exchange symbol.
        /// </summary>
        public short GetExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable objHashValues = new Hashtable();
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripinfo;

            int nInstrumentID = f_nSessionIndicator;
            string strStrikePrice = "";
            double dPrice = 0;
            string strOptionType = f_strOptionType;
            string strExchangeSym = "";
            if (strOptionType == "")
                strOptionType = "XX";
            // The instrument is fixed to "OPTION", so only portfolio keys indexed for options are
            // searched.
            string strInstrument = "OPTION";
            while (objHashEnumerator.MoveNext())
            {
                string strScripName = (string)objHashEnumerator.Key;
                if (m_objICEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strExchangeSym = m_objICEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    strExchangeSym = f_strSymbol;
                }

                if (strScripName.StartsWith(strExchangeSym))
                {
                    nFTCode = (int)objHashEnumerator.Value;
                    if (false == objHashValues.Contains(nFTCode.ToString()))
                    {
                        objHashValues.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }
            if (objHashValues.Count == 0)
            {
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }

            IDictionaryEnumerator objHashValuesEnumerator = objHashValues.GetEnumerator();
            while (objHashValuesEnumerator.MoveNext())
            {
                nFTCode = (int)objHashValuesEnumerator.Value;
                string strFAOPortfolioKey = "";
                if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, strInstrument,
                                                nInstrumentID,
                                                strOptionType,
                                                ref strFAOPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.",
                       (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    continue;
                }

                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                    nFTCode, ref strFAOScripKey))
                {
                    continue;
                }

                CICEFAOScripDetail objFAOScripDetail = new CICEFAOScripDetail();
                if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                {
                    objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                }

                Hashtable objExchSymbolHash = new Hashtable();
                if (m_objICEFAOFilteredHashTable.Contains(strFAOPortfolioKey))
                {
                    objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strFAOPortfolioKey];
                }

                if (objExchSymbolHash.Count == 0)
                {
                    continue;
                }

                IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();

                while (objExchSymbolHashEnumerator.MoveNext())
                {
                    byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                    objTickerPlantICEFutureScripinfo = new CTickerPlantICEFutureScripInfo();

                    if (-1 != objFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                     btExchangeSymbol,
                                                                     objTickerPlantICEFutureScripinfo))
                    {
                        string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                        int nExpiryDate = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                        string strType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                        string strExchSym = CCommonFunctions.RemoveTrailingNullChar(
                                                    objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                        // The strike text is compared as given. A value without '.' is compared
                        // with the raw integer strike, and any other value with raw × 10^-multiplier
                        // formatted to four decimals.
                        if (f_strStrikePrice.Contains(".") == false)
                        {
                            strStrikePrice = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                        }
                        else if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                        {
                            dPrice = objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                            if (objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                            {
                                dPrice = Math.Round((double)objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1, 4) *
                                                                (1 / Math.Pow(10, objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                            }
                            // Example: f_strStrikePrice "1.2500" with raw 12500 and multiplier 4
                            // gives 12500 × 0.0001 = 1.25, formatted "1.2500"; with multiplier 0,
                            // raw 125 gives "125.0000".
                            strStrikePrice = dPrice.ToString("0.0000");
                        }

                        if (strSymbol1 == strExchangeSym && f_strStrikePrice == strStrikePrice && f_nSessionIndicator == objTickerPlantICEFutureScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator &&
                            strInstrument == "OPTION" && strExchSym.StartsWith("O") && strOptionType == strType)
                        {
                            // f_strSymbol needs at least two characters or Substring throws
                            // ArgumentOutOfRangeException; for "XY AB" the exchange symbol must
                            // contain "AB".
                            string strTemp = f_strSymbol.Substring(f_strSymbol.Length - 2);
                            if (strExchSym.Contains(strTemp) && !f_nArrayExpiryDates.Contains(nExpiryDate))
                            {
                                f_nArrayExpiryDates.Add(nExpiryDate);
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        #region Converting Class to Structure
        /// <summary>
        /// Copies the class fields back into the marshalled record layout, giving each struct byte
        /// field a new array of its fixed size before copying. The source arrays must be at least
        /// as long as those sizes, and the struct is passed by ref so the caller gets the filled
        /// fields.
        /// </summary>
        short ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo,
                                                    ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripinfo)
        {
            //Converting ICE FAO Scrip from Class to Structure
            #region Message Header

            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                   f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            #endregion Message Header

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

            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        #endregion
        //Check file size compatibility with structure
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A size passes when it is a whole number of records; 0 passes, and a size one byte
            // over a whole count fails.
            if ((f_nFileSize % Marshal.SizeOf(new tagInfoFeedICEFuturesScripInfo())) == 0)
            {
                return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
            }
            return (short)ENUM_ERROR_CODE.ENUM_FAILED;
        }

        //To Add the change records in new Hash Table
        public short AddInChangeRecordsHash(CLINKLIST f_objICEFAOScripMasterList)
        {
            // Queues each node of the change list under CICEFAOScripDetail.CreateKey for later
            // writing. A key failure stops the pass, and the nodes before it stay queued.
            CTickerPlantICEFutureScripInfo objICEFAOScripinfoChange = null;
            int nNoOfNodes = f_objICEFAOScripMasterList.GetNoOfNodes();
            for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
            {
                if (nIndex == 0)
                {
                    objICEFAOScripinfoChange = (CTickerPlantICEFutureScripInfo)f_objICEFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objICEFAOScripinfoChange = (CTickerPlantICEFutureScripInfo)f_objICEFAOScripMasterList.GetNextNode();
                }
                if (null != objICEFAOScripinfoChange)
                {
                    string strICEScripKey = "";
                    if (-1 == CICEFAOScripDetail.CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                objICEFAOScripinfoChange.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                                objICEFAOScripinfoChange.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,
                                                ref strICEScripKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }

                    // A key already queued keeps its first record, whether the repeat comes in
                    // this pass or a later one before the next write.
                    if (false == m_objUpdatedKeyHashTable.Contains(strICEScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strICEScripKey, objICEFAOScripinfoChange);
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //To Write Updated record in ICEFuturesScripMaster.dat on the basis of Updated key hash table
        public short WriteICEFAOScrip()
        {
            // Writes each queued change back over its own slot in the futures master through the
            // shared stream. The queue key is the exchange-symbol text for a detail lookup that
            // returns the current record number, which replaces the change's own number before
            // writing at offset (number − 1) × record size. An FT code missing from the scrip
            // table, or any exception, returns failure without clearing the queue, so records
            // already written stay written and the whole queue is tried again on the next call.
            try
            {
                FileStream objFileStream = CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().l_ReadFileICEFAO;
                IDictionaryEnumerator objHashFAOTableEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
                while (objHashFAOTableEnumerator.MoveNext())
                {
                    string strExchangeSymbol = objHashFAOTableEnumerator.Key.ToString();
                    CTickerPlantICEFutureScripInfo objICEFAOScripinfo = new CTickerPlantICEFutureScripInfo();
                    objICEFAOScripinfo = (CTickerPlantICEFutureScripInfo)objHashFAOTableEnumerator.Value;
                    string strScripKey = "";
                    if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                        (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                        objICEFAOScripinfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
                                        ref strScripKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " WriteICEFAOScrip()", " CreateKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }
                    if (m_objICEFAOScripInfoHashtable.ContainsKey(strScripKey))
                    {
                        CICEFAOScripDetail objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strScripKey];
                        int nScripRecordNo = 0;
                        // A change whose record cannot be found in its detail is skipped silently
                        // and dropped when the queue is cleared at the end.
                        if (-1 != objFAOScripDetail.GetICEFAOScripDetail(strExchangeSymbol, ref nScripRecordNo))
                        {
                            // The number held by the detail takes precedence over the number the
                            // change carried, so the change lands on the slot the index records.
                            if (objICEFAOScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo != nScripRecordNo)
                            {
                                objICEFAOScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nScripRecordNo;
                            }
                            tagInfoFeedICEFuturesScripInfo objInfofeedICEFuturesinfoCopy = new tagInfoFeedICEFuturesScripInfo();
                            ConvertClassToStructInfo(objICEFAOScripinfo, ref objInfofeedICEFuturesinfoCopy);
                            // The record is marshalled into a byte array of exactly one record's
                            // size, matching the fixed stride of the master file.
                            int nSizeOfStruct = System.Runtime.InteropServices.Marshal.SizeOf(objInfofeedICEFuturesinfoCopy);
                            byte[] arrByte = new byte[nSizeOfStruct];
                            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(arrByte.Length);
                            Marshal.StructureToPtr(objInfofeedICEFuturesinfoCopy, ptr, true);
                            Marshal.Copy(ptr, arrByte, 0, arrByte.Length);
                            Marshal.FreeCoTaskMem(ptr);
                            // Example: record number 3 with a record size of S bytes seeks to 2 ×
                            // S. A record number of 0 gives a negative offset, which
                            // FileStream.Seek rejects with IOException, ending in the catch.
                            objFileStream.Seek((objICEFAOScripinfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo - 1) * nSizeOfStruct, SeekOrigin.Begin);
                            objFileStream.Write(arrByte, 0, nSizeOfStruct);
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteICEFAOScrip()", "Key does not exist in Hash",
                            (short)ENUM_LOGING_LEVEL.LOG_WARN);
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }
                }

                // The queue is cleared only after every entry has been processed.
                m_objUpdatedKeyHashTable.Clear();

                return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
            }
            catch (Exception)
            {
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }
        }

        /// <summary>
        /// Empties the caller's list, then appends every detail's records in Hashtable enumeration
        /// order.
        /// </summary>
        public short GetICEFAOScripInfo(CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            CICEFAOScripDetail objICEScripDetail;
            IDictionaryEnumerator objHashEnumerator = m_objICEFAOScripInfoHashtable.GetEnumerator();
            // The list is cleared first, so its earlier nodes never mix with the result.
            f_objLinkListICEFAOScripMaster.DeleteAllNodes();

            while (objHashEnumerator.MoveNext())
            {
                objICEScripDetail = (CICEFAOScripDetail)objHashEnumerator.Value;
                objICEScripDetail.GetICEFAODetailRecords(f_objLinkListICEFAOScripMaster);

            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //To Optimise ICEFuturesScripMaster.dat on the basis of Expiry Date
        public short WriteOptimumICEFAOScrip()
        {
            // Rewrites the futures master keeping only unexpired records. Records are written in
            // sequence to a temporary file, the shared stream is released, the temporary file is
            // copied over the master and the shared stream is reopened. Records take positions set
            // by enumeration order, and record numbers held in memory are not changed here.
            CTickerPlantICEFutureScripInfo objICEFAOScripinfo;
            string strFileNameTemp = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\" + "TempICEFuturesScripMaster.dat";
            string strFilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\" + "ICEFuturesScripMaster.dat";
            short nIsStatusExpired = (short)ENUM_EXPIRY_STATUS.ENUM_EXPIRY_STATUS_FALSE;
            // A leftover temporary file is removed so the CreateNew open below does not throw
            // IOException.
            if (File.Exists(strFileNameTemp))
            {
                File.Delete(strFileNameTemp);
            }
            // The temporary stream is opened outside the try, so an exception from opening it
            // reaches the caller.
            FileStream objFileStream = new FileStream(strFileNameTemp, FileMode.CreateNew, FileAccess.Write);
            try
            {
                CLINKLIST objICEFAOScripMasterList = new CLINKLIST();

                // The records come from the in-memory indexes, not from the master file itself.
                if (-1 == GetICEFAOScripInfo(objICEFAOScripMasterList))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICEFAOScrip()", "GetICEFAOScripInfo() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                    objFileStream.Close();
                    File.Delete(strFileNameTemp);
                    return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                }

                int nNoOfNodes = objICEFAOScripMasterList.GetNoOfNodes();
                for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
                {
                    if (nIndex.Equals(0))
                    {
                        objICEFAOScripinfo = (CTickerPlantICEFutureScripInfo)objICEFAOScripMasterList.GetFirstNode();
                    }
                    else
                    {
                        objICEFAOScripinfo = (CTickerPlantICEFutureScripInfo)objICEFAOScripMasterList.GetNextNode();
                    }

                    // A current timestamp of 0 turns the expiry check off, so every record is
                    // written.
                    if (0 != CCommonFunctions.CurrentTimeStamp)
                    {
                        if (-1 == CCommonFunctions.CheckForExpiry(objICEFAOScripinfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                    (int)objICEFAOScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate,
                                                                    ref nIsStatusExpired))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICEFAOScrip()", "CheckForExpiry() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                            objFileStream.Close();
                            File.Delete(strFileNameTemp);
                            return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                        }
                        // Expired records are left out of the new file.
                        if (nIsStatusExpired == (short)ENUM_EXPIRY_STATUS.ENUM_EXPIRY_STATUS_TRUE)
                        {
                            continue;
                        }
                    }

                    tagInfoFeedICEFuturesScripInfo objInfoFeedFAOScripinfoCopy = new tagInfoFeedICEFuturesScripInfo();
                    ConvertClassToStructInfo(objICEFAOScripinfo, ref objInfoFeedFAOScripinfoCopy);
                    int nSizeOfStruct = System.Runtime.InteropServices.Marshal.SizeOf(objInfoFeedFAOScripinfoCopy);

                    byte[] arrByte = new byte[nSizeOfStruct];
                    // AllocHGlobal is paired with the FreeHGlobal right after the copy.
                    IntPtr m_ptrBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(arrByte.Length);

                    Marshal.StructureToPtr(objInfoFeedFAOScripinfoCopy, m_ptrBuffer, true);
                    Marshal.Copy(m_ptrBuffer, arrByte, 0, arrByte.Length);
                    Marshal.FreeHGlobal(m_ptrBuffer);

                    // Records are written back to back with no header, the layout
                    // GetICEScripMasterFileInfo reads.
                    objFileStream.Write(arrByte, 0, nSizeOfStruct);
                }

                objFileStream.Close();
                // The shared read/write stream is disposed before the copy because it holds the
                // master file open. It is then reopened on the startup path used for the copy,
                // even if the copy fails.
                CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().l_ReadFileICEFAO.Dispose();
                try
                {
                    File.Copy(strFileNameTemp, strFilename, true);
                }
                finally
                {
                    CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().l_ReadFileICEFAO = new FileStream(strFilename, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                }
                // The temporary file is deleted only after a successful copy; if the copy throws,
                // the catch below deletes it.
                File.Delete(strFileNameTemp);

                return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
            }

            catch (Exception excpObj)
            {
                // Any exception closes and deletes the temporary file and logs the message before
                // returning failure.
                objFileStream.Close();
                File.Delete(strFileNameTemp);
                CErrorLog.WriteLog("ICEScripInfo.cs", "WriteOptimumICEFAOScrip()", excpObj.Message, (short)ENUM_LOGING_LEVEL.LOG_WARN);
                return (short)ENUM_ERROR_CODE.ENUM_FAILED;
            }
        }

        //Get latest FAO Scrip info depending upon latest Expiry date and Current date 
        public short GetLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Picks, for a display key, the record with the earliest expiry after f_nCurrentDate
            // whose first delivery date is also after it, comparing dates as plain integers. An
            // unknown display key returns success with the caller's object unchanged. The caller's
            // object must not be null, because its FT code is read as soon as a second candidate
            // is tested.
            if (m_objICEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                CTickerPlantICEFutureScripInfo objLowestICEFutScripinfo = new CTickerPlantICEFutureScripInfo();
                string strExchangeSymbol = (string)m_objICEFAOExchangeSymbolHashTable[f_strSymbol];
                IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
                int nFTCode = 0;

                // Only the first symbol starting with the resolved symbol supplies the FT code, in
                // Hashtable enumeration order.
                while (objHashEnumerator.MoveNext())
                {
                    string strSymbol = (string)objHashEnumerator.Key;

                    if (strSymbol.StartsWith(strExchangeSymbol))
                    {
                        nFTCode = (int)objHashEnumerator.Value;
                        break;
                    }
                }
                // An FT code of 0 counts as not found.
                if (nFTCode != 0)
                {
                    string strPortfolioKey = "";
                    // The portfolio key is fixed to instrument "FUTURE", option type "XX" and the
                    // session value of ENUM_INSTRUMENT_ID_OPTION, so only entries indexed under
                    // those parts are scanned.
                    if (-1 == CreatePortfolioKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                                                (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                                                nFTCode, "FUTURE",
                                                (int)ENUM_INSTRUMENT_ID.ENUM_INSTRUMENT_ID_OPTION,
                                                "XX",
                                                ref strPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetLatestScrip()", " CreatePortfolioKey() Failed.", (short)ENUM_LOGING_LEVEL.LOG_WARN);
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }
                    string strFAOScripKey = "";

                    if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO,
                        (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                        nFTCode, ref strFAOScripKey))
                    {
                        return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                    }

                    CICEFAOScripDetail objICEFAOScripDetail = new CICEFAOScripDetail();
                    if ((short)ENUM_EXISTENCE_STATUS.ENUM_KEY_EXISTS == IsKeyExist(strFAOScripKey))
                    {
                        objICEFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                    }
                    Hashtable objExchSymbolHash = new Hashtable();
                    if (m_objICEFAOFilteredHashTable.Contains(strPortfolioKey))
                    {
                        objExchSymbolHash = (Hashtable)m_objICEFAOFilteredHashTable[strPortfolioKey];
                    }
                    if (false == objExchSymbolHash.Count.Equals(0))
                    {
                        IDictionaryEnumerator objExchSymbolHashEnumerator = objExchSymbolHash.GetEnumerator();
                        int nCount = 0;
                        while (objExchSymbolHashEnumerator.MoveNext())
                        {
                            byte[] btExchangeSymbol = (byte[])objExchSymbolHashEnumerator.Value;
                            objLowestICEFutScripinfo = new CTickerPlantICEFutureScripInfo();

                            if (-1 != objICEFAOScripDetail.GetICEFAOScripDetail(nFTCode,
                                                                             btExchangeSymbol,
                                                                             objLowestICEFutScripinfo))
                            {
                                // The first candidate is accepted on its dates alone, without the
                                // symbol and root tests that later candidates face.
                                if (0 == nCount)
                                {
                                    nCount++;
                                    if (objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate
                                        && objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                        f_objTickerPlantICEFutureScripInfo = objLowestICEFutScripinfo;
                                }
                                else
                                {
                                    string strSym = CCommonFunctions.RemoveTrailingNullChar(objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    string strExchangeSym = CCommonFunctions.RemoveTrailingNullChar(
                                       objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);


                                    if (strSym.Equals(strExchangeSymbol))
                                    {
                                        // f_strSymbol needs at least two characters, and its last
                                        // two must appear in the exchange symbol, e.g. "XY AB"
                                        // requires "AB".
                                        string temp = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                        if (strExchangeSym.Contains(temp))
                                        {
                                            // An FT code of 0 on the caller's object means no
                                            // record is held yet, so the next candidate with
                                            // future dates is taken; after that, a candidate must
                                            // have an earlier expiry to replace it.
                                            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode == 0)
                                            {
                                                if (objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate
                                                    && objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                                    f_objTickerPlantICEFutureScripInfo = objLowestICEFutScripinfo;
                                            }
                                            else if (objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate
                                                && objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate <
                                                    f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate
                                                && objLowestICEFutScripinfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                            {
                                                f_objTickerPlantICEFutureScripInfo = objLowestICEFutScripinfo;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }

        //Generate Strike price for FAO OPT
        public short GetICEFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            // Lists distinct scaled strikes of option records of one FT code with the given option
            // type, session indicator and expiry. Only OPTION requests search; the symbol is
            // resolved through the display-key table and must equal a symbol key exactly,
            // otherwise nothing is added and success is returned.
            int nFTCode = 0;
            string strSymbol = "";
            if (m_objICEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                strSymbol = m_objICEFAOExchangeSymbolHashTable[f_strSymbol].ToString();

            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator objHashEnumerator = m_objICEFAOSymbolAndFTCodeHashTable.GetEnumerator();
                while (objHashEnumerator.MoveNext())
                {
                    string strScripName = (string)objHashEnumerator.Key;
                    if (strScripName.Equals(strSymbol))
                    {
                        nFTCode = (int)objHashEnumerator.Value;
                        break;
                    }
                }
            }

            // An FT code of 0 means no exact symbol was found.
            if (nFTCode != 0)
            {
                string strFAOScripKey = "";

                if (-1 == CreateKey((int)ENUM_MARKET_SEGMENT.ENUM_MARKET_SEGMENT_ICE_FAO, (int)ENUM_INSTRUMENT_TYPE.ENUM_INSTRUMENT_TYPE_FUTURE,
                    nFTCode, ref strFAOScripKey))
                {
                    return (short)ENUM_ERROR_CODE.ENUM_FAILED;
                }

                // LoadICEScripMasterFileInfo gives every FT code in the symbol table a scrip-table
                // entry before its symbol entry, so this key is present here.
                CICEFAOScripDetail objFAOScripDetail = (CICEFAOScripDetail)m_objICEFAOScripInfoHashtable[strFAOScripKey];
                CLINKLIST objCLinkList = new CLINKLIST();
                // Records are read straight from the detail, not through a portfolio key, so the
                // instrument of each record is not checked.
                objFAOScripDetail.GetICEFAODetailRecords(objCLinkList);

                for (int nIndex = 0; nIndex < objCLinkList.GetNoOfNodes(); nIndex++)
                {
                    CTickerPlantICEFutureScripInfo objfaoScripinfo = new CTickerPlantICEFutureScripInfo();
                    objfaoScripinfo = (CTickerPlantICEFutureScripInfo)objCLinkList.GetNode(nIndex);

                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objfaoScripinfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                    if (f_strOptionType == strOptionType)
                    {
                        int nSession = (int)objfaoScripinfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                        if (f_nSessionIndicator == nSession && f_nExpiryDate == objfaoScripinfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate)
                        {
                            // The strike is raw × 10^-multiplier, e.g. raw 12500 with multiplier 2
                            // gives 125.0; multiplier 0 keeps the raw value.
                            double strStrikePrice = (Math.Round((double)objfaoScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1, 4) *
                                                                (1 / Math.Pow(10, objfaoScripinfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier)));
                            // ArrayList.Contains compares boxed doubles by value, so equal strikes
                            // from different records are listed once.
                            if (false == f_nArrayStrikePrices.Contains(strStrikePrice))
                            {
                                f_nArrayStrikePrices.Add(strStrikePrice);
                            }
                        }
                    }
                }
            }
            return (short)ENUM_ERROR_CODE.ENUM_SUCCESS;
        }
    }
}
