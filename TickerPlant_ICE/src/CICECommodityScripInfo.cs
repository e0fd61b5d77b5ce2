using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Holds all of its index state in instance fields, and only the two key builders are static.
    /// Every instance reads and writes the master file through the stream returned by
    /// CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().
    /// </summary>
    public class CICECommodityScripInfo
    {
        #region Member Variables

        /// <summary>
        /// Maps the scrip key from CreateKey ("segment|type|FTCode") to the
        /// CICECommodityScripDetail that holds every record seen for that FT code. Every query that
        /// returns full records reads them back from a holder in this table.
        /// </summary>
        private Hashtable m_objICECommodityScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Running record counter handed by ref to each UpdateICECommodityScripDetail call. A
        /// normal load resets it to 0 and counts each flagged record, while an online load holds it
        /// at -1.
        /// </summary>
        int m_nRecordNo = 0;
        /// <summary>
        /// Lowest LastUpdateTime seen. It starts at 0 and AddOrUpdateICECommodityScrip only lowers
        /// it, so it stays 0 unless a load first seeds it from a record.
        /// </summary>
        int m_nMinTime = 0;
        /// <summary>
        /// Highest LastUpdateTime seen across all loads; it only rises, and CleanupCommodity does
        /// not reset it.
        /// </summary>
        int m_nMaxLastUpdatetime = 0;
        /// <summary>
        /// Maps a record's trimmed Symbol to the FT code of the first record seen with that symbol;
        /// later records with the same symbol keep the first FT code. Queries walk its keys with
        /// exact or prefix matches to choose which FT codes to visit.
        /// </summary>
        private Hashtable m_objICECommoditySymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key from CreatePortfolioKey to an inner Hashtable whose keys are
        /// trimmed exchange symbols and whose values are the raw exchange-symbol bytes. Those bytes
        /// are what the holder's GetICECommodityScripDetail is called with to fetch a single
        /// record.
        /// </summary>
        private Hashtable m_objICECommodityFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps "SYMBOL CONTRACT" (symbol, one space, then the contract text after the last ':' cut
        /// before the first backslash) to the plain symbol. Callers pass these names to resolve a
        /// display name back to the symbol used in the other maps.
        /// </summary>
        private Hashtable m_objICECommodityExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Pending changes for WriteICECommodityScrip, keyed by CICEFAOScripDetail.CreateKey. It is
        /// cleared only after a write pass handles every entry without error.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Empties all five tables but leaves m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime as
        /// they are, so a reload folds new times into the old bounds. It returns 0 in every case.
        /// </summary>
        public short CleanupCommodity()
        {
            m_objICECommodityScripInfoHashtable.Clear();
            m_objICECommoditySymbolAndFTCodeHashTable.Clear();
            m_objICECommodityFilteredHashTable.Clear();
            m_objICECommodityExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();

            return 0;
        }

        /// <summary>
        /// Returns the highest LastUpdateTime folded in by AddOrUpdateICECommodityScrip or
        /// ModifyTimeParameterForICECommodityScripMasterFileInfo.
        /// </summary>
        public int GetCommodityMaxLastUpdateTime()
        {
            return (m_nMaxLastUpdatetime);
        }

        public int GetCommodityMinLastUpdateTime()
        {
            // Returns m_nMinTime, which reads 0 until a load has seeded it from a record.
            return (m_nMinTime);
        }

        /// <summary>
        /// Files one record under its FT code's scrip key, creating the CICECommodityScripDetail on
        /// first sight and updating it afterwards; the time bounds are widened first. The shared
        /// m_nRecordNo is passed by ref so the holder can read or advance the counter for this
        /// record.
        /// </summary>
        private short AddOrUpdateICECommodityScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strICECommodityScripKey = "";

            // The bounds are folded in before the record is stored. Example: with max 500 and min
            // 100, a record at 700 raises max to 700 and leaves min at 100; a record at 50 lowers
            // min to 50.
            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            }

            // The key uses the fixed segment and FUTURE type, so every commodity record, options
            // and spreads included, is keyed by FT code alone; FT code 1234 gives a key ending
            // "|1234".
            if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, out strICECommodityScripKey))
            {
                // The log names a different file and method than this one; it only records the
                // failing step before ERROR is returned.
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICECommodityScrip()", "CreateKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            CICECommodityScripDetail objICECommodityScripListDetail;
            // An existing holder for this FT code is updated in place, so all records sharing an
            // FT code end up in one holder.
            if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
            {
                objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];

                if (null != objICECommodityScripListDetail)
                {
                    objICECommodityScripListDetail.UpdateICECommodityScripDetail(f_objTickerPlantICEFutureScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // First record for this FT code: the holder is filled before it is added, so the
                // table does not receive an empty new holder from this path.
                objICECommodityScripListDetail = new CICECommodityScripDetail();

                if (null != objICECommodityScripListDetail)
                {
                    objICECommodityScripListDetail.UpdateICECommodityScripDetail(f_objTickerPlantICEFutureScripInfo, ref m_nRecordNo);

                    m_objICECommodityScripInfoHashtable.Add(strICECommodityScripKey, objICECommodityScripListDetail);
                }
            }

            // SUCCESS is returned whether the record was new or an update.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Adds the record's exchange symbol to the group for its portfolio key, which combines FT
        /// code, instrument word, session indicator and option type. Queries rebuild the same key
        /// from the caller's filter, so only records stored under exactly that instrument, session
        /// and option type are reached through this table.
        /// </summary>
        private short AddOrUpdateICECommodityFilteredScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {

            string strICECommodityPortfolioKey = "";
            Hashtable objICECommodityFilteredDetail;
            String strInstrument = "";

            // Inner-table key: the exchange symbol with trailing null characters removed; the raw
            // bytes are kept as the value for later record lookups.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

            // Maps the record's instrument id to the word used in the portfolio key and in query
            // comparisons. Any other id leaves the word empty, so such a record is grouped under
            // an empty instrument and a FUTURE or OPTION filter does not reach it.
            switch (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId)
            {
                case (int)Enumerators.ICE_INSTRUMENT_ID_COMM.ICE_FUTURE_COMMOIDITY:
                    {
                        strInstrument = "FUTURE";
                        break;
                    }
                case (int)Enumerators.ICE_INSTRUMENT_ID_COMM.ICE_OPTION_COMMOIDITY:
                    {
                        strInstrument = "OPTION";
                        break;
                    }
                case (int)Enumerators.ICE_INSTRUMENT_ID_COMM.ICE_SPREAD_COMMOIDITY:
                    {
                        strInstrument = "SPREAD";
                        break;
                    }

            }

            // Option type comes from the record as stored, trimmed of trailing nulls. Queries
            // substitute "XX" for an empty option type, so a lookup with no option type finds only
            // groups stored under "XX"; FT code 1234, FUTURE, session 2 and "XX" give a key ending
            // "|1234|FUTURE|2|XX".
            if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, strInstrument, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator, CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType),out strICECommodityPortfolioKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEFAFilteredScrip()", " CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            // An existing group gains the exchange symbol only if it is not already present, so
            // the first record's bytes stay as that symbol's value.
            if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsSymbolAndFTCodeKeyExist(strICECommodityPortfolioKey)))
            {
                objICECommodityFilteredDetail = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];

                if ((null != objICECommodityFilteredDetail) && (!objICECommodityFilteredDetail.Contains(strSymbol)))
                {
                    objICECommodityFilteredDetail.Add(strSymbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey] = objICECommodityFilteredDetail;
                }
            }
            else
            {
                // New group: created holding its first exchange symbol and then registered under
                // the portfolio key.
                objICECommodityFilteredDetail = new Hashtable();

                objICECommodityFilteredDetail.Add(strSymbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                m_objICECommodityFilteredHashTable.Add(strICECommodityPortfolioKey, objICECommodityFilteredDetail);
            }

            // SUCCESS is returned whether the symbol was added or already present.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Registers the record's symbol in the symbol to FT code map and its "SYMBOL CONTRACT"
        /// name in the exchange-symbol map, adding each only if absent. Example: symbol "ABC" with
        /// exchange symbol "X:Q1\R" gives contract "Q1" and the name "ABC Q1".
        /// </summary>
        private short AddOrUpdateICECommoditySymbolAndFTCode(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

            // Keeps only the text after the last ':'; with no ':' LastIndexOf gives -1 and the
            // whole string is kept.
            strExchangeSymbol = strExchangeSymbol.Substring((strExchangeSymbol.LastIndexOf(':') + 1));
            // Anything from the first backslash on is dropped; Replace keeps the length, so the
            // index found before it is still valid and the result is the text before the
            // backslash.
            int removeWeekIndex = strExchangeSymbol.IndexOf("\\");
            if (removeWeekIndex != -1)
            {
                strExchangeSymbol = strExchangeSymbol.Replace("\\", " ").Substring(0, removeWeekIndex);
            }
            // The name joins symbol and contract with one space, the same shape callers later pass
            // as f_strSymbol and split at that space.
            strExchangeSymbol = strSymbol + " " + strExchangeSymbol;

            // Only a symbol not yet in the map is added, so the first FT code seen for it is kept
            // for every later query.
            if (IsSymbolKeyExist(strSymbol) == 0)
            {
                m_objICECommoditySymbolAndFTCodeHashTable.Add(strSymbol, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode);
            }

            // Likewise the first symbol stored for a "SYMBOL CONTRACT" name is kept.
            if (IsKeyExistsInExchangeSymbolHash(strExchangeSymbol) == 0)
            {
                m_objICECommodityExchangeSymbolHashTable.Add(strExchangeSymbol, strSymbol);
            }

            return ((short)ErrorCodes.ERROR_CODE.SUCCESS);
        }

        /// <summary>
        /// Builds the scrip key by joining segment, instrument type and FT code with '|', and
        /// returns SUCCESS in every case. Being public and static, it lets other classes build the
        /// same key for this table.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                      int f_nInstrumentType,
                                      int f_nFTCode,
                                      out string f_strICECommodityScripKey)
        {
            f_strICECommodityScripKey = f_nSegmentId.ToString() + '|'
                                        + f_nInstrumentType.ToString() + '|'
                                        + f_nFTCode.ToString();

            return ((short)ErrorCodes.ERROR_CODE.SUCCESS);
        }

        /// <summary>
        /// Builds the portfolio key: the three scrip-key parts followed by instrument word, session
        /// indicator and option type, all joined with '|'. An empty instrument or option type still
        /// leaves its separator, e.g. "...|1234||2|XX", so empty and non-empty values never share a
        /// key.
        /// </summary>
        public static short CreatePortfolioKey(int f_nSegmentId,
                                      int f_nInstrumentType,
                                      int f_nFTCode,
                                      string f_strInstrument,
                                      int f_nSessionIndicator,
                                      string f_strOptionType,
                                      out string f_strPortfolioKey)
        {
            f_strPortfolioKey = f_nSegmentId.ToString() + '|'
                                        + f_nInstrumentType.ToString() + '|'
                                        + f_nFTCode.ToString() + '|'
                                        + f_strInstrument + '|'
                                        + f_nSessionIndicator.ToString() + '|'
                                        + f_strOptionType;

            return ((short)ErrorCodes.ERROR_CODE.SUCCESS);
        }

        /// <summary>
        /// Reports as TRUE or FALSE codes whether a holder exists for the scrip key.
        /// </summary>
        private short IsKeyExist(string f_strICECommodityScripKey)
        {
            if (!m_objICECommodityScripInfoHashtable.ContainsKey(f_strICECommodityScripKey))
            {
                return ((short)ErrorCodes.ERROR_CODE.FALSE);
            }

            return ((short)ErrorCodes.ERROR_CODE.TRUE);
        }

        /// <summary>
        /// Checks the portfolio-key table of exchange-symbol groups for the given key, returning
        /// TRUE or FALSE codes.
        /// </summary>
        private short IsSymbolAndFTCodeKeyExist(string f_strICECommoditySymbolAndFTCodeKey)
        {
            if (!m_objICECommodityFilteredHashTable.ContainsKey(f_strICECommoditySymbolAndFTCodeKey))
            {
                return ((short)ErrorCodes.ERROR_CODE.FALSE);
            }

            return ((short)ErrorCodes.ERROR_CODE.TRUE);
        }

        /// <summary>
        /// Checks the symbol to FT code map for an exact symbol, returning TRUE or FALSE codes.
        /// </summary>
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            if (!m_objICECommoditySymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return ((short)ErrorCodes.ERROR_CODE.FALSE);
            }

            return ((short)ErrorCodes.ERROR_CODE.TRUE);
        }

        /// <summary>
        /// Checks the "SYMBOL CONTRACT" map for an exact name, returning TRUE or FALSE codes.
        /// </summary>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            if (!m_objICECommodityExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return ((short)ErrorCodes.ERROR_CODE.FALSE);
            }

            return ((short)ErrorCodes.ERROR_CODE.TRUE);
        }

        /// <summary>
        /// Fills the caller's object with the record for one FT code and exchange symbol. It
        /// returns ERROR when the FT code has no holder or the holder's lookup fails, and SUCCESS
        /// otherwise.
        /// </summary>
        public short GetICECommodityScripInfo(int f_nFTCode,
                                       byte[] f_btExchangeSymbol,
                                       CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            string strICECommodityScripKey = "";
            CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();

            if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, f_nFTCode, out strICECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECommodityScripInfo()", "CreateKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            // A missing FT code is an error here, while the list queries fall back to a fresh
            // empty CICECommodityScripDetail and carry on.
            if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
            {
                objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];

                // The holder's own lookup writes into the caller's object; its ERROR is passed
                // straight back.
                if ((null != objICECommodityScripListDetail) && ((short)ErrorCodes.ERROR_CODE.ERROR == objICECommodityScripListDetail.GetICECommodityScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFutureScripInfo)))
                {
                    return (short)ErrorCodes.ERROR_CODE.ERROR;
                }
            }
            else
            {
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Appends to the caller's list every record that passes a portfolio filter of code symbol,
        /// instrument, session, option type, expiry and strike. It works in two passes: first it
        /// gathers distinct FT codes from the symbol map, then for each it reads the matching
        /// portfolio group and tests each record. Matching records are appended as the objects the
        /// holder lookup filled, and SUCCESS is returned even when nothing matched.
        /// </summary>
        public short GetICECommodityScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListICECommodityScripMaster)
        {
            IDictionaryEnumerator objICECommodityEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objICECommodityScripInfo;
            string string1 = "";
            string string2 = "";
            string string3 = "";
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            // The instrument word must be "FUTURE" or "OPTION" for any record to be added below,
            // since each add is guarded by one of those two values.
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);      
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
           
            // An empty option type is searched as "XX", the value the portfolio key then carries.
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            double dStrikePrice =0;
            double nStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The caller's strike is formatted with four decimals, e.g. 125 gives "125.0000", for
            // a text comparison with each record's converted strike.
            string strStrikePrice = nStrikePrice.ToString("0.0000");
            // An expiry of 0 means any expiry in the comparisons below.
            int nExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            // The code symbol is split at its first space into symbol (string1) and contract
            // (string2) only when that space is not the last character. "ABC Q1" gives "ABC" and
            // "Q1", while "ABC" or "ABC " leave string2 empty and string1 the whole text.
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != strCodeSymbol.Length - 1)
            {
                string1 = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                string2 = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ") + 1).Trim();
            }
            else
            {
                string1 = strCodeSymbol;
            }

            // Collects distinct FT codes, keyed by their text, so each FT code is tried once even
            // if several symbols map to it.
            Hashtable objTempHashTable = new Hashtable();
            while (objICECommodityEnumerator.MoveNext())
            {

                string strKeyData = (string)objICECommodityEnumerator.Key;
                // With a contract given the symbol must match exactly; without one every symbol
                // starting with string1 is taken, so "AB" also picks the FT code of "ABC".
                if (string2.Trim() != "")
                {
                    if (strKeyData.Equals(string1))
                    {
                        nFTCode = (int)objICECommodityEnumerator.Value;
                        if (!objTempHashTable.Contains(nFTCode.ToString()))
                        {
                            objTempHashTable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else
                {
                    if (strKeyData.StartsWith(string1))
                    {
                        nFTCode = (int)objICECommodityEnumerator.Value;
                        if (!objTempHashTable.Contains(nFTCode.ToString()))
                        {
                            objTempHashTable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }

            }

            // No FT code matched: the empty result is returned as SUCCESS.
            if (objTempHashTable.Count == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.SUCCESS;
            }

            IDictionaryEnumerator objTempHashEnumerator = objTempHashTable.GetEnumerator();

            while (objTempHashEnumerator.MoveNext())
            {

                int nFTCodeData = (int)objTempHashEnumerator.Value;
                string strICECommodityPortfolioKey = "";
                // The portfolio key uses the caller's instrument, session and option type, so only
                // records stored under exactly that combination are reached.
                if ((short)ErrorCodes.ERROR_CODE.ERROR != CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                {
                    string strICECommodityScripKey = "";
                    if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, out strICECommodityScripKey))
                    {

                        // When the FT code has no holder a fresh empty CICECommodityScripDetail is
                        // used, and the group check below decides whether any lookup happens.
                        CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                        if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                        {  
                            objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                        }

                        Hashtable objICECommodityFilteredDetailTemp = new Hashtable();                        

                        // A missing group leaves an empty table, and the Count test then skips
                        // this FT code.
                        if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                        {
                            objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                        }
                        
                        if (objICECommodityFilteredDetailTemp.Count != 0)
                        {
                            IDictionaryEnumerator objICECommodityFilteredEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();

                            while (objICECommodityFilteredEnumerator.MoveNext())
                            {
                                // Each stored exchange-symbol byte array is used to fetch the full
                                // record; a lookup that returns ERROR passes that record over.
                                byte[] btExchangeSymbol = (byte[])objICECommodityFilteredEnumerator.Value;
                                objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();
                                if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(nFTCodeData, btExchangeSymbol, objICECommodityScripInfo))
                                {
                                    // Fields read back from the fetched record for the filter:
                                    // symbol, expiry, option type and exchange symbol, each
                                    // trimmed of trailing nulls.
                                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    int nExpiryDate = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                    // strExchangeSymbol1 is the contract part after the last ':'
                                    // with any backslash suffix kept, used for the contract prefix
                                    // test. FUTURE requires the full exchange symbol to start with
                                    // "F" and OPTION with "O".
                                    string strExchangeSymbol1 = strExchangeSymbol.Substring((strExchangeSymbol.LastIndexOf(':') + 1));

                                    // A caller strike of 0 selects the no-strike path, where
                                    // strike is not compared and both FUTURE and OPTION records
                                    // can qualify.
                                    if (((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)))
                                    {
                                        if (string2 != "")
                                        {
                                            // Contract given: the symbol must equal string1, the
                                            // contract must start with string2, expiry must be 0
                                            // or equal and the session must match.
                                            if ((strSymbol.Equals(string1)) && (strExchangeSymbol1.StartsWith(string2)) && ((nExpiry == 0) || (nExpiry == nExpiryDate)) && (nSessionIndicator == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator))
                                            {
                                                if ((strInstrument == "FUTURE") && (strExchangeSymbol.StartsWith("F")))
                                                {
                                                    CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                                    objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICECommodityScripInfo;
                                                    // The node added is the record object the holder
                                                    // lookup filled, so the caller's list holds one
                                                    // object per match.
                                                    f_objLinkListICECommodityScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                }
                                                else if ((strInstrument == "OPTION") && (strExchangeSymbol.StartsWith("O")))
                                                {
                                                    // "ALL" accepts any record option type; otherwise it
                                                    // must equal the record's.
                                                    if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                    {
                                                        CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                                        objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICECommodityScripInfo;
                                                        f_objLinkListICECommodityScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                    }
                                                }
                                            }
                                        }
                                        else if ((strSymbol.StartsWith(string1)) && ((nExpiry == 0 || nExpiry == nExpiryDate)) && (nSessionIndicator == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator))
                                        {
                                            // Reached with no contract when the record's symbol
                                            // starts with string1 and expiry and session pass; the
                                            // instrument and option-type tests then follow as in
                                            // the contract branch.
                                            if ((strInstrument == "FUTURE") && (strExchangeSymbol.StartsWith("F")))
                                            {
                                                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                                objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICECommodityScripInfo;
                                                f_objLinkListICECommodityScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                            }
                                            else if ((strInstrument == "OPTION") && (strExchangeSymbol.StartsWith("O")))
                                            {
                                                if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                {
                                                    if ((nExpiry == nExpiryDate || nExpiry == 0))
                                                    {
                                                        CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                                        objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICECommodityScripInfo;
                                                        f_objLinkListICECommodityScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Strike path: only OPTION records can match. When the
                                        // caller's formatted strike has no '.', as under a culture
                                        // whose decimal separator is not '.', the record's raw
                                        // integer strike text is compared instead.
                                        if (!(strStrikePrice.Contains(".")))
                                            string3 = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                        else if (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                        {
                                            // With multiplier 0 the raw strike is formatted as is,
                                            // e.g. 125 becomes "125.0000"; with multiplier 4,
                                            // 1250000 becomes 125 and gives the same text.
                                            dStrikePrice = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                            if (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                            {
                                                // Here the strike is divided by 10^multiplier, as in
                                                // the strike price and symbol lookups. Both this and the
                                                // expiry-for-strike lookup produce the string
                                                // compared against the caller's strike.
                                                dStrikePrice = (Math.Round(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) * (1 / Math.Pow(10, (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier))));
                                            }
                                            // Four decimals make the text comparable with the
                                            // caller's strike; 125.5 gives "125.5000".
                                            string3 = dStrikePrice.ToString("0.0000");


                                        }

                                        // Contract given: exact symbol, contract prefix, session,
                                        // OPTION with an "O" exchange symbol, equal strike text
                                        // and expiry 0 or equal are all required.
                                        if (string2 != "")
                                        {
                                            if ((strSymbol.Equals(string1)) && (strExchangeSymbol1.StartsWith(string2)) && (nSessionIndicator == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strExchangeSymbol.StartsWith("O")) && (strStrikePrice == string3) && ((nExpiry == nExpiryDate) || (nExpiry == 0)))
                                            {
                                                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                                objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICECommodityScripInfo;
                                                f_objLinkListICECommodityScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                            }
                                        }
                                        else if ((strSymbol.StartsWith(string1)) && (nSessionIndicator == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strExchangeSymbol.StartsWith("O")) && (strStrikePrice == string3))
                                        {
                                            // Without a contract the symbol is a prefix test, and
                                            // an expiry of 0 matches any record expiry.
                                            if ((nExpiry == nExpiryDate || nExpiry == 0))
                                            {
                                                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                                objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objICECommodityScripInfo;
                                                f_objLinkListICECommodityScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
            }
            // SUCCESS is returned whether or not any record was appended.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Lists the distinct strike prices of one contract's options for an option type, session
        /// and exact expiry. f_strSymbol is a "SYMBOL CONTRACT" name; it is resolved to its symbol,
        /// then to that symbol's FT code, whose full record list is scanned.
        /// </summary>
        public short GetICECommodityStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int nFTCode = 0;
            string strExchangeSymbol = "";

            // An unknown name leaves the symbol empty, which then matches a symbol key only if
            // that key is itself empty.
            if (m_objICECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                strExchangeSymbol = (string)m_objICECommodityExchangeSymbolHashTable[f_strSymbol];
            }

            // Only OPTION requests look up an FT code; any other instrument leaves it 0 and the
            // method returns SUCCESS with the list unchanged.
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator objICECommodityEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
                while (objICECommodityEnumerator.MoveNext())
                {

                    string strKeyData = (string)objICECommodityEnumerator.Key;
                    // The first exact match in the symbol map gives the FT code and ends the
                    // search.
                    if (strKeyData.Equals(strExchangeSymbol))
                    {
                        nFTCode = (int)objICECommodityEnumerator.Value;
                        break;
                    }
                }
            }

            // An FT code of 0 is treated as not found, and nothing is added.
            if (nFTCode != 0)
            {
                string strICECommodityScripKey = "";
                if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCode, out strICECommodityScripKey))
                    return (short)ErrorCodes.ERROR_CODE.ERROR;

                // All records for the FT code are copied into a fresh list; this path does not use
                // the portfolio groups, so option type, session and expiry are filtered record by
                // record below.
                CICECommodityScripDetail objICECommodityMaster = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                CLINKLIST objLinkListICECommodity = new CLINKLIST();
                objICECommodityMaster.GetICECommodityDetailRecords(objLinkListICECommodity);

                CTickerPlantICEFutureScripInfo objICECommodityScripInfo;
                double dSptrMultiplier = 0;
                for (int nIndex = 0; nIndex < objLinkListICECommodity.GetNoOfNodes(); nIndex++)
                {
                    objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                    objICECommodityScripInfo = (CTickerPlantICEFutureScripInfo)objLinkListICECommodity.GetNode(nIndex);

                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);

                    // Option type must equal the argument exactly; no "ALL" or "XX" substitution
                    // is made here.
                    if (f_strOptionType == strOptionType)
                    {
                        int nSessionIndicator = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                        // Expiry must equal the argument exactly; 0 is not a wildcard here.
                        if ((f_nSessionIndicator == nSessionIndicator) && (f_nExpiryDate == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                        {
                            // The strike is scaled by 10^multiplier on every record here, with
                            // multiplier 0 giving the raw value; e.g. 1250000 with multiplier 4
                            // gives 125.
                            dSptrMultiplier = (Math.Round(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) * (1 / Math.Pow(10, (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier))));

                            // ArrayList.Contains compares boxed doubles by value, so each strike
                            // is listed once, in the order its first record appears.
                            if ((!(f_nArrayStrikePrices.Contains(dSptrMultiplier))))
                            {
                                f_nArrayStrikePrices.Add(dSptrMultiplier);
                            }
                        }
                    }
                }

            }

            // SUCCESS is returned even when no FT code or strike was found.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }


        /// <summary>
        /// Adds every symbol in the symbol map to the caller's list, skipping ones already present.
        /// It logs and returns ERROR only when the list is still empty afterwards, so a caller's
        /// pre-filled list gives SUCCESS even with no symbols loaded.
        /// </summary>
        public short GetICECommoditySymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            string strData = "";

            while (objICESymbolEnumerator.MoveNext())
            {
                strData = (string)objICESymbolEnumerator.Key;

                // Duplicates are skipped with a linear Contains on the caller's list.
                if (!(f_strArrayListSymbol.Contains(strData)))
                {
                    f_strArrayListSymbol.Add(strData);
                }
            }

            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECommoditySymbol()", "GetICECommoditySymbol() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Collects "SYMBOL CONTRACT" display names for records that pass a portfolio filter. It
        /// visits every FT code in the symbol map, without a symbol pre-filter, and for each reads
        /// the group stored under the caller's instrument, session and option type. Names are built
        /// the same way as the exchange-symbol map keys, and each is added once.
        /// </summary>
        public short GetICECommoditySymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objICECommodityFutScripInfo;
            int nSessionIndicator = 1;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type becomes "XX" so it matches records grouped under "XX".
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strTo = "";
            double dStrikePrice = 0;
            double nStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The caller's strike is formatted with four decimals for the text comparison on the
            // strike path.
            string strStrikePrice = nStrikePrice.ToString("0.0000");
            int nExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strExchangeSymbol = "";
            // The code symbol is split as in the other portfolio queries: text before the first
            // space is the symbol and the trimmed rest the contract; otherwise the whole trimmed
            // text is the symbol.
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != strCodeSymbol.Length - 1)
            {
                strSymbol = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                strExchangeSymbol = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ")).Trim();
            }
            else
            {
                strSymbol = strCodeSymbol.Trim();
            }

            while (objICESymbolEnumerator.MoveNext())
            {
                // Every FT code is visited; a key-building failure is logged and that FT code
                // skipped.
                int nFTCodeData = (int)objICESymbolEnumerator.Value;
                string strICECommodityPortfolioKey = "";
                if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOSymbol()", "CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                }
                else
                {
                    string strICECommodityScripKey = "";
                    if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, out strICECommodityScripKey))
                    {
                        CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                        // An FT code with no holder falls back to a fresh empty
                        // CICECommodityScripDetail.
                        if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                        {
                            objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                        }



                        Hashtable objICECommodityFilteredDetailTemp = new Hashtable();
                        if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                        {
                            objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                        }

                        // FT codes whose portfolio group is missing or empty add nothing.
                        if (objICECommodityFilteredDetailTemp.Count != 0)
                        {
                            IDictionaryEnumerator objICESymbolTempEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();

                            while (objICESymbolTempEnumerator.MoveNext())
                            {

                                byte[] btExchangeSymbolData = (byte[])objICESymbolTempEnumerator.Value;
                                objICECommodityFutScripInfo = new CTickerPlantICEFutureScripInfo();
                                // Each stored exchange-symbol byte array fetches one full record;
                                // failed lookups are passed over.
                                if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(nFTCodeData, btExchangeSymbolData, objICECommodityFutScripInfo))
                                {

                                    string strSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    int nExpiryDate = objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchangeSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                    // Builds the display name as the map key is built: contract
                                    // after the last ':', cut before the first backslash, prefixed
                                    // with the symbol and a space; "ABC" and "X:Q1\R" give "ABC
                                    // Q1".
                                    string strExchangeSymbol1 = strExchangeSymbolData.Substring((strExchangeSymbolData.LastIndexOf(':') + 1));
                                    int removeWeekIndex = strExchangeSymbol1.IndexOf("\\");
                                    if (removeWeekIndex != -1)
                                    {
                                        strExchangeSymbol1 = strExchangeSymbol1.Replace("\\", " ").Substring(0, removeWeekIndex);

                                    }

                                    strExchangeSymbol1 = strSymbolData + " " + strExchangeSymbol1;

                                    // With a caller strike of 0 neither branch compares the
                                    // record's symbol with the caller's, so records of any symbol
                                    // that pass the expiry, session, instrument and option-type
                                    // tests contribute names.
                                    if (((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)))
                                    {
                                        if (strExchangeSymbol != "")
                                        {
                                            if (((nExpiry == 0) || (nExpiry == nExpiryDate)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator))
                                            {
                                                // FUTURE needs an exchange symbol starting with "F";
                                                // OPTION needs "O" and an option type of "ALL" or
                                                // equal.
                                                if ((strInstrument == "FUTURE") && (strExchangeSymbolData.StartsWith("F")))
                                                {
                                                    if (!(f_strArrayListSymbol.Contains(strExchangeSymbol1)))
                                                    {
                                                        f_strArrayListSymbol.Add(strExchangeSymbol1);
                                                    }

                                                }
                                                else if ((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")))
                                                {
                                                    if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                    {
                                                        if (!(f_strArrayListSymbol.Contains(strExchangeSymbol1)))
                                                        {
                                                            f_strArrayListSymbol.Add(strExchangeSymbol1);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (((nExpiry == 0) || (nExpiry == nExpiryDate)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator))
                                        {
                                            if ((strInstrument == "FUTURE") && (strExchangeSymbolData.StartsWith("F")))
                                            {
                                                if (!(f_strArrayListSymbol.Contains(strExchangeSymbol1)))
                                                {
                                                    f_strArrayListSymbol.Add(strExchangeSymbol1);
                                                }
                                            }
                                            else if ((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")))
                                            {
                                                if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                {
                                                    if (!(f_strArrayListSymbol.Contains(strExchangeSymbol1)))
                                                    {
                                                        f_strArrayListSymbol.Add(strExchangeSymbol1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Strike text: with no '.' in the caller's text the raw
                                        // integer is used; otherwise the strike is divided by 100,
                                        // or by 10^multiplier when a multiplier is set, and given
                                        // four decimals. E.g. 12500 with multiplier 0 gives
                                        // "125.0000", and 1250000 with multiplier 4 gives the
                                        // same.
                                        if (!(strStrikePrice.Contains(".")))
                                            strTo = objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                        else if (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                        {
                                            dStrikePrice = Math.Round(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 100.0, 4);
                                            if (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                            {
                                                dStrikePrice = (Math.Round(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) * (1 / Math.Pow(10, (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier))));
                                            }
                                            strTo = dStrikePrice.ToString("0.0000");

                                        }
                                        // Contract given: the record's symbol must equal the
                                        // caller's and the built name must start with the caller's
                                        // contract text, besides session, OPTION, strike and
                                        // expiry.
                                        if (strExchangeSymbol != "")
                                        {
                                            if ((strSymbolData.Equals(strSymbol)) && (strExchangeSymbol1.StartsWith(strExchangeSymbol)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")) && (strStrikePrice == strTo) && ((nExpiry == nExpiryDate) || (nExpiry == 0)))
                                            {
                                                if (!(f_strArrayListSymbol.Contains(strExchangeSymbol1)))
                                                {
                                                    f_strArrayListSymbol.Add(strExchangeSymbol1);
                                                }
                                            }
                                        }
                                        else if ((strSymbolData.StartsWith(strSymbol)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")) && (strStrikePrice == strTo))
                                        {
                                            // Without a contract the symbol is a prefix test, and
                                            // an expiry of 0 matches any record expiry.
                                            if ((nExpiry == nExpiryDate) || (nExpiry == 0))
                                            {
                                                if (!(f_strArrayListSymbol.Contains(strExchangeSymbol1)))
                                                {
                                                    f_strArrayListSymbol.Add(strExchangeSymbol1);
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
            // SUCCESS is returned even when no name was added.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Collects contract names for records that pass a portfolio filter, where the whole code
        /// symbol must equal the record's symbol (strike 0) or the exchange-map symbol of the outer
        /// entry (strike set). The outer loop walks every "SYMBOL CONTRACT" entry and the inner
        /// loop restarts over every FT code for each, so the same records are tested once per
        /// entry; the Contains checks keep each name once.
        /// </summary>
        public short GetICECommodityExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            IDictionaryEnumerator objICEExchangeSymbolEnumerator = m_objICECommodityExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantICEFutureScripInfo objICECommodityFutScripInfo;
            // The whole code symbol, spaces included, is compared; it is not split into symbol and
            // contract here.
            string strCodesymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strExchangeSymbol = "";
            string strTo = "";
            double dStrikePrice = 0;
            double nStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePrice = nStrikePrice.ToString("0.0000");
            int nExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;



            // An empty option type becomes "XX" so it matches records grouped under "XX".
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            while (objICEExchangeSymbolEnumerator.MoveNext())
            {
                // The outer entry's value is the plain symbol; it is used only on the strike path.
                string strExchangeData = (string)objICEExchangeSymbolEnumerator.Value;
                // Reset lets the same enumerator walk the symbol map again for each outer entry.
                objICESymbolEnumerator.Reset();

                while (objICESymbolEnumerator.MoveNext())
                {
                    int nFTCodeData = (int)objICESymbolEnumerator.Value;
                    string strICECommodityPortfolioKey = "";
                    // A key-building failure is logged and that FT code skipped.
                    if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECommodityExchangeSymbol()", "CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                    }
                    else
                    {
                        string strICECommodityScripKey = "";
                        if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, out strICECommodityScripKey))
                        {
                            CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                            // An FT code with no holder falls back to a fresh empty
                            // CICECommodityScripDetail.
                            if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                            {
                                objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                            }




                            Hashtable objICECommodityFilteredDetailTemp = new Hashtable();
                            if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                            {
                                objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                            }

                            if (objICECommodityFilteredDetailTemp.Count != 0)
                            {
                                IDictionaryEnumerator objICESymbolTempEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();

                                while (objICESymbolTempEnumerator.MoveNext())
                                {

                                    byte[] btExchangeSymbolData = (byte[])objICESymbolTempEnumerator.Value;
                                    objICECommodityFutScripInfo = new CTickerPlantICEFutureScripInfo();
                                    // Each stored exchange-symbol byte array fetches one full
                                    // record; failed lookups are passed over.
                                    if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(nFTCodeData, btExchangeSymbolData, objICECommodityFutScripInfo))
                                    {

                                        string strSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                        int nExpiryDate = objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                        string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        string strExchangeSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        // The name produced here is the contract text after the
                                        // last ':' with each backslash turned into a space, so
                                        // "X:Q1\R" gives "Q1 R"; it is not cut and the symbol is
                                        // not prefixed.
                                        string strExchangeSymbol1 = strExchangeSymbolData.Substring((strExchangeSymbolData.LastIndexOf(':') + 1));
                                        if (strExchangeSymbol1.Contains("\\"))
                                        {
                                            strExchangeSymbol1 = strExchangeSymbol1.Replace("\\", " ");

                                        }

                                        // Strike 0: the record's own symbol must equal the code
                                        // symbol, with the expiry, session, instrument and
                                        // option-type tests used elsewhere.
                                        if (((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)))
                                        {

                                            if (strExchangeSymbol != "")
                                            {

                                                if ((strSymbolData.Equals(strCodesymbol)) && (strExchangeSymbol1.StartsWith(strExchangeSymbol)) && ((nExpiry == 0) || (nExpiry == nExpiryDate)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator))
                                                {
                                                    if ((strInstrument == "FUTURE") && (strExchangeSymbolData.StartsWith("F")))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                                        }
                                                    }
                                                    else if ((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")))
                                                    {
                                                        if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                        {
                                                            if (!(f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1)))
                                                            {
                                                                f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if ((strSymbolData.Equals(strCodesymbol)) && ((nExpiry == 0) || (nExpiry == nExpiryDate)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator))
                                            {
                                                if ((strInstrument == "FUTURE") && (strExchangeSymbolData.StartsWith("F")))
                                                {
                                                    if (!(f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1)))
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                                    }
                                                }
                                                else if ((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")))
                                                {
                                                    if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // Strike text is built as in GetICECommoditySymbol:
                                            // the raw integer when the caller's text has no '.',
                                            // else divided by 100 or by 10^multiplier and shown
                                            // with four decimals.
                                            if (!(strStrikePrice.Contains(".")))
                                                strTo = objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                            else if (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                            {
                                                dStrikePrice = Math.Round(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 100.0, 4);
                                                if (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                                {
                                                    dStrikePrice = (Math.Round(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) * (1 / Math.Pow(10, (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier))));
                                                }
                                                strTo = dStrikePrice.ToString("0.0000");

                                            }
                                            // With a strike set, the outer entry's symbol must
                                            // equal the code symbol in place of the record's
                                            // symbol, and the option type must be "ALL" or equal.
                                            if (strExchangeSymbol != "")
                                            {
                                                if ((strExchangeData.Equals(strCodesymbol)) && (strExchangeSymbol1.StartsWith(strExchangeSymbol)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")) && (strStrikePrice == strTo) && ((nExpiry == nExpiryDate) || (nExpiry == 0)) && (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData)))
                                                {
                                                    if (!(f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1)))
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
                                                    }
                                                }
                                            }
                                            else if ((strExchangeData.Equals(strCodesymbol)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")) && (strStrikePrice == strTo))
                                            {
                                                if ((nExpiry == nExpiryDate) || (nExpiry == 0))
                                                {
                                                    if (((strOptionType == "ALL")) || (strOptionType == strOptionTypeData))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strExchangeSymbol1)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strExchangeSymbol1);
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

            // SUCCESS is returned whether or not any name was added.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Fills a list sorted by expiry with, for each distinct expiry, the exchange symbol and
        /// first delivery date of records under one FT code that share the argument's symbol part
        /// and contract. The argument is a full exchange symbol; it and every record's exchange
        /// symbol must contain a ':' since the text before the last one is taken.
        /// </summary>
        public short GetICECommodityExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // "X:Q1\R" gives symbol part "X" and contract "Q1"; the cut here is at the last
            // backslash, while the maps cut at the first.
            string strSymbol = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string strContract = f_strExchangeSymbol.Substring((f_strExchangeSymbol.LastIndexOf(':') + 1));
            int removeWeekIndex = strContract.LastIndexOf("\\");
            if (removeWeekIndex != -1)
            {
                strContract = strContract.Substring(0, removeWeekIndex);
            }

            string strICECommodityScripKey = "";

            if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, f_nFTCode, out strICECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", "  GetExpiryDates()", "CreateKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

            }

            // Every record of the FT code is copied into this list; an unknown FT code leaves it
            // empty and nothing is added.
            CLINKLIST objLinkListIceFAMasterClone = new CLINKLIST();
            if (m_objICECommodityScripInfoHashtable.ContainsKey(strICECommodityScripKey))
            {
                CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                objICECommodityScripListDetail.GetICECommodityDetailRecords(objLinkListIceFAMasterClone);
            }

            for (int nIndex = 0; nIndex < objLinkListIceFAMasterClone.GetNoOfNodes(); nIndex++)
            {

                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objLinkListIceFAMasterClone.GetNode(nIndex);

                if (objTickerPlantICEFutureScripInfo != null)
                {
                    string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                    // Each record is split the same way as the argument so the two can be compared
                    // part by part.
                    string strSymbol1 = strExchangeSymbol.Substring(0, strExchangeSymbol.LastIndexOf(':'));
                    string strContract1 = strExchangeSymbol.Substring((strExchangeSymbol.LastIndexOf(':') + 1));
                    removeWeekIndex = strContract1.LastIndexOf("\\");
                    if (removeWeekIndex != -1)
                    {
                        strContract1 = strContract1.Substring(0, removeWeekIndex);
                    }
                    // Both the symbol part before the last ':' and the cut contract must equal the
                    // argument's.
                    if (strContract1 == strContract && strSymbol == strSymbol1)
                    {
                        // SortedList keeps ascending expiry order and the first record seen for an
                        // expiry wins; the value is an object array holding exchange symbol then
                        // first delivery date.
                        if (!f_nSortedlistExpiryDates.Contains(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                        {
                            object[] o1 = new object[2];
                            o1[0] = strExchangeSymbol;
                            o1[1] = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;
                            f_nSortedlistExpiryDates.Add(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, o1);
                        }
                    }
                }

            }
            // SUCCESS is returned even when the FT code is unknown or nothing matched.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates of records that pass a portfolio filter built from the
        /// code symbol, instrument, session and option type. FT codes are chosen as in the list
        /// query: exact symbol when a contract is given, symbol prefix otherwise.
        /// </summary>
        public short GetICECommodityExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable objICECommodityFilteredHashTableTemp = new Hashtable();
            string strSymbol = "";
            string strContract = "";
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();

            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;
            int nSessionIndicator = 1;
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(
                f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type becomes "XX" so it matches records grouped under "XX".
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            // The code symbol is split at its first space into symbol and contract, as in the
            // other portfolio queries.
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != strCodeSymbol.Length - 1)
            {
                strSymbol = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                strContract = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ") + 1).Trim();
            }
            else
            {
                strSymbol = strCodeSymbol.Trim();
            }
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            while (objICESymbolEnumerator.MoveNext())
            {
                string triggerKey = (string)objICESymbolEnumerator.Key;
                // With a contract the symbol must be equal; without one every symbol starting with
                // it is taken.
                if (strContract != "")
                {

                    if (triggerKey.Equals(strSymbol))
                    {
                        nFTCode = (int)objICESymbolEnumerator.Value;
                        if (!objICECommodityFilteredHashTableTemp.Contains(nFTCode.ToString()))
                        {
                            objICECommodityFilteredHashTableTemp.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else
                {
                    if (triggerKey.StartsWith(strSymbol))
                    {
                        nFTCode = (int)objICESymbolEnumerator.Value;
                        if (!objICECommodityFilteredHashTableTemp.Contains(nFTCode.ToString()))
                        {
                            objICECommodityFilteredHashTableTemp.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
            }

            // No FT code matched: SUCCESS with the list unchanged.
            if (objICECommodityFilteredHashTableTemp.Count == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.SUCCESS;
            }

            IDictionaryEnumerator ObjICECommodityTempEnumerator = objICECommodityFilteredHashTableTemp.GetEnumerator();
            while (ObjICECommodityTempEnumerator.MoveNext())
            {

                int FTCodeData = (int)ObjICECommodityTempEnumerator.Value;
                string strICECommodityPortfolioKey = "";
                // A key-building failure is logged and that FT code skipped.
                if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, FTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                }
                else
                {
                    string strICECommodityScripKey = "";
                    if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, FTCodeData, out strICECommodityScripKey))
                    {
                        CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                        // An FT code with no holder falls back to a fresh empty
                        // CICECommodityScripDetail.
                        if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                        {
                            objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                        }

                        Hashtable objICECommodityFilteredDetailTemp = new Hashtable();
                        if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                        {
                            objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                        }

                        if (objICECommodityFilteredDetailTemp.Count != 0)
                        {
                            IDictionaryEnumerator objICESymbolTempEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();

                            while (objICESymbolTempEnumerator.MoveNext())
                            {

                                byte[] btExchangeSymbol = (byte[])objICESymbolTempEnumerator.Value;
                                objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                                // Each stored exchange-symbol byte array fetches one full record;
                                // failed lookups are passed over.
                                if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(FTCodeData, btExchangeSymbol, objTickerPlantICEFutureScripInfo))
                                {

                                    int nExpiryDate = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    // A record whose expiry is already listed is skipped before
                                    // its other fields are read.
                                    if (!(f_nArrayExpiryDates.Contains(nExpiryDate)))
                                    {
                                        string strSymbolData = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                        string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                        string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        string strExchangeSymbol1 = strExchangeSymbol.Substring((strExchangeSymbol.LastIndexOf(':') + 1));

                                        // With a contract the symbol must match exactly along with
                                        // session and option type; the contract text itself is not
                                        // compared with the record.
                                        if (strContract != "")
                                        {
                                            if ((strSymbolData.Equals(strSymbol)) && (nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strOptionType != "") && (strOptionType == strOptionTypeData))
                                            {
                                                f_nArrayExpiryDates.Add(nExpiryDate);

                                            }
                                        }
                                        else if ((strSymbolData.StartsWith(strSymbol)) && (strExchangeSymbol1.StartsWith(strContract)) && (nSessionIndicator == objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (strOptionType != "") && (strOptionType == strOptionTypeData))
                                        {
                                            // Without a contract strContract is empty, so the
                                            // prefix test on the record's contract passes for
                                            // every record and symbol prefix, session and option
                                            // type decide.
                                            f_nArrayExpiryDates.Add(nExpiryDate);

                                        }
                                    }
                                }

                            }
                        }
                    }

                }

            }
            // SUCCESS is returned whether or not any expiry was added.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Groups matching records by "SYMBOL CONTRACT" name, each group a SortedList of records
        /// keyed by expiry, and appends one SortedList per name to the caller's list. Names come
        /// from the exchange-symbol map, matched to the code symbol by prefix or, with
        /// m_bExactStatus set, exactly. For each name, FT codes whose symbol starts with its symbol
        /// are scanned under the caller's instrument, session and option type, keeping records
        /// whose cut contract equals the name's contract.
        /// </summary>
        public short GetICECommodityContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICECommodityScripMaster)
        {
            SortedList<int, CTickerPlantICEFutureScripInfo> objNearMonthSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
            // Per-name groups: name to SortedList of records by expiry; this is what is finally
            // appended.
            Hashtable objDiffExpiryHashTable = new Hashtable();
            Hashtable objICECommodityFilteredHashTableTemp = new Hashtable();
            IDictionaryEnumerator objICEExchangeSymbolEnumerator = m_objICECommodityExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objICECommodityFutScripInfo;
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strExchangeSymbol = "";
            // An empty option type becomes "XX" so it matches records grouped under "XX".
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            Hashtable objTempHashSymbol = new Hashtable();
            string strTempSymbol = "";
            while (objICEExchangeSymbolEnumerator.MoveNext())
            {

                strTempSymbol = (string)objICEExchangeSymbolEnumerator.Key;

                // With exact status off, code symbol "ABC" picks "ABC Q1", "ABC Q2" and also "ABCD
                // Q1"; with it on, the code symbol must be a full name such as "ABC Q1".
                if (((strTempSymbol.StartsWith(strCodeSymbol)) && (!f_objTickerPlantPortFolioInfo.m_bExactStatus)) || ((strTempSymbol.Equals(strCodeSymbol)) && (f_objTickerPlantPortFolioInfo.m_bExactStatus)))
                {
                    objTempHashSymbol.Add((string)objICEExchangeSymbolEnumerator.Key, (string)objICEExchangeSymbolEnumerator.Value);
                }
            }

            // No name matched: SUCCESS with nothing appended.
            if (objTempHashSymbol.Count == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.SUCCESS;
            }

            objICEExchangeSymbolEnumerator = objTempHashSymbol.GetEnumerator();
            while (objICEExchangeSymbolEnumerator.MoveNext())
            {
                string strKeyData = objICEExchangeSymbolEnumerator.Key.ToString();
                objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
                // The FT-code set is rebuilt for each name.
                objICECommodityFilteredHashTableTemp.Clear();
                while (objICESymbolEnumerator.MoveNext())
                {

                    string triggerKey = (string)objICESymbolEnumerator.Key;
                    // The name came from the exchange map, so this lookup yields its symbol.
                    if (m_objICECommodityExchangeSymbolHashTable.Contains(strKeyData))
                    {
                        strExchangeSymbol = (string)m_objICECommodityExchangeSymbolHashTable[strKeyData];
                    }
                    else
                    {
                        strExchangeSymbol = strKeyData;
                    }
                    // Prefix match: symbol "ABC" also picks FT codes of "ABCD"; the exact symbol
                    // test on each record below drops their records.
                    if (triggerKey.StartsWith(strExchangeSymbol))
                    {
                        nFTCode = (int)objICESymbolEnumerator.Value;
                        if (!objICECommodityFilteredHashTableTemp.Contains(nFTCode.ToString()))
                        {
                            objICECommodityFilteredHashTableTemp.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }

                // A name with no FT code ends the whole method with ERROR, and groups built for
                // earlier names are not appended.
                if (objICECommodityFilteredHashTableTemp.Count == 0)
                {
                    return (short)ErrorCodes.ERROR_CODE.ERROR;
                }

                IDictionaryEnumerator ObjICECommodityTempEnumerator = objICECommodityFilteredHashTableTemp.GetEnumerator();
                while (ObjICECommodityTempEnumerator.MoveNext())
                {

                    int FTCodeData = (int)ObjICECommodityTempEnumerator.Value;
                    string strICECommodityPortfolioKey = "";
                    // Here a key-building failure returns ERROR at once, while several other
                    // lookups log and continue.
                    if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, FTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()", " CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);
                        return (short)ErrorCodes.ERROR_CODE.ERROR;
                    }

                    string strICECommodityScripKey = "";
                    if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, FTCodeData, out strICECommodityScripKey))
                    {
                        CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                        // An FT code with no holder falls back to a fresh empty
                        // CICECommodityScripDetail.
                        if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                        {
                            objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                        }



                        Hashtable objICECommodityFilteredDetailTemp = new Hashtable();
                        if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                        {
                            objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                        }

                        if (objICECommodityFilteredDetailTemp.Count != 0)
                        {
                            IDictionaryEnumerator objICESymbolTempEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();

                            while (objICESymbolTempEnumerator.MoveNext())
                            {

                                byte[] btExchangeSymbol = (byte[])objICESymbolTempEnumerator.Value;
                                objICECommodityFutScripInfo = new CTickerPlantICEFutureScripInfo();
                                // Each stored exchange-symbol byte array fetches one full record;
                                // failed lookups are passed over.
                                if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(FTCodeData, btExchangeSymbol, objICECommodityFutScripInfo))
                                {

                                    string strSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strCodeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                                    // A record is kept when its symbol equals the name's symbol,
                                    // its session matches, and its instrument word and
                                    // exchange-symbol prefix agree (OPTION with "O", FUTURE with
                                    // "F").
                                    if ((strSymbolData.Equals(strExchangeSymbol)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && ((strInstrument == "OPTION") && (strCodeSymbol1.StartsWith("O")) || (strInstrument == "FUTURE") && (strCodeSymbol1.StartsWith("F"))))
                                    {
                                        // Option type must be equal; "ALL" is not treated
                                        // specially here.
                                        if (strOptionType == strOptionTypeData)
                                        {
                                            // When the key is a "SYMBOL CONTRACT" entry, only
                                            // records whose contract, cut at the backslash, equals
                                            // the key's contract are kept. A record with no
                                            // backslash uses its whole contract here.
                                            if (strExchangeSymbol != strKeyData)
                                            {
                                                string strTempData = strKeyData;
                                                // The name's contract is its second space-separated
                                                // word, so "ABC Q1" gives "Q1".
                                                string strTempExchSymbol = strTempData.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
                                                strCodeSymbol1 = strCodeSymbol1.Substring((strCodeSymbol1.LastIndexOf(':') + 1));
                                                int removeWeekIndex = strCodeSymbol1.IndexOf("\\");
                                                string strContract1 = strCodeSymbol1;
                                                if (removeWeekIndex != -1)
                                                {
                                                    strContract1 = strCodeSymbol1.Substring(0, removeWeekIndex);
                                                }
                                                if (strContract1 == strTempExchSymbol)
                                                {
                                                    // Records with an expiry of 0 or less are not added
                                                    // to a name's group, and among equal expiries the
                                                    // first record seen is kept.
                                                    if (objDiffExpiryHashTable.Contains(strKeyData))
                                                    {
                                                        if (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            objNearMonthSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                            objNearMonthSortedList = (SortedList<int, CTickerPlantICEFutureScripInfo>)objDiffExpiryHashTable[strKeyData];
                                                            if (!objNearMonthSortedList.ContainsKey(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                                                            {
                                                                objNearMonthSortedList.Add(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objICECommodityFutScripInfo);
                                                                objDiffExpiryHashTable[strKeyData] = objNearMonthSortedList;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            objNearMonthSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                            objNearMonthSortedList.Add(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objICECommodityFutScripInfo);
                                                            objDiffExpiryHashTable[strKeyData] = objNearMonthSortedList;
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // This branch adds without the expiry check, still
                                                // keeping the first record per expiry.
                                                if (objDiffExpiryHashTable.Contains(strKeyData))
                                                {
                                                    objNearMonthSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                    objNearMonthSortedList = (SortedList<int, CTickerPlantICEFutureScripInfo>)objDiffExpiryHashTable[strKeyData];
                                                    if (!objNearMonthSortedList.ContainsKey(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate))
                                                    {
                                                        objNearMonthSortedList.Add(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objICECommodityFutScripInfo);
                                                        objDiffExpiryHashTable[strKeyData] = objNearMonthSortedList;
                                                    }
                                                }
                                                else
                                                {
                                                    objNearMonthSortedList = new SortedList<int, CTickerPlantICEFutureScripInfo>();
                                                    objNearMonthSortedList.Add(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, objICECommodityFutScripInfo);
                                                    objDiffExpiryHashTable[strKeyData] = objNearMonthSortedList;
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

            // Each appended node is a SortedList<int, CTickerPlantICEFutureScripInfo>, not a
            // single record, and names appear in Hashtable enumeration order, which is not sorted.
            IDictionaryEnumerator objEnumerator = objDiffExpiryHashTable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                f_objLinkListICECommodityScripMaster.AddNode(objEnumerator.Value);
            }

            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates across all FT codes for records whose symbol starts with
        /// f_strSymbol and whose option type starts with f_strOptionType. It reads each holder's
        /// full record list rather than the portfolio groups, so session and instrument are not
        /// filtered, and an empty f_strOptionType accepts any option type.
        /// </summary>
        public short GetICECommodityExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommodityScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListICECommodity = new CLINKLIST();
            CTickerPlantICEFutureScripInfo objICECommodityScripInfo;
            CICECommodityScripDetail objICECommodityScripListDetail;
            string strSymbol = "";
            string strOptionType = "";


            while (objICESymbolEnumerator.MoveNext())
            {

                objICECommodityScripListDetail = (CICECommodityScripDetail)objICESymbolEnumerator.Value;
                objLinkListICECommodity = new CLINKLIST();

                // Each holder's records go into a fresh list before scanning.
                objICECommodityScripListDetail.GetICECommodityDetailRecords(objLinkListICECommodity);

                for (int nIndex = 0; nIndex < objLinkListICECommodity.GetNoOfNodes(); nIndex++)
                {

                    objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                    objICECommodityScripInfo = (CTickerPlantICEFutureScripInfo)objLinkListICECommodity.GetNode(nIndex);

                    if (objICECommodityScripInfo != null)
                    {
                        strSymbol = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                        // The expiry is added once; ArrayList.Contains compares the boxed ints by
                        // value.
                        if ((!f_ArrayListExpiryDate.Contains(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate)) && (strSymbol.StartsWith(f_strSymbol)) && (strOptionType.StartsWith(f_strOptionType)))
                        {
                            f_ArrayListExpiryDate.Add(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
                        }
                    }

                    // The scan of one holder stops after the first record whose symbol is not
                    // exactly f_strSymbol, once that record has been tested; with f_strSymbol
                    // "ABC", a record "ABCD" may add its expiry and then ends that holder's scan.
                    if (strSymbol != f_strSymbol)
                        break;
                }

            }
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Copies a marshalled file record into the class form field by field: header values,
        /// numeric scrip fields and fixed-width byte fields. The byte counts (12, 21, 3, 21, 51,
        /// 101, 26) match the arrays ConvertClassToStructInfo allocates, so a record read and
        /// written back keeps each text field at the same width; the target arrays must already be
        /// at least that long or BlockCopy throws.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFAOScripinfo, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);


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

            // Symbol, option type and exchange symbol are copied as raw bytes, trailing nulls
            // included; readers strip them with RemoveTrailingNullChar.
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, 21);

            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = f_stInfoFeedICEFAOScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision = f_stInfoFeedICEFAOScripinfo.ScripDetail.TPPrecision;

            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.Description, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedICEFAOScripinfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, 26);
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Reads the fixed-size records of a master file into the caller's list, one
        /// CTickerPlantICEFutureScripInfo per record. The master folder under
        /// TERMINAL_APP_STARTUP_PATH is created if missing. The commodity master file is read
        /// through the stream from CICEGetICECommodityScripFromFile and left open; any other name
        /// is opened read-only here, created empty if missing, and closed after reading.
        /// </summary>
        public short GetICECommodityScripMasterFileInfo(string f_strFileName, CLINKLIST f_objICEScripMasterList)
        {
            string strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            if (strMasterFileName != null && !Directory.Exists(strMasterFileName))
            {
                Directory.CreateDirectory(strMasterFileName);
            }
            // A trailing backslash is ensured so the file name can be appended directly.
            if (!strMasterFileName.EndsWith("\\"))
                strMasterFileName += "\\";
            string strFileName = strMasterFileName + f_strFileName;
            FileStream ICEFile;
            if (f_strFileName == "ICEFuturesCommodityScripMaster.dat")
            {
                // A missing commodity master gives SUCCESS with nothing added.
                if (!File.Exists(strFileName))
                {
                    return (short)ErrorCodes.ERROR_CODE.SUCCESS;
                }

                ICEFile = CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().l_ReadFileICECommodity;
                // The stream is rewound first, since WriteICECommodityScrip also seeks and writes
                // through it.
                ICEFile.Seek(0, SeekOrigin.Begin);
                // The buffer is one marshalled record long, so each Read aims at one record;
                // CheckFileSizeIntegrity tests that a file length is a whole number of these.
                byte[] byte_buff = new byte[Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo))];
                // The loop ends when Read returns 0 at end of file.
                while ((ICEFile.Read(byte_buff, 0, byte_buff.Length)) > 0)
                {
                    tagInfoFeedICEFuturesScripInfo socketInfo = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                    // The bytes are copied into an unmanaged block of the struct's size and
                    // marshalled back into a managed struct; the block is freed after the struct
                    // is converted and added.
                    IntPtr ptrICEByteToStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(socketInfo));
                    Marshal.Copy(byte_buff, 0, ptrICEByteToStruct, Marshal.SizeOf(socketInfo));

                    object obj = Marshal.PtrToStructure(ptrICEByteToStruct, socketInfo.GetType());

                    socketInfo = (tagInfoFeedICEFuturesScripInfo)obj;

                    Marshal.DestroyStructure(ptrICEByteToStruct, socketInfo.GetType());

                    // Each node is a new record object, so later edits to a node do not touch any
                    // other.
                    this.ConvertStructToClassInfo(socketInfo, objICECommodityScripInfo);
                    f_objICEScripMasterList.AddNode(objICECommodityScripInfo);
                    Marshal.FreeCoTaskMem(ptrICEByteToStruct);
                }
            }
            else
            {
                if (!File.Exists(strFileName))
                {
                    // A missing file is created empty so the open below succeeds and the loop
                    // reads nothing.
                    ICEFile = new FileStream(strFileName, FileMode.CreateNew);
                    ICEFile.Close();
                }
                ICEFile = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                byte[] byte_buff = new byte[Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo))];

                while ((ICEFile.Read(byte_buff, 0, byte_buff.Length)) > 0)
                {
                    tagInfoFeedICEFuturesScripInfo socketInfo = new tagInfoFeedICEFuturesScripInfo();
                    CTickerPlantICEFutureScripInfo objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                    IntPtr ptrICEByteToStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(socketInfo));
                    Marshal.Copy(byte_buff, 0, ptrICEByteToStruct, Marshal.SizeOf(socketInfo));

                    object obj = Marshal.PtrToStructure(ptrICEByteToStruct, socketInfo.GetType());

                    socketInfo = (tagInfoFeedICEFuturesScripInfo)obj;

                    Marshal.DestroyStructure(ptrICEByteToStruct, socketInfo.GetType());

                    this.ConvertStructToClassInfo(socketInfo, objICECommodityScripInfo);
                    f_objICEScripMasterList.AddNode(objICECommodityScripInfo);
                    Marshal.FreeCoTaskMem(ptrICEByteToStruct);
                }
                // This stream is opened here and so is closed here, unlike the shared master
                // stream.
                ICEFile.Close();
            }
            return ((short)ErrorCodes.ERROR_CODE.SUCCESS);
        }

        /// <summary>
        /// Builds the index from a record list: each record with a non-zero RealTimeProcessFlag
        /// gets its record number and then passes through the holder, portfolio-group and
        /// symbol-map add steps in that order. The first failing step stops the load with ERROR,
        /// leaving earlier records indexed.
        /// </summary>
        public short LoadICECommodityScripMasterFileInfo(CLINKLIST f_objICECommodityScripMasterList, TransferType f_enumTransferType)
        {
            bool bMinTimeSeeded = false;


            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = null;
            int nNoOfRecords = f_objICECommodityScripMasterList.GetNoOfNodes();

            // A normal load restarts the counter; an online load leaves it until a flagged record
            // sets it to -1.
            if (f_enumTransferType == TransferType.TRANSFER_TYPE_NORMAL)
            {
                m_nRecordNo = 0;
            }


            for (int nIndex = 0; nIndex < nNoOfRecords; nIndex++)
            {

                // Nodes are read in list order, GetFirstNode for the first and GetNextNode after
                // that.
                if (nIndex == 0)
                    objTickerPlantICEFutureScripInfo =
                        (CTickerPlantICEFutureScripInfo)f_objICECommodityScripMasterList.GetFirstNode();
                else
                    objTickerPlantICEFutureScripInfo =
                        (CTickerPlantICEFutureScripInfo)f_objICECommodityScripMasterList.GetNextNode();

                if (objTickerPlantICEFutureScripInfo != null)
                {
                    // Records with RealTimeProcessFlag 0 are not indexed but still advance nIndex,
                    // so numbering follows list position.
                    if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag != 0)
                    {
                        // The minimum time is seeded from the first flagged node, wherever it
                        // sits in the list.
                        if (!bMinTimeSeeded)
                        {
                            m_nMinTime = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                            bMinTimeSeeded = true;
                        }

                        // Normal transfer: the record number is the 1-based list position, e.g.
                        // the third node gets 3. WriteICECommodityScrip seeks to (number - 1)
                        // times the record size, the slot the record came from when the list
                        // mirrors the file.
                        if (f_enumTransferType == TransferType.TRANSFER_TYPE_NORMAL)
                        {
                            objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.TRANSFER_TYPE_ONLINE)
                        {
                            // Online records carry record number 0 and the counter is held at -1.
                            objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }

                        // The holder is filled first so that the exchange symbols and FT codes
                        // added next refer to a record that can be fetched.
                        if ((short)ErrorCodes.ERROR_CODE.ERROR == AddOrUpdateICECommodityScrip(objTickerPlantICEFutureScripInfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()", "AddOrUpdateICECommodityScrip() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                            return (short)ErrorCodes.ERROR_CODE.ERROR;
                        }

                        if ((short)ErrorCodes.ERROR_CODE.ERROR == AddOrUpdateICECommodityFilteredScrip(objTickerPlantICEFutureScripInfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()", "AddOrUpdateICECommodityFilteredScrip() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                            return (short)ErrorCodes.ERROR_CODE.ERROR;
                        }
                        if ((short)ErrorCodes.ERROR_CODE.ERROR == AddOrUpdateICECommoditySymbolAndFTCode(objTickerPlantICEFutureScripInfo))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", " LoadICEScripMasterFileInfo()", "AddOrUpdateICECommoditySymbolAndFTCode() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                            return (short)ErrorCodes.ERROR_CODE.ERROR;
                        }
                    }
                }
            }
            // SUCCESS once every node has been visited.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS; ;
        }

        /// <summary>
        /// Refreshes record numbers and the update-time bounds for every node in the list, flagged
        /// or not, without adding anything to the tables. The minimum is seeded from the first node
        /// and both bounds are then folded in record by record; times 300, 200, 400 give min 200
        /// and raise max to 400 if it was lower.
        /// </summary>
        public short ModifyTimeParameterForICECommodityScripMasterFileInfo(CLINKLIST f_objICECommodityScripMasterList, TransferType f_enumTransferType)
        {


            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = null;
            int nNoOfRecords = f_objICECommodityScripMasterList.GetNoOfNodes();

            // A normal pass restarts the counter, as in the load.
            if (f_enumTransferType == TransferType.TRANSFER_TYPE_NORMAL)
            {
                m_nRecordNo = 0;
            }


            for (int nIndex = 0; nIndex < nNoOfRecords; nIndex++)
            {

                if (nIndex == 0)
                    objTickerPlantICEFutureScripInfo =
                        (CTickerPlantICEFutureScripInfo)f_objICECommodityScripMasterList.GetFirstNode();
                else
                    objTickerPlantICEFutureScripInfo =
                        (CTickerPlantICEFutureScripInfo)f_objICECommodityScripMasterList.GetNextNode();

                if (objTickerPlantICEFutureScripInfo != null)
                {
                    // Seeded only when the first node is not null.
                    if (nIndex == 0)
                    {
                        m_nMinTime = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.TRANSFER_TYPE_NORMAL)
                    {
                        // Same numbering rule as the load: the 1-based list position.
                        objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.TRANSFER_TYPE_ONLINE)
                    {
                        objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }

                    if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return (short)ErrorCodes.ERROR_CODE.SUCCESS; ;
        }

        /// <summary>
        /// Finds the single record for a quick-watch request and stores it in the caller's
        /// reference. f_strSymbol is a "SYMBOL CONTRACT" name; its symbol picks FT codes by prefix,
        /// and a record must also match session, expiry and contract, plus option type "XX" for a
        /// FUTURE with no strike or option-type prefix and numeric strike otherwise. It returns
        /// ERROR when no FT code matches and SUCCESS otherwise, leaving the reference unchanged
        /// when nothing matched.
        /// </summary>
        public short GetICECommodityQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {

            Hashtable objICECommodityFilteredHashTableTemp = new Hashtable();
            IDictionaryEnumerator objTriggerMatchingEntenemrator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objICECommodityScripInfo;
            int nSessionIndicator = 0;
            double dStrikePrice = 0;
            string strOptionType = f_strOptionType;
            // "N/A" and empty both mean no option type and become "XX".
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strExchangeSymbol = "";

            while (objTriggerMatchingEntenemrator.MoveNext())
            {
                string triggerKey = (string)objTriggerMatchingEntenemrator.Key;
                // The same lookup runs on each iteration; a name not in the map is used as the
                // symbol itself.
                if (m_objICECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strExchangeSymbol = (string)m_objICECommodityExchangeSymbolHashTable[f_strSymbol];
                }
                else
                {
                    strExchangeSymbol = f_strSymbol;
                }

                if (triggerKey.StartsWith(strExchangeSymbol))
                {
                    nFTCode = (int)objTriggerMatchingEntenemrator.Value;
                    if (!objICECommodityFilteredHashTableTemp.Contains(nFTCode.ToString()))
                    {
                        objICECommodityFilteredHashTableTemp.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No FT code for the symbol is an error here, unlike the list queries that return
            // SUCCESS.
            if (objICECommodityFilteredHashTableTemp.Count == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            IDictionaryEnumerator objICECommodityFilteredHashEnumerator = objICECommodityFilteredHashTableTemp.GetEnumerator();
            while (objICECommodityFilteredHashEnumerator.MoveNext())
            {

                int nFTCodeData = (int)objICECommodityFilteredHashEnumerator.Value;


                string strICECommodityPortfolioKey = "";
                // A key-building failure returns ERROR at once.
                if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, f_strInstrument, f_nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetICECOMMODITYQuickWatch()", "CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);
                    return (short)ErrorCodes.ERROR_CODE.ERROR;
                }

                string strICECommodityScripKey = "";
                if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, out strICECommodityScripKey))
                {
                    CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                    // An FT code with no holder falls back to a fresh empty
                    // CICECommodityScripDetail.
                    if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                    {
                        objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                    }

                    Hashtable objICECommodityFilteredDetailTemp = new Hashtable();
                    if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                    {
                        objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                    }

                    if (objICECommodityFilteredDetailTemp.Count != 0)
                    {

                        IDictionaryEnumerator objICCommodityTempEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();
                        while (objICCommodityTempEnumerator.MoveNext())
                        {

                            byte[] btExchangeSymbol = (byte[])objICCommodityTempEnumerator.Value;

                            objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();

                            // Each stored exchange-symbol byte array fetches one full record;
                            // failed lookups are passed over.
                            if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(nFTCodeData, btExchangeSymbol, objICECommodityScripInfo))
                            {

                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                // The record's contract: text after the last ':' cut before the
                                // first backslash.
                                strExchangeSymbol1 = strExchangeSymbol1.Substring((strExchangeSymbol1.LastIndexOf(':') + 1));
                                int removeWeekIndex = strExchangeSymbol1.IndexOf("\\");
                                if (removeWeekIndex != -1)
                                {
                                    strExchangeSymbol1 = strExchangeSymbol1.Substring(0, removeWeekIndex);

                                }

                                string strTempData = f_strSymbol;
                                // The caller's contract is the second space-separated word of
                                // f_strSymbol, so the name must contain a space; "ABC Q1" gives
                                // "Q1".
                                string strTempExchSymbol = strTempData.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
                                nSessionIndicator = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                                // FUTURE with no strike: exact symbol, session, expiry and
                                // contract, and the caller's option type must be "XX".
                                if (((f_strStrikePrice == "") && (f_strInstrument == "FUTURE")))
                                {
                                    if ((strSymbol.Equals(strExchangeSymbol)) && (f_nSessionIndicator == nSessionIndicator) && (strOptionType == "XX") && (f_nExpiryDate == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) && (strExchangeSymbol1.Equals(strTempExchSymbol)))
                                    {
                                        f_objTickerPlantICEFutureScripInfo = objICECommodityScripInfo;
                                        // break leaves only this FT code's record loop; a match
                                        // found under a later FT code replaces this one.
                                        break;
                                    }
                                }
                                else
                                {
                                    double nStrikePrice = 0;
                                    if (f_strStrikePrice != "")
                                    {
                                        nStrikePrice = Convert.ToDouble(f_strStrikePrice);
                                        if (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                        {
                                            dStrikePrice = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                            if (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                            {
                                                // Strike 1250000 with multiplier 4 gives 125, equal
                                                // to a caller strike of "125"; the two are compared
                                                // as doubles.
                                                dStrikePrice = (Math.Round(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10, (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier)));
                                            }
                                        }
                                    }

                                    // The option type is a prefix test, so a shorter caller value
                                    // matches any record type beginning with it.
                                    if ((strSymbol.Equals(strExchangeSymbol)) && (strOptionTypeData.StartsWith(strOptionType)) && (nStrikePrice == (dStrikePrice)) && (f_nExpiryDate == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) && (f_nSessionIndicator == nSessionIndicator) && (strExchangeSymbol1.Equals(strTempExchSymbol)))
                                    {
                                        f_objTickerPlantICEFutureScripInfo = objICECommodityScripInfo;
                                        break;
                                    }

                                }



                            }

                        }
                    }
                }
            }
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates for a symbol or "SYMBOL CONTRACT" name under an
        /// instrument, session and option type. FT codes are those whose symbol starts with the
        /// resolved symbol; with f_bExactmatch the record's symbol must equal it and, when a name
        /// was given, its cut contract must equal the name's contract, while without it a symbol
        /// prefix suffices. It returns ERROR when no FT code matches.
        /// </summary>
        public short GetExpiryDatesForCommodity(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable objICECommodityFilteredHashTableTemp = new Hashtable();
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objICECommodityFutScripInfo;
            int nSessionIndicator = f_nSessionIndicator;
            string strOptionType = f_strOptionType;
            // An empty option type becomes "XX" so it matches records grouped under "XX".
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strInstrument = f_strInstrument;
            string strKeyData;
            string strExchangeSymbol = "";
            while (objICESymbolEnumerator.MoveNext())
            {
                strKeyData = (string)objICESymbolEnumerator.Key;
                // A name found in the exchange map resolves to its symbol; anything else is used
                // as the symbol itself.
                if (m_objICECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strExchangeSymbol = (string)m_objICECommodityExchangeSymbolHashTable[f_strSymbol];
                }
                else
                {
                    strExchangeSymbol = f_strSymbol;
                }

                if (strKeyData.StartsWith(strExchangeSymbol))
                {
                    nFTCode = (int)objICESymbolEnumerator.Value;
                    if (!objICECommodityFilteredHashTableTemp.Contains(nFTCode.ToString()))
                    {
                        objICECommodityFilteredHashTableTemp.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No FT code for the symbol is an error here.
            if (objICECommodityFilteredHashTableTemp.Count == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            IDictionaryEnumerator objICECommodityFilteredHashEnumerator = objICECommodityFilteredHashTableTemp.GetEnumerator();
            while (objICECommodityFilteredHashEnumerator.MoveNext())
            {

                int nFTCodeData = (int)objICECommodityFilteredHashEnumerator.Value;
                string strICECommodityPortfolioKey = "";
                // A key-building failure is logged and that FT code skipped.
                if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                }
                else
                {

                    string strICECommodityScripKey = "";
                    if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, out strICECommodityScripKey))
                    {

                        CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                        // An FT code with no holder falls back to a fresh empty
                        // CICECommodityScripDetail.
                        if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                        {
                            objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                        }

                        Hashtable objICECommodityFilteredHashTemp = new Hashtable();

                        if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                        {
                            objICECommodityFilteredHashTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                        }

                        // An FT code whose portfolio group is empty is skipped, and the remaining
                        // FT codes are still visited.
                        if (objICECommodityFilteredHashTemp.Count == 0)
                        {
                            continue;
                        }
                        else
                        {
                            IDictionaryEnumerator objICECommodityTempEnumerator = objICECommodityFilteredHashTemp.GetEnumerator();

                            while (objICECommodityTempEnumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])objICECommodityTempEnumerator.Value;
                                objICECommodityFutScripInfo = new CTickerPlantICEFutureScripInfo();
                                // Each stored exchange-symbol byte array fetches one full record;
                                // failed lookups are passed over.
                                if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(nFTCodeData, btExchangeSymbol, objICECommodityFutScripInfo))
                                {

                                    int nExpiryDate = objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchangeSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                    if (f_bExactmatch == true)
                                    {
                                        // Exact mode: equal symbol, session, instrument with its
                                        // "O" or "F" exchange-symbol prefix, and equal option
                                        // type.
                                        if ((strSymbol == strExchangeSymbol) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O"))) || ((strInstrument == "FUTURE") && (strExchangeSymbolData.StartsWith("F")))) && (strOptionType == strOptionTypeData))
                                        {
                                            // The resolved symbol differs from the argument only
                                            // when the argument was a name found in the exchange
                                            // map; then the contract must match too.
                                            if (strExchangeSymbol != f_strSymbol)
                                            {
                                                string strTempData = f_strSymbol;
                                                // The name's contract is its second space-separated
                                                // word, so "ABC Q1" gives "Q1".
                                                string strTempExchSymbol = strTempData.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
                                                // The record's contract is the text after the last
                                                // ':' cut before the first backslash, compared with
                                                // the name's.
                                                strExchangeSymbolData = strExchangeSymbolData.Substring((strExchangeSymbolData.LastIndexOf(':') + 1));
                                                int removeWeekIndex = strExchangeSymbolData.IndexOf("\\");
                                                string strContract1 = strExchangeSymbolData;
                                                if (removeWeekIndex != -1)
                                                {
                                                    strContract1 = strExchangeSymbolData.Substring(0, removeWeekIndex);
                                                }
                                                if (strContract1 == strTempExchSymbol)
                                                {
                                                    if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                                                    {

                                                        f_nArrayExpiryDates.Add(nExpiryDate);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                                                {

                                                    f_nArrayExpiryDates.Add(nExpiryDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Prefix mode: "AB" accepts records of "ABC" and "ABD",
                                        // and no contract test is made.
                                        if ((strSymbol.StartsWith(strExchangeSymbol)) && (nSessionIndicator == objICECommodityFutScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O"))) || ((strInstrument == "FUTURE") && (strExchangeSymbolData.StartsWith("F")))) && (strOptionType == strOptionTypeData))
                                        {
                                            if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                                            {

                                                f_nArrayExpiryDates.Add(nExpiryDate);
                                            }
                                        }
                                    }
                                }

                            }

                        }
                    }
                }
            }
            // SUCCESS is returned even when no expiry was added.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Reads the expiry of one record identified by FT code and exchange-symbol bytes. It
        /// returns ERROR when the FT code has no holder or the record lookup fails, and
        /// f_nExpiryDate is written only after a successful lookup.
        /// </summary>
        public short GetExpiryDateForCommodity(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            CTickerPlantICEFutureScripInfo objICESymbolInfo = new CTickerPlantICEFutureScripInfo();
            string sICECommodityScripKey = "";
            CICECommodityScripDetail objICECommodityScripInfo = new CICECommodityScripDetail();
            if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, f_nFTCode, out sICECommodityScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDate()", "CreateKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

            if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(sICECommodityScripKey)))
            {
                objICECommodityScripInfo = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[sICECommodityScripKey];
                if (null != objICECommodityScripInfo)
                {
                    if ((short)ErrorCodes.ERROR_CODE.ERROR ==
                        objICECommodityScripInfo.GetICECommodityScripDetail(f_nFTCode, f_btExchangeSymbol, objICESymbolInfo))
                    {
                        return (short)ErrorCodes.ERROR_CODE.ERROR;
                    }

                    f_nExpiryDate = objICESymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Collects distinct expiry dates of OPTION records whose strike text equals
        /// f_strStrikePrice for a symbol or name, option type and session. The instrument is fixed
        /// to OPTION, so FUTURE groups are not visited, and ERROR is returned when no FT code
        /// matches the resolved symbol.
        /// </summary>
        public short GetCommodityExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable objICECommodityFilteredHashTableTemp = new Hashtable();
            IDictionaryEnumerator objICESymbolEnumerator = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int nFTCode = 0;
            CTickerPlantICEFutureScripInfo objICECommodityScripInfo;
            int nSessionIndicator = f_nSessionIndicator;
            double dStrikePrice = 0;
            string strStrikePriceData = "";
            string strOptionType = f_strOptionType;
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strInstrument = "OPTION";
            string strKeyData;
            string strExchangeSymbol = "";
            while (objICESymbolEnumerator.MoveNext())
            {
                strKeyData = (string)objICESymbolEnumerator.Key;
                // A name found in the exchange map resolves to its symbol; anything else is used
                // as the symbol itself.
                if (m_objICECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strExchangeSymbol = (string)m_objICECommodityExchangeSymbolHashTable[f_strSymbol];
                }
                else
                {
                    strExchangeSymbol = f_strSymbol;
                }

                if (strKeyData.StartsWith(strExchangeSymbol))
                {
                    nFTCode = (int)objICESymbolEnumerator.Value;
                    if (!objICECommodityFilteredHashTableTemp.Contains(nFTCode.ToString()))
                    {
                        objICECommodityFilteredHashTableTemp.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            if (objICECommodityFilteredHashTableTemp.Count == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }


            IDictionaryEnumerator objICESymbolTempEnumerator = objICECommodityFilteredHashTableTemp.GetEnumerator();

            while (objICESymbolTempEnumerator.MoveNext())
            {

                int nFTCodeData = (int)objICESymbolTempEnumerator.Value;
                string strICECommodityPortfolioKey = "";
                // A key-building failure is logged and that FT code skipped.
                if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, strInstrument, nSessionIndicator, strOptionType, out strICECommodityPortfolioKey))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", " GetExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                }
                else
                {

                    string strICECommodityScripKey = "";
                    if ((short)ErrorCodes.ERROR_CODE.ERROR != CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCodeData, out strICECommodityScripKey))
                    {

                        CICECommodityScripDetail objICECommodityScripListDetail = new CICECommodityScripDetail();
                        // An FT code with no holder falls back to a fresh empty
                        // CICECommodityScripDetail.
                        if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                        {
                            objICECommodityScripListDetail = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                        }


                        Hashtable objICECommodityFilteredShashTemp = new Hashtable();
                        if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                        {
                            objICECommodityFilteredShashTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                        }

                        if (objICECommodityFilteredShashTemp.Count == 0)
                        {
                            // As in the expiry lookup, an FT code with an empty portfolio group
                            // is skipped.
                            continue;
                        }

                        else
                        {
                            IDictionaryEnumerator objICCommodityTempEnumerator = objICECommodityFilteredShashTemp.GetEnumerator();

                            while (objICCommodityTempEnumerator.MoveNext())
                            {
                                byte[] btExchangeSymbol = (byte[])objICCommodityTempEnumerator.Value;
                                objICECommodityScripInfo = new CTickerPlantICEFutureScripInfo();
                                // Each stored exchange-symbol byte array fetches one full record;
                                // failed lookups are passed over.
                                if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityScripListDetail.GetICECommodityScripDetail(nFTCodeData, btExchangeSymbol, objICECommodityScripInfo))
                                {

                                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                    int nExpiryDate = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
                                    string strOptionTypeData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                                    string strExchangeSymbolData = CCommonFunctions.RemoveTrailingNullChar(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                    // The caller's strike text decides the format: without '.',
                                    // the raw integer strike such as "1250000"; with '.', four
                                    // decimals after scaling such as "125.0000". The text must
                                    // match exactly, so "125.00" matches no record.
                                    if ((!(f_strStrikePrice.Contains("."))))
                                        strStrikePriceData = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice.ToString();
                                    else if (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                                    {
                                        dStrikePrice = objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                        if (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                                        {
                                            dStrikePrice = (Math.Round(objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) * (1 / Math.Pow(10, (objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier))));
                                        }
                                        strStrikePriceData = dStrikePrice.ToString("0.0000");
                                    }

                                    // Exact symbol, equal strike text, session, an "O" exchange
                                    // symbol and equal option type are all required.
                                    if ((strSymbol == (strExchangeSymbol)) && (f_strStrikePrice == strStrikePriceData) && (nSessionIndicator == objICECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator) && (((strInstrument == "OPTION") && (strExchangeSymbolData.StartsWith("O")))) && (strOptionType == (strOptionTypeData)))
                                    {
                                        // The last two characters of f_strSymbol must appear
                                        // somewhere in the record's exchange symbol, so the
                                        // argument must be at least two characters long.
                                        string strSymbolName = f_strSymbol.Substring((f_strSymbol.Length) - 2);
                                        if ((strExchangeSymbolData.Contains(strSymbolName)) && (!f_nArrayExpiryDates.Contains(nExpiryDate)))
                                        {
                                            f_nArrayExpiryDates.Add(nExpiryDate);
                                        }

                                    }
                                }

                            }

                        }
                    }

                }
            }
            // SUCCESS is returned whether or not any expiry was added.
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }
        /// <summary>
        /// Copies the class form back into the marshalled struct. Fresh arrays of the fixed widths
        /// are allocated before each copy, so the struct does not share byte arrays with the record
        /// and each field has the width the marshaller expects.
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
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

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
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType = new byte[3];
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol = new byte[21];

            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol, 0, 21);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.InstrumentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.TPPrecision = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description = new byte[101];
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth = new byte[26];

            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth, 0, 26);
            return (short)ErrorCodes.ERROR_CODE.SUCCESS;

        }

        /// <summary>
        /// Tests whether a file length is a whole number of marshalled records; with a record size
        /// n, a length of 3n passes, 3n + 1 fails and 0 passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            int fileSize = Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo));
            if (f_nFileSize % fileSize == 0)
            {
                return (short)ErrorCodes.ERROR_CODE.SUCCESS;
            }
            return (short)ErrorCodes.ERROR_CODE.ERROR;
        }

        /// <summary>
        /// Queues each record of the list for the next WriteICECommodityScrip pass. A key failure
        /// returns ERROR, leaving records queued before it in place.
        /// </summary>
        public short AddInChangeRecordsHashForCommodity(CLINKLIST f_objICECommodityScripMasterList)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = null;
            int nNoOfRecords = f_objICECommodityScripMasterList.GetNoOfNodes();

            for (int nIndex = 0; nIndex < nNoOfRecords; nIndex++)
            {
                if (nIndex == 0)
                    objTickerPlantICEFutureScripInfo =
                        (CTickerPlantICEFutureScripInfo)f_objICECommodityScripMasterList.GetFirstNode();
                else
                    objTickerPlantICEFutureScripInfo =
                        (CTickerPlantICEFutureScripInfo)f_objICECommodityScripMasterList.GetNextNode();

                if (objTickerPlantICEFutureScripInfo != null)
                {


                    string strICECommodityScripKey = "";

                    // This key is built by CICEFAOScripDetail.CreateKey from FT code and
                    // exchange-symbol bytes, and WriteICECommodityScrip hands it to the holder's
                    // GetICECommodityScripDetail to find the stored record number.
                    if ((short)ErrorCodes.ERROR_CODE.ERROR == CICEFAOScripDetail.CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, ref strICECommodityScripKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                        return (short)ErrorCodes.ERROR_CODE.ERROR;
                    }

                    // The latest change queued for a key is kept until the next write pass. A
                    // later change to the same contract before WriteICECommodityScrip runs
                    // replaces the earlier one.
                    if (!m_objUpdatedKeyHashTable.Contains(strICECommodityScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strICECommodityScripKey, objTickerPlantICEFutureScripInfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[strICECommodityScripKey] = objTickerPlantICEFutureScripInfo;
                    }
                }
            }
            return (short)(ErrorCodes.ERROR_CODE.SUCCESS);

        }

        /// <summary>
        /// Writes each queued record over its slot in the master file through the shared stream.
        /// For each entry the FT code's holder supplies the stored record number, the record is
        /// marshalled to bytes and written at (number - 1) times the record size, so number 3 with
        /// size n starts at 2n. The queue is cleared only after every entry is handled; a missing
        /// holder or an exception returns ERROR and keeps the queue.
        /// </summary>
        public short WriteICECommodityScrip()
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo;
            int nRecordNo = 0;

            try
            {
                FileStream objReadWriteScripMasterFile = CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().l_ReadFileICECommodity;


                IDictionaryEnumerator objUpdatedEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();

                while (objUpdatedEnumerator.MoveNext())
                {
                    string strKeyData = objUpdatedEnumerator.Key.ToString();
                    objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                    objTickerPlantICEFutureScripInfo = (CTickerPlantICEFutureScripInfo)objUpdatedEnumerator.Value;

                    string strICECommodityScripKey = "";

                    // The holder is found by the FT-code scrip key, while the queue key is used
                    // inside the holder to find the record number.
                    if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, out strICECommodityScripKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " WriteICECommodityScrip()", " CreateKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                        return (short)ErrorCodes.ERROR_CODE.ERROR;
                    }

                    // An FT code with no holder stops the pass with ERROR; records already written
                    // stay written.
                    if (m_objICECommodityScripInfoHashtable.ContainsKey(strICECommodityScripKey))
                    {
                        CICECommodityScripDetail objEquityDetailHashTable;
                        objEquityDetailHashTable = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];

                        nRecordNo = 0;

                        // The stored record number replaces the one the queued record carries; a
                        // holder lookup that fails skips the entry without error.
                        if ((short)ErrorCodes.ERROR_CODE.ERROR != objEquityDetailHashTable.GetICECommodityScripDetail(strKeyData, ref nRecordNo))
                        {
                            if (objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo != nRecordNo)
                            {
                                objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = nRecordNo;
                            }

                            tagInfoFeedICEFuturesScripInfo byteToStruct = new tagInfoFeedICEFuturesScripInfo();

                            this.ConvertClassToStructInfo(objTickerPlantICEFutureScripInfo, ref byteToStruct);

                            // Marshal the struct to an IntPtr.
                            int size = Marshal.SizeOf(byteToStruct);
                            byte[] b1 = new byte[size];
                            IntPtr ptr = Marshal.AllocCoTaskMem(b1.Length);

                            // Marshal this class structure to a memory block
                            // specified by IntPtr.
                            Marshal.StructureToPtr(byteToStruct, ptr, true);

                            // Marshal data from a managed object to an unmanaged memory block.
                            Marshal.Copy(ptr, b1, 0, b1.Length);

                            Marshal.FreeCoTaskMem(ptr);

                            // The seek is absolute from the start, so the write replaces exactly
                            // one record-sized slot.
                            objReadWriteScripMasterFile.Seek((objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo - 1) * size, SeekOrigin.Begin);
                            objReadWriteScripMasterFile.Write(b1, 0, size);

                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteICECommodityScrip()", "Key does not exist in Hash", (short)Enumerators.ERROR_LEVEL.ERROR);
                        return (short)ErrorCodes.ERROR_CODE.ERROR;

                    }
                }
                // The queue is emptied only here, after a pass with no early return.
                m_objUpdatedKeyHashTable.Clear();
                return (short)(ErrorCodes.ERROR_CODE.SUCCESS);
            }

            catch (Exception)
            {
                return (short)ErrorCodes.ERROR_CODE.ERROR;

            }
        }

        /// <summary>
        /// Clears the caller's list and appends every holder's records in Hashtable enumeration
        /// order; WriteOptimumICECommodityScrip uses it to gather everything to rewrite.
        /// </summary>
        public short GetICECommodityScripInfo(CLINKLIST f_objLinkListICECommodityScripMaster)
        {
            CICECommodityScripDetail objICECommodityScripListDetail;
            IDictionaryEnumerator objICECommodityScriptEnumerator = m_objICECommodityScripInfoHashtable.GetEnumerator();
            f_objLinkListICECommodityScripMaster.DeleteAllNodes();

            while (objICECommodityScriptEnumerator.MoveNext())
            {

                objICECommodityScripListDetail = (CICECommodityScripDetail)objICECommodityScriptEnumerator.Value;
                objICECommodityScripListDetail.GetICECommodityDetailRecords(f_objLinkListICECommodityScripMaster);
            }


            return ((short)ErrorCodes.ERROR_CODE.SUCCESS);
        }

        /// <summary>
        /// Rewrites the master file with only the records that are not expired. Records go to a
        /// temporary file in the master folder, the shared stream is disposed, the temporary file
        /// is copied over the master, the stream is reopened read-write and the temporary file is
        /// deleted. Any failure closes and deletes the temporary file and returns ERROR.
        /// </summary>
        public short WriteOptimumICECommodityScrip()
        {
            CTickerPlantICEFutureScripInfo objICECommodityScrip = new CTickerPlantICEFutureScripInfo();

            string strTempFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TempICEFuturesCommodityScripMaster.dat";
            string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesCommodityScripMaster.dat";

            // A leftover temporary file is removed so CreateNew can succeed.
            if (File.Exists(strTempFileName))
            {
                File.Delete(strTempFileName);
            }
            FileStream objWriteScripMasterTemp = new FileStream(strTempFileName, FileMode.CreateNew, FileAccess.Write);
            try
            {
                CLINKLIST objICECommodityScripMasterList = new CLINKLIST();


                if ((short)ErrorCodes.ERROR_CODE.ERROR == GetICECommodityScripInfo(objICECommodityScripMasterList))
                {
                    CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICECommodityScrip()", "GetICECommodityScripInfo() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);
                    objWriteScripMasterTemp.Close();
                    File.Delete(strTempFileName);
                    return (short)ErrorCodes.ERROR_CODE.ERROR;
                }

                int nNofNodes = objICECommodityScripMasterList.GetNoOfNodes();
                short nExpiryFlag = 0;
                for (int nIndex = 0; nIndex < nNofNodes; nIndex++)
                {

                    if (nIndex == 0)
                        objICECommodityScrip = (CTickerPlantICEFutureScripInfo)objICECommodityScripMasterList.GetFirstNode();
                    else
                        objICECommodityScrip = (CTickerPlantICEFutureScripInfo)objICECommodityScripMasterList.GetNextNode();


                    // With CurrentTimeStamp 0 no expiry check is made and every record is written.
                    if (CCommonFunctions.CurrentTimeStamp != 0)
                    {
                        // A CheckForExpiry error aborts the rewrite before the master file is
                        // touched.
                        if ((short)ErrorCodes.ERROR_CODE.ERROR == CCommonFunctions.CheckForExpiry(objICECommodityScrip.m_objTickerPlantMsgHeader.m_nSegmentId, objICECommodityScrip.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref nExpiryFlag))
                        {
                            CErrorLog.WriteLog("ICEScripInfo.cs", "  WriteOptimumICECommodityScrip()", "CheckForExpiry() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                            objWriteScripMasterTemp.Close();
                            File.Delete(strTempFileName);
                            return (short)ErrorCodes.ERROR_CODE.ERROR;
                        }

                        // A flag of 0 from CheckForExpiry (expired) means the contract is dropped
                        // from the rewritten file, so the new file is smaller and the record
                        // numbers shift.
                        if (nExpiryFlag == 0)
                        {
                            continue;
                        }
                    }

                    tagInfoFeedICEFuturesScripInfo byteToStruct = new tagInfoFeedICEFuturesScripInfo();

                    this.ConvertClassToStructInfo(objICECommodityScrip, ref byteToStruct);

                    // Marshal the struct to an IntPtr.
                    int size = Marshal.SizeOf(byteToStruct);
                    byte[] b1 = new byte[size];
                    IntPtr ptr = Marshal.AllocCoTaskMem(b1.Length);

                    // Marshal this class structure to a memory block
                    // specified by IntPtr.
                    Marshal.StructureToPtr(byteToStruct, ptr, true);

                    // Marshal data from a managed object to an unmanaged memory block.
                    Marshal.Copy(ptr, b1, 0, b1.Length);

                    Marshal.FreeCoTaskMem(ptr);

                    // Records are appended in list order, so file positions follow Hashtable
                    // enumeration order rather than the old record numbers.
                    objWriteScripMasterTemp.Write(b1, 0, size);

                }

                objWriteScripMasterTemp.Close();

                // The shared stream is disposed before File.Copy so the master file can be
                // overwritten.
                CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().l_ReadFileICECommodity.Dispose();

                File.Copy(strTempFileName, strFileName, true);

                // The shared stream is reopened on the same master file path that was just
                // replaced under TERMINAL_APP_STARTUP_PATH.
                CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().l_ReadFileICECommodity = new FileStream(strFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                File.Delete(strTempFileName);

                return (short)ErrorCodes.ERROR_CODE.SUCCESS;
            }
            catch (Exception exp)
            {
                objWriteScripMasterTemp.Close();
                File.Delete(strTempFileName);
                CErrorLog.WriteLog("ICEScripInfo.cs", "WriteOptimumICEFAOScrip()", exp.Message, (short)Enumerators.ERROR_LEVEL.ERROR);
                return (short)ErrorCodes.ERROR_CODE.ERROR;
            }

        }

        /// <summary>
        /// Picks the contract with the nearest expiry after f_nCurrentDate among the FUTURE,
        /// session-2, "XX" records of the first FT code whose symbol starts with the name's symbol.
        /// f_strSymbol must be a key of the exchange map; otherwise nothing changes and SUCCESS is
        /// returned.
        /// </summary>
        public short GetCommodityLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (m_objICECommodityExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                CTickerPlantICEFutureScripInfo objICSymbolInfo = new CTickerPlantICEFutureScripInfo();
                string strSymbol = (string)m_objICECommodityExchangeSymbolHashTable[f_strSymbol];
                IDictionaryEnumerator objEnumeratorSymbols = m_objICECommoditySymbolAndFTCodeHashTable.GetEnumerator();

                int nFTCode = 0;
                // Only the first FT code found in Hashtable order is used.
                while (objEnumeratorSymbols.MoveNext())
                {
                    string strTriggerKeyData = (string)objEnumeratorSymbols.Key;
                    if (strTriggerKeyData.StartsWith(strSymbol))
                    {

                        nFTCode = (int)objEnumeratorSymbols.Value;
                        break;
                    }
                }

                if (nFTCode != 0)
                {
                    string strICECommodityPortfolioKey = "";
                    // The group is fixed to FUTURE, session 2 and option type "XX".
                    if ((short)ErrorCodes.ERROR_CODE.ERROR == CreatePortfolioKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCode, "FUTURE", 2, "XX", out strICECommodityPortfolioKey))
                    {
                        CErrorLog.WriteLog("ICEScripInfo.cs", " GetLatestScrip()", " CreatePortfolioKey() Failed.", (short)Enumerators.ERROR_LEVEL.ERROR);

                        return (short)ErrorCodes.ERROR_CODE.ERROR;
                    }

                    string strICECommodityScripKey;
                    if ((short)ErrorCodes.ERROR_CODE.ERROR == CreateKey((int)Segment.ICE_COMMODITY, (int)Enumerators.ICE_SEGMENT_COMMODITY.FUTURE, nFTCode, out strICECommodityScripKey))
                        return (short)ErrorCodes.ERROR_CODE.ERROR;

                    CICECommodityScripDetail objICECommodityMaster = new CICECommodityScripDetail();
                    // An FT code with no holder falls back to a fresh empty
                    // CICECommodityScripDetail.
                    if ((short)ErrorCodes.ERROR_CODE.TRUE == (IsKeyExist(strICECommodityScripKey)))
                    {
                        objICECommodityMaster = (CICECommodityScripDetail)m_objICECommodityScripInfoHashtable[strICECommodityScripKey];
                    }

                    Hashtable objICECommodityFilteredDetailTemp = new Hashtable();
                    if (m_objICECommodityFilteredHashTable.Contains(strICECommodityPortfolioKey))
                    {
                        objICECommodityFilteredDetailTemp = (Hashtable)m_objICECommodityFilteredHashTable[strICECommodityPortfolioKey];
                    }

                    // An empty group returns SUCCESS with the reference unchanged.
                    if (objICECommodityFilteredDetailTemp.Count == 0)
                    {
                        return (short)ErrorCodes.ERROR_CODE.SUCCESS;

                    }


                    IDictionaryEnumerator objICCommodityTempEnumerator = objICECommodityFilteredDetailTemp.GetEnumerator();

                    int nLatestScripCount = 0;
                    while (objICCommodityTempEnumerator.MoveNext())
                    {

                        byte[] btExchangeSymbol = (byte[])objICCommodityTempEnumerator.Value;
                        objICSymbolInfo = new CTickerPlantICEFutureScripInfo();
                        if ((short)ErrorCodes.ERROR_CODE.ERROR != objICECommodityMaster.GetICECommodityScripDetail(nFTCode, btExchangeSymbol, objICSymbolInfo))
                        {
                            // The first record fetched is taken, without symbol or contract
                            // checks, when both its expiry and first delivery date are after
                            // f_nCurrentDate.
                            if (nLatestScripCount == 0)
                            {
                                nLatestScripCount++;
                                if (objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate && objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                {
                                    f_objTickerPlantICEFutureScripInfo = objICSymbolInfo;

                                }
                            }
                            else
                            {

                                string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                if (strSymbol1.Equals(strSymbol))
                                {
                                    // Later records need the same symbol and an exchange symbol
                                    // containing the last two characters of f_strSymbol.
                                    string strTempData = f_strSymbol.Substring(f_strSymbol.Length - 2);

                                    if (strCodeSymbol.Contains(strTempData))
                                    {
                                        // An FT code of 0 in the current pick means none chosen
                                        // yet, so the caller's object must not be null.
                                        if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode == 0)
                                        {
                                            if (objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate && objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate)
                                            {
                                                f_objTickerPlantICEFutureScripInfo = objICSymbolInfo;
                                            }
                                        }
                                        else
                                        {
                                            // A later candidate replaces the pick only with an
                                            // earlier expiry that is still after f_nCurrentDate;
                                            // with current date 100 and a pick expiring at 150, a
                                            // record expiring at 120 with delivery 130 replaces
                                            // it, while one expiring at 90 does not.
                                            if ((objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate > f_nCurrentDate) && (objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate < f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate) && (objICSymbolInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate > f_nCurrentDate))
                                            {
                                                f_objTickerPlantICEFutureScripInfo = objICSymbolInfo;


                                            }
                                        }
                                    }
                                }
                            }


                        }

                    }
                }
            }

            return (short)ErrorCodes.ERROR_CODE.SUCCESS;
        }

        #endregion

        #endregion

    }
}
