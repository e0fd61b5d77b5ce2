/*
 * Reads scrip-master rows from the MCXSEFAOScripMaster and MCXSEIRDScripMaster tables through the
 * shared data layer and turns them into ticker-plant scrip objects, lookup lists and sorted
 * groups. Most lookups pick the table from an instrument type of 1 or 2, build a SQL string, run
 * it with ExecuteQuery, walk the returned OleDbDataReader row by row, and then close and dispose
 * it. The full-record readers copy the same long column set into CTickerPlantMCXSEScripInfo
 * objects. The lighter queries gather distinct expiry dates, symbols, strike prices or a single
 * identifier into collections the caller supplies. One overload keeps a per-instance hashtable
 * cache keyed by the string CreateKey builds, so a repeated lookup of the same contract returns
 * the same object without a query. The query text and the reader live in fields that each call
 * overwrites, so calls on one instance must not overlap.
 */
using System;
using System.Data;
using System.Data.OleDb;
using TickerPlant_Common;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Holds no state beyond the three fields below and the cache. Each public method except
    /// CreateKey sends at most one query through the shared data layer. Results go back through ref
    /// parameters or through collections the caller passes in. The short return values are
    /// statuses: 0 means success, and the two methods that can report a miss return -1.
    /// </summary>
    public class CMCXSEFAOScripInfo
    {
        //Declaration Section
        #region Declaration Section
        private String m_strQueryString = "";
        /// <summary>
        /// Every query in this class goes through this data layer object, taken from
        /// CDataLayer.DataLayer when the instance is created. The result of ExecuteQuery is cast to
        /// OleDbDataReader, and a null result is treated as no rows.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// One reader field is reused by every method: each call assigns it, reads it to the end,
        /// and then closes and disposes it. Because it is a field and not a local, two calls
        /// running at once on the same instance would overwrite and close each other's reader, so
        /// calls must run one at a time.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Used only by the key-based GetMCXSEScripInfo overload, mapping a CreateKey string to the
        /// CTickerPlantMCXSEScripInfo built for it. Entries are only added, never removed. A
        /// contract therefore stays cached for the life of this instance, and later changes to its
        /// row are not seen through that overload.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        #endregion
        
        //GetMaxLastUpdateTime Method.
        #region public int GetMaxLastUpdateTime()
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 when the query yields no reader, no row or a NULL maximum, so the caller
            // sees 0 for an empty MCXSEFAOScripMaster table.
            int l_nMaxTime = 0;
            // MAX over nLstUpdTim returns a single row, aliased maxtime so the reader can look the
            // column up by name.
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSEFAOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // A null reader from ExecuteQuery skips reading and closing, and the method falls
            // through to return 0.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX returns NULL when the table has no rows, and the IsDBNull check keeps
                    // GetInt32 from being called on that NULL, which would throw. A non-NULL
                    // maximum must be stored as a 32-bit integer for GetInt32 to read it.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                // Closing and disposing here frees the reader before returning. No later call
                // touches this reader object, because each method assigns a fresh result to the
                // field.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Example: if the largest nLstUpdTim in the table is 5000, the method returns 5000;
            // with no rows it returns 0.
            return l_nMaxTime;
        }
        #endregion

        //GetMaxMCXSEIRDLastUpdateTime Method.
        #region public int GetMaxMCXSEIRDLastUpdateTime()
        public int GetMaxMCXSEIRDLastUpdateTime()
        {
            // Same flow as GetMaxLastUpdateTime, but against MCXSEIRDScripMaster. The result
            // starts at 0 and keeps that value for an empty table or a null reader.
            int l_nMaxTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSEIRDScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The NULL check matters here too: an empty MCXSEIRDScripMaster still gives
                    // one row, whose maxtime is NULL, and the method then returns 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nMaxTime;
        }
        #endregion

        //GetMCXSEScripInfo Method.
        #region public short GetMCXSEScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        public short GetMCXSEScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            // Reads every contract matching the portfolio's symbol, expiry, instrument and option
            // type, and appends one new CTickerPlantMCXSEScripInfo per row to the caller's list.
            // The list is not cleared first, so nodes from earlier calls stay in it. The method
            // returns 0 whether or not anything matched.
            String l_strTableName = "";
            String l_strSymbol;
            int l_nExpiryDate;
            String l_strInstrument;
            String l_strOptionType;

            // Instrument type 1 selects MCXSEFAOScripMaster and 2 selects MCXSEIRDScripMaster; any
            // other value leaves the table name empty.
            switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;

                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            // The symbol, instrument and option type arrive as byte arrays from the portfolio
            // message. CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute turns them into
            // strings before they are placed inside quoted SQL literals.
            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // Trimming matters because the option type is tested against an empty string in the
            // query. A value made only of spaces becomes empty and so switches the option-type
            // filter off.
            l_strOptionType = l_strOptionType.Trim();

            int l_nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 10000);
            CLINKLIST l_objLinkListMCXSEFAOScripMaster = new CLINKLIST();
                

            // The symbol is matched as a prefix through the trailing %, so a symbol of AB also
            // matches ABC. An expiry of 0 makes the clause 0 = 0 true, which matches every expiry,
            // and an empty option type makes '' = '' true, which matches every option type. The
            // instrument name gets no wildcard, so it must match the whole sInstName unless the
            // value itself holds wildcard characters.
            m_strQueryString = "select * from " + l_strTableName + " where sDispSymbl like '" + l_strSymbol + "%' and ( nOrgExpDat = " + l_nExpiryDate + " or 0 = " + l_nExpiryDate + ")  and (sOptType like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and sInstName like '" + l_strInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // With a null reader nothing is added and the method still returns 0.
            if (m_objDataReader != null)
            {
                // The try/finally closes and disposes the reader even when a row fails, for
                // example when a column holds NULL and a GetInt32 or GetDouble call throws. The
                // exception still leaves the method, and nodes added before the failing row stay
                // in the list.
                try
                {
                while (m_objDataReader.Read())
                {
                    // A new object per row keeps each list node independent, so later rows never
                    // overwrite earlier ones.
                    CTickerPlantMCXSEScripInfo l_objTickerPlantMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();

                    // Every object built in this class gets segment id 34. The instrument type
                    // comes from each row's nInstType column, not from the portfolio header.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    // Each text column is trimmed, encoded as ASCII and copied into a fixed byte
                    // array at offset 0. ASCII encoding gives one byte per character, so the
                    // string length used as the count equals the byte count. Only that many bytes
                    // are written and the rest of the destination keeps its earlier content. A
                    // value longer than the destination array makes BlockCopy throw.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                    // In the default unchecked context the casts to short keep only the low 16
                    // bits. A stored value of 70000 would therefore arrive as 4464, while values
                    // from -32768 to 32767 pass unchanged.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMSEInsTyp"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPermtTrdg"));
                    // Date columns are copied as the raw integers stored in the table, with no
                    // conversion.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFlag"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDefIndex"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGrpIndex"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFeedFlag"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);

                    // nIdUndlyng and nOrgExpDat are the same columns that the key-based overload
                    // and the GetExpiryDates overloads filter on.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdUndlyng"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    // The strike price stays in the table's integer units. GetMCXSEFAOStrikePrice
                    // shows how those units become display prices, by multiplying by 0.0001.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQutQty"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermODPRa"));
                    // Range, margin, value and ratio columns are read with GetDouble, which
                    // performs no conversion and expects a stored double. The integer fields
                    // around them use GetInt32, so a column type change in either direction makes
                    // these reads throw.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDaiPrcRan"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenPerInd"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMar"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMargnRate"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTrQty"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTrVal"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNMonInsId"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFMonInsId"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTradUniFa"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNumtr"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenmtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenmtr"));
                    // nLstUpdTim is the column whose maximum GetMaxLastUpdateTime and
                    // GetMaxMCXSEIRDLastUpdateTime return.
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    // sDispSymbl is the column the WHERE clause prefix-matched, so the copied
                    // value always starts with the requested symbol.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim().Length);

                    // The list takes the object itself. The caller owns it from here, and nothing
                    // in this class keeps a second reference.
                    f_objLINKLIST.AddNode(l_objTickerPlantMCXSEScripInfo);
                }
                }
                finally
                {
                // Runs when the loop ends or a row throws, so this method never leaves the shared
                // reader field open.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }
            // Always 0; callers learn whether anything matched only from how many nodes were added
            // to their list.
            return 0;
        }
        #endregion

        //GetMCXSEScripInfo Method.
        #region public short GetMCXSEScripInfo(int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        public short GetMCXSEScripInfo(int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        {
            // Finds one contract by FT code, underlying identifier, expiry, option type and strike
            // price, first in the per-instance cache and then in the table the instrument type
            // selects. It returns 0 when the cache or the query supplied an object and -1 when the
            // query found no row. The ref argument is replaced only in the success cases.
            short l_nStatus = 0;
            String l_strScripKey = "";
            String l_strTableName = "";
            String l_strSearchKey = "";
            // Both branches build the cache key with segment 34 and the literal instrument type.
            // FAO and IRD contracts that agree in every other field therefore get different keys.
            switch (f_nInstrumentType)
            {
                case 1:
                    // CreateKey writes the key into l_strScripKey and is checked for -1. On -1 the
                    // failure is logged and the method returns -1 before any query runs.
                    if (-1 == CreateKey(34, 1, f_nFTCode,
                        f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_btOptionType, f_nStrikePrice, ref l_strScripKey))
                    {
                        CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEScripInfo()", "CreateKey() Failed.", 17);
                        return -1;
                    }

                    l_strTableName = "MCXSEFAOScripMaster";
                    break;

                case 2:
                    if (-1 == CreateKey(34, 2, f_nFTCode,
                        f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_btOptionType, f_nStrikePrice, ref l_strScripKey))
                    {
                        CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEScripInfo()", "CreateKey() Failed.", 17);
                        return -1;
                    }

                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            // The search key is a separate, cleaned copy of the option type used only in the SQL.
            // The cache key built above uses the option type as passed, with only trailing nulls
            // removed.
            l_strSearchKey = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            l_strSearchKey = l_strSearchKey.Trim();

            // N/A and an empty option type are both searched as XX, so the search key is never
            // empty and the '' = '' branch of the query never fires here. An empty option type
            // therefore matches only rows stored as XX, not every option type. The cache key is
            // not remapped, so inputs of N/A and XX create two cache entries for the same rows.
            if (l_strSearchKey == "N/A" || l_strSearchKey == "")
            {
                l_strSearchKey = "XX";
            }

            CLINKLIST l_objLinkListMCXSEFAOScripMaster = new CLINKLIST();


            // A hit skips the database entirely and sets the status to 1, which the end of the
            // method turns into a return value of 0.
            if (m_objScripInfoHashtable.Contains(l_strScripKey))
            {
                l_nStatus = 1;
                // The caller receives the cached object itself, not a copy. Any change the caller
                // makes to it is seen by every later hit on the same key.
                f_objTickerPlantMCXSEScripInfo = (CTickerPlantMCXSEScripInfo)m_objScripInfoHashtable[l_strScripKey];
            }
            else
            {
                // Unlike the prefix searches elsewhere, every numeric field here must match
                // exactly. Only the option-type clause uses LIKE, against the remapped search key.
                m_strQueryString = "select * from " + l_strTableName + "  where nFTCode = " + f_nFTCode + " and nIdUndlyng = " + f_nIdentifierOfTheUnderlying + "and nStrkPrc = " + f_nStrikePrice + " and  nOrgExpDat = " + f_nExpiryDate + "  and (sOptType like '" + l_strSearchKey + "' or '' = '" + l_strSearchKey + "')";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    // Every matching row writes into the same object, so the last row read
                    // wins. The object is cached only once, on the first row, and later rows still
                    // change it because it is the same reference.
                    while (m_objDataReader.Read())
                    {
                        // The first row fills a new instance, so the object passed in is never
                        // shared between two cache keys.
                        if (l_nStatus == 0)
                        {
                            f_objTickerPlantMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();
                        }

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMSEInsTyp"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPermtTrdg"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFlag"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDefIndex"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGrpIndex"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFeedFlag"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdUndlyng"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQutQty"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermODPRa"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDaiPrcRan"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenPerInd"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMar"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMargnRate"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTrQty"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTrVal"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNMonInsId"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFMonInsId"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTradUniFa"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNumtr"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim().Length);

                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenmtr"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenmtr"));
                        f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim().Length);

                        // Status 1 is the only record that a row was read, and it decides the
                        // final return value of 0 rather than -1.
                        l_nStatus = 1;

                        // The Contains test keeps Hashtable.Add from throwing on the second and
                        // later rows, which carry the same key.
                        if (!m_objScripInfoHashtable.Contains(l_strScripKey))
                        {
                            m_objScripInfoHashtable.Add(l_strScripKey, f_objTickerPlantMCXSEScripInfo);
                        }
                    }

                    // This close happens only on the database path; the cache-hit path never
                    // opened a reader.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Example: a first call with no matching row returns -1 and leaves the ref argument
            // unchanged. A call that reads one row returns 0 and caches the object, and a second
            // call with the same arguments returns 0 from the cache without a query.
            if (l_nStatus == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        //GetExpiryDates Method
        #region public short GetExpiryDates(int f_nInstrumentType, string f_strInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_nArrayList)
        public short GetExpiryDates(int f_nInstrumentType, string f_strInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_nArrayList)
        {
            // Collects the distinct original expiry dates of contracts whose display symbol starts
            // with the given symbol and whose instrument name and option type match. Each new date
            // is appended to the caller's list in the order the rows are read.
            string l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            string l_strInstrumentName;
            string l_strSymbol;
            string l_strOptionType;
            int l_nExpiryDate;

            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            l_strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);

            l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            // Only the option type is trimmed, because only it takes part in the empty-string test
            // that switches its filter off.
            l_strOptionType = l_strOptionType.Trim();

            // No N/A or XX remapping is done in this overload, so an empty option type matches
            // every sOptType. The instrument name must match sInstName in full, and the symbol
            // only as a prefix.
            m_strQueryString = "select  nOrgExpDat  from " + l_strTableName + " where sDispSymbl like '" + l_strSymbol + "%' and (sOptType like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and sInstName like '" + l_strInstrumentName + "'";
            l_nExpiryDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // Each row yields one int that is boxed into the list. The query has no ORDER BY,
                // so the list order follows the order the provider returns the rows.
                while (m_objDataReader.Read())
                {
                    l_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    // ArrayList.Contains compares the boxed ints by value, so a date already in
                    // the list, from this call or an earlier one, is not added again. Example:
                    // rows with expiries 300, 200 and 300 append 300 and 200 only.
                    if (!f_nArrayList.Contains(l_nExpiryDate))
                    {
                        f_nArrayList.Add(l_nExpiryDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every case; an unchanged list is the only sign that nothing matched.
            return 0;
        }

        #endregion

        //GetExpiryDates Method
        #region public short GetExpiryDates(int f_nInstrumentType, string f_strSymbol, ref ArrayList f_nArrayList)
        public short GetExpiryDates(int f_nInstrumentType, string f_strSymbol, ref ArrayList f_nArrayList)
        {
            // Lists the distinct expiry dates of every contract whose display symbol starts with
            // the given symbol, with no filter on instrument name or option type. New dates are
            // appended to the caller's list.
            string l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            string l_strSymbol;
            int l_nExpiryDate;

            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            // Only the symbol prefix narrows the search, so futures and options on the same symbol
            // all contribute their expiries.
            m_strQueryString = "select  nOrgExpDat  from " + l_strTableName + " where sDispSymbl like '" + l_strSymbol + "%'";            
            l_nExpiryDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    // Duplicate dates are dropped the same way as in the overload above: each date
                    // is compared by value against everything already in the list.
                    if (!f_nArrayList.Contains(l_nExpiryDate))
                    {
                        f_nArrayList.Add(l_nExpiryDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        #endregion

        //GetExpiryDates Method
        #region public short GetExpiryDates(string f_strInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        public short GetExpiryDates(string f_strInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            // Runs the same search as the first GetExpiryDates overload, but always against
            // MCXSEFAOScripMaster and with the option type remapped before it reaches the query.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            string l_strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);

            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            l_strOptionType = l_strOptionType.Trim();

            // After this remapping the option type is never empty, so the '' = '' alternative in
            // the query cannot fire. Unlike the first overload, an empty input matches only rows
            // stored as XX, not every option type.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // The table is fixed to MCXSEFAOScripMaster, so this overload never returns IRD
            // expiries, whatever the symbol.
            m_strQueryString = "select  nOrgExpDat  from MCXSEFAOScripMaster where sDispSymbl like '" + l_strSymbol + "%' and (sOptType like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and sInstName like '" + l_strInstrumentName + "'";

            int l_nExpiryDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    // The list holds int expiry dates. New dates are appended after any entries
                    // already present, and an equal date is never added twice.
                    if (!f_strArraylistExpiryDates.Contains(l_nExpiryDate))
                    {
                        f_strArraylistExpiryDates.Add(l_nExpiryDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        #endregion

        //GetExpiryDates Method
        #region public short GetExpiryDates(int f_nInstrumentType, int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedExpiryDates)
        public short GetExpiryDates(int f_nInstrumentType, int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedExpiryDates)
        {            
            // Builds an expiry-ordered map for one underlying. Each key is an original expiry
            // date, and each value is a two-element array holding the underlying identifier and
            // that row's nDelStaDat.
            string l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            // Only rows with option type XX and strike price 0 are read, so contracts with a real
            // strike or another option type stay out of the map.
            m_strQueryString = "select  nOrgExpDat, nDelStaDat  from " + l_strTableName + " where nIdUndlyng = " + f_nIdentifierOfTheUnderLying + " AND sOptType = 'XX' and nStrkPrc = 0";
            int l_nExpiryDate = 0;
            int l_nFarmonthDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The expiry becomes a SortedList key, and SortedList keeps its keys in
                    // ascending order. The caller's map must already hold only int keys, because
                    // SortedList compares each new key against the existing ones and throws when
                    // the types cannot be compared.
                    l_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));
                    // Only the first row for each expiry is stored. A later row with the same
                    // expiry, or a date already in the caller's map, is skipped, because
                    // SortedList.Add would throw on a duplicate key.
                    if (!f_nSortedExpiryDates.Contains(l_nExpiryDate))
                    {
                        l_nFarmonthDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                        // Example: for underlying 12, a row with expiry 500 and nDelStaDat 480
                        // adds key 500 with value {12, 480}. Element 0 always repeats the
                        // requested underlying, and element 1 comes from the row.
                        object[] l_strSortArray = new object[2];
                        l_strSortArray[0] = f_nIdentifierOfTheUnderLying;
                        l_strSortArray[1] = l_nFarmonthDate;
                        f_nSortedExpiryDates.Add(l_nExpiryDate, l_strSortArray);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when nothing matched; the caller sees that only as an unchanged map.
            return 0;
        }
        #endregion

        //GetMCXSEScripInfo Method.
        #region public short GetMCXSEScripInfo(int f_nInstrumentType, String f_strSymbol, int f_nExpiryDate, String f_strInstrument, String f_strOptionType, String f_strStrikePrice, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        public short GetMCXSEScripInfo(int f_nInstrumentType, String f_strSymbol, int f_nExpiryDate, String f_strInstrument, String f_strOptionType, String f_strStrikePrice, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        {
            // Fills the caller's existing CTickerPlantMCXSEScripInfo from the contract matching a
            // symbol prefix, expiry, instrument name, option type and a strike price given as
            // text. The object must already exist, since every field is written into it rather
            // than replaced. When several rows match, the last one read decides each field. The
            // method returns 0 whether or not a row matched.
            String l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;

                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            String l_strSymbol;
            int l_nExpiryDate;
            String l_strInstrument;
            String l_strOptionType;
            double l_lngStrikePrice;

            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            l_nExpiryDate = f_nExpiryDate;
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            l_strOptionType = l_strOptionType.Trim();

            // A blank or whitespace strike price leaves 0, which then matches only rows stored
            // with nStrkPrc 0.
            l_lngStrikePrice = 0;

            if (f_strStrikePrice.Trim() != "")
            {
                l_lngStrikePrice = Convert.ToDouble(f_strStrikePrice);
            }


            // Only N/A is remapped here. An empty option type stays empty and, through the '' = ''
            // clause, matches every option type. This differs from the key-based overload and the
            // third GetExpiryDates overload, which also map an empty value to XX.
            if (l_strOptionType == "N/A")
            {
                l_strOptionType = "XX";
            }

            // The strike price goes into the query unscaled, so the caller's text must be in the
            // stored units of nStrkPrc. For example, "125000" matches a stored 125000 but "12.5"
            // does not. The raw values in the hashtable from GetMCXSEFAOStrikePrice are in the
            // units this query expects.
            m_strQueryString = "select * from " + l_strTableName + " where sDispSymbl like '" + l_strSymbol + "%' and ( nOrgExpDat = " + l_nExpiryDate + " or 0 = " + l_nExpiryDate + ")  and (sOptType like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and sInstName like '" + l_strInstrument + "' and nStrkPrc = " + l_lngStrikePrice + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // Each matching row overwrites the same object, so with several matches only the
                // last row's values remain. With no match, the object is left exactly as the
                // caller passed it.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    // The header instrument type is always written as 1 in this overload. The
                    // other full-record readers take it from nInstType or, in
                    // GetMCXSEScripInfoForIRD, from the argument.
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMSEInsTyp"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPermtTrdg"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFlag"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDefIndex"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGrpIndex"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFeedFlag"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdUndlyng"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQutQty"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermODPRa"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDaiPrcRan"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenPerInd"));

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMar"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMargnRate"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTrQty"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTrVal"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNMonInsId"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFMonInsId"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTradUniFa"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNumtr"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenmtr"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenmtr"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim().Length);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even when no row matched; the caller can tell only by checking whether the
            // object's fields changed.
            return 0;
        }
        #endregion

        //GetMCXSESymbol Method
        #region public short GetMCXSESymbol(int f_nInstrumentType, string f_strInstrument, ref ArrayList f_objArrayList)
        public short GetMCXSESymbol(int f_nInstrumentType, string f_strInstrument, ref ArrayList f_objArrayList)
        {

            // Collects the distinct display symbols in one table, optionally limited to one
            // instrument name, and appends each new one to the caller's list.
            String l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            string l_strSymbol = "";
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            // A blank instrument name drops the WHERE clause and reads every row of the table.
            // Otherwise sInstName must equal the name, since no wildcard is added.
            if (l_strInstrument.Trim() != "")
            {
                m_strQueryString = "select * from " + l_strTableName + " where  sInstName like '" + l_strInstrument + "' ";
            }
            else
            {
                m_strQueryString = "select * from " + l_strTableName + "";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Symbols are trimmed before comparison, so values that differ only in
                    // surrounding spaces count as one entry.
                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim();

                    // ArrayList.Contains uses string equality, which is case-sensitive, so AB and
                    // ab would both be added.
                    if (!f_objArrayList.Contains(l_strSymbol))
                    {
                        f_objArrayList.Add(l_strSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 in every case.
            return 0;
        }
        #endregion

        //GetMCXSEFAOGetQuoteScripDataInfo Method
        #region public short GetMCXSEFAOGetQuoteScripDataInfo(int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        public short GetMCXSEFAOGetQuoteScripDataInfo(int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Copies the quote-related subset of a contract's columns into the caller's
            // CGetQuoteScripDataInfo: units, instrument and underlying names, tender, delivery and
            // contract dates, tick size and lot size. The object must already exist, and the last
            // matching row decides each field. The method returns 0 even if nothing matched.
            string l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            int l_nExpiryDate = f_nExpiryDate;
            string l_strOptionType;

            // The option type comes in as a byte array and is cleaned and trimmed but not
            // remapped, so an empty value matches every option type.
            l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            l_strOptionType = l_strOptionType.Trim();

            // FT code, underlying and strike price must match exactly. An expiry of 0 and an empty
            // option type act as wildcards through the 0 = expiry and '' = type clauses.
            m_strQueryString = "select * from " + l_strTableName + " where nFTCode = " + f_nFTCode + "  and nIdUndlyng = " + f_nIdentifierOfTheUnderlying + " and ( nOrgExpDat = " + l_nExpiryDate + " or 0 = " + l_nExpiryDate + ")  and (sOptType like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and nStrkPrc = " + f_nStrikePrice + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // String columns are copied as ASCII bytes at offset 0, with a count equal to
                    // the trimmed length, the same pattern the full-record readers use.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    // The table's nLotSize value is stored in m_nMarketLot on this object.
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        #endregion

        //GetContractTypeRecords Method
        #region public short GetContractTypeRecords(int f_nInstrumentType, ref CLINKLIST f_objLinkListMCXSEFAOScripMaster)
        public short GetContractTypeRecords(int f_nInstrumentType, ref CLINKLIST f_objLinkListMCXSEFAOScripMaster)
        {
            // Reads every row of the chosen table, keeps only futures rows (instrument name FUTCUR
            // or FUTIRD) and groups them by display symbol. The caller's list is cleared and then
            // receives one node per symbol. Each node is a SortedList<int,
            // CTickerPlantMCXSEScripInfo> keyed by original expiry. The method returns 0 in every
            // case.
            String l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            // Points to the expiry-sorted list of the symbol currently being handled, and is
            // pointed at the matching group for each row.
            SortedList<int, CTickerPlantMCXSEScripInfo> l_hstScrips = new SortedList<int, CTickerPlantMCXSEScripInfo>();
            // Maps each display symbol to its SortedList of contracts; the values of this map
            // become the nodes of the caller's list at the end.
            Hashtable l_objLinkList = new Hashtable();

            string l_strKey = "";
            string l_strInstrument = "";
            

            // There is no WHERE clause, so the whole table is read. The futures filter is applied
            // in code after each row has been fully copied into a new object.
            m_strQueryString = "select * from " + l_strTableName + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Every row gets a full object, including non-futures rows that are dropped
                    // after copying.
                    CTickerPlantMCXSEScripInfo l_objTickerPlantMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMSEInsTyp"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPermtTrdg"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFlag"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDefIndex"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGrpIndex"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFeedFlag"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdUndlyng"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQutQty"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermODPRa"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDaiPrcRan"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenPerInd"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMar"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMargnRate"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTrQty"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTrVal"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNMonInsId"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFMonInsId"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTradUniFa"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNumtr"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenmtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenmtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim().Length);

                    if (l_objTickerPlantMCXSEScripInfo != null)
                    {
                        // The group key is the display symbol read back from its byte array with
                        // trailing null characters removed.
                        l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol);
                        // The instrument name is read back the same way. It must equal FUTCUR or
                        // FUTIRD exactly, case included, for the row to be kept.
                        l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName);

                        // Example: futures rows AB with expiry 300, AB with 200 and CD with 100
                        // produce two groups. AB holds expiries 200 then 300, and CD holds 100.
                        // Rows with any other instrument name are discarded here.
                        if (l_strInstrument == "FUTCUR" || l_strInstrument == "FUTIRD")
                        {

                            // Futures are grouped by display symbol, and each group is a
                            // SortedList keyed by original expiry, so a group's contracts come out
                            // in ascending expiry order. A second row with the same symbol and
                            // expiry is skipped, so the first row read is kept.
                            if (l_objLinkList.Contains(l_strKey))
                            {
                                l_hstScrips = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                l_hstScrips = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objLinkList[l_strKey];
                                if (!l_hstScrips.ContainsKey(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate))
                                    l_hstScrips.Add(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, l_objTickerPlantMCXSEScripInfo);
                                l_objLinkList[l_strKey] = l_hstScrips;
                            }
                            else
                            {
                                // The first row of a symbol starts its SortedList with that row's
                                // expiry, and the symbol enters the hashtable with that list.
                                l_hstScrips = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                l_hstScrips.Add(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, l_objTickerPlantMCXSEScripInfo);
                                l_objLinkList[l_strKey] = l_hstScrips;
                            }
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // The caller's list is emptied before the groups are added, so after the call it holds
            // only this table's futures groups. GetContractTypeRecordsWithSymbol, by contrast,
            // appends.
            f_objLinkListMCXSEFAOScripMaster.DeleteAllNodes();
            // Hashtable enumeration follows neither insertion nor key order, so symbol groups
            // reach the list in no fixed order. Only the contracts inside each group are sorted,
            // by expiry.
            IDictionaryEnumerator l_lstTempScripList = l_objLinkList.GetEnumerator();
            while (l_lstTempScripList.MoveNext())
            {
                // Each node is the SortedList itself, not a copy, and the objects inside it are
                // the ones built from the rows above.
                f_objLinkListMCXSEFAOScripMaster.AddNode(l_lstTempScripList.Value);
            }

            return 0;
        }
        #endregion

        //GetContractTypeRecordsWithSymbol Method
        #region public short GetContractTypeRecordsWithSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListMCXSEFAOScripMaster)
        public short GetContractTypeRecordsWithSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListMCXSEFAOScripMaster)
        {
            // Works like GetContractTypeRecords, but the query narrows the rows to display symbols
            // starting with the given symbol and to one futures instrument name: FUTCUR for type 1
            // or FUTIRD for type 2. The resulting groups are appended to the caller's list without
            // clearing it first. The method returns 0 in every case.
            string l_strTableName = "";
            string l_strInstrument = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    l_strInstrument = "FUTCUR";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    l_strInstrument = "FUTIRD";
                    break;
            }

            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            SortedList<int, CTickerPlantMCXSEScripInfo> l_hstScrips = new SortedList<int, CTickerPlantMCXSEScripInfo>();
            Hashtable l_objLinkList = new Hashtable();

            string l_strKey = "";
            string l_strTemp = "";

            // The symbol is a prefix match, so a request for AB also returns a group for ABC; each
            // distinct display symbol still forms its own group.
            m_strQueryString = "select * from " + l_strTableName + " where  sDispSymbl like '" + l_strSymbol + "%' and sinstname like '" + l_strInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row is copied into a fresh object, with the same column mapping as
                    // GetContractTypeRecords.
                    CTickerPlantMCXSEScripInfo l_objTickerPlantMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMSEInsTyp"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPermtTrdg"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFlag"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDefIndex"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGrpIndex"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFeedFlag"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdUndlyng"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQutQty"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermODPRa"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDaiPrcRan"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenPerInd"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMar"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMargnRate"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTrQty"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTrVal"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNMonInsId"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFMonInsId"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTradUniFa"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNumtr"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim().Length);

                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenmtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenmtr"));
                    l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim()), 0, l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim().Length);

                    if (l_objTickerPlantMCXSEScripInfo != null)
                    {
                        // The key and the instrument name are read back from the byte arrays with
                        // trailing nulls removed, as in GetContractTypeRecords.
                        l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol);
                        l_strTemp = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName);

                        if (l_strTemp == "FUTCUR" || l_strTemp == "FUTIRD")
                        {
                            if (l_objLinkList.Contains(l_strKey))
                            {
                                l_hstScrips = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                l_hstScrips = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objLinkList[l_strKey];


                                // As in GetContractTypeRecords, a repeated expiry for the same
                                // symbol is skipped here, so the first row read for that expiry is
                                // kept.
                                if (!l_hstScrips.ContainsKey(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate))
                                {
                                    l_hstScrips.Add(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, l_objTickerPlantMCXSEScripInfo);
                                }

                                l_objLinkList[l_strKey] = l_hstScrips;
                            }
                            else
                            {
                                // The first row for a symbol creates its SortedList. The hashtable
                                // entry is set after the add, so a group is never stored empty.
                                l_hstScrips = new SortedList<int, CTickerPlantMCXSEScripInfo>();

                                if (!l_hstScrips.ContainsKey(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate))
                                {
                                    l_hstScrips.Add(l_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, l_objTickerPlantMCXSEScripInfo);
                                }

                                l_objLinkList[l_strKey] = l_hstScrips;
                            }
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Groups come out of the Hashtable in no fixed order and are added after whatever the
            // caller's list already held.
            IDictionaryEnumerator l_lstTempScripList = l_objLinkList.GetEnumerator();
            while (l_lstTempScripList.MoveNext())
            {
                f_objLinkListMCXSEFAOScripMaster.AddNode(l_lstTempScripList.Value);
            }

            return 0;
        }
        #endregion

        //CreateKey Method
        #region public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, byte[] f_btOptionType, int f_nStrikePrice, ref string f_strMCXSEFAOScripKey)
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, byte[] f_btOptionType, int f_nStrikePrice, ref string f_strMCXSEFAOScripKey)
        {
            // Joins segment, instrument type, FT code, underlying identifier, expiry, option type
            // and strike price with | in that fixed order. Example: 34, 1, 7, 12, 500, option
            // bytes XX followed by nulls, and 0 give 34|1|7|12|500|XX|0. The option type has only
            // trailing nulls removed; it is not trimmed or remapped, so values differing by
            // spaces, or N/A versus XX, produce different keys.
            f_strMCXSEFAOScripKey = f_nSegmentId.ToString() +
                                    '|' +
                                    f_nInstrumentType.ToString() +
                                    '|' +
                                    f_nFTCode.ToString() +
                                    '|' +
                                    f_nIdentifierOfTheUnderlying.ToString() +
                                    '|' +
                                    f_nExpiryDate.ToString() +
                                    '|' +
                                    CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) +
                                    '|' +
                                    f_nStrikePrice.ToString();

            // Always returns 0 and delivers the key through the ref string. Being static, the
            // method can be called without an instance.
            return 0;
        }
        #endregion

        //GetMCXSEFAOStrikePrice Method
        #region public short GetMCXSEFAOStrikePrice(int f_nInstrumentType, string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        public short GetMCXSEFAOStrikePrice(int f_nInstrumentType, string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            // Lists the distinct strike prices for a symbol prefix, instrument, option type and
            // optional expiry, in ascending order. It appends two objects to the caller's list:
            // first an ArrayList of display prices, then a Hashtable mapping each display price to
            // the stored raw value.
            string l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;
                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            // Holds display prices in the order first seen. The query sorts by nStrkPrc, so this
            // list ends up ascending.
            ArrayList l_objArrayStrikePrice = new ArrayList();
            // Maps a display price (double) to the raw nStrkPrc value (also a double), so the
            // caller can turn a chosen display price back into stored units.
            Hashtable hstStrikePrice = new Hashtable();
            double l_nStrikePrice = 0;
            double l_nDispStrikePrice = 0;

            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int l_nExpiryDate = f_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            l_strOptionType = l_strOptionType.Trim();

            // Applies the same filters as the portfolio overload of GetMCXSEScripInfo, with an
            // expiry of 0 and an empty option type acting as wildcards. ORDER BY nStrkPrc makes
            // strikes arrive smallest first.
            m_strQueryString = "select * from " + l_strTableName + " where sDispSymbl like '" + l_strSymbol + "%' and ( nOrgExpDat = " + l_nExpiryDate + " or 0 = " + l_nExpiryDate + ")  and (sOptType like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and sInstName like '" + l_strInstrument + "' order by nStrkPrc";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    // The stored strike is an integer column, read with GetInt32 and widened to
                    // double for the scaling below.
                    l_nStrikePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc")));
                    // Scales by 0.0001 and rounds to 2 decimals. Example: 125000 becomes 12.5, and
                    // 123456 becomes 12.3456, kept as 12.35.
                    l_nDispStrikePrice = Math.Round((l_nStrikePrice * 0.0001),2);
        
                    // Two raw values that round to the same display price are kept once, and since
                    // rows arrive in ascending order the hashtable keeps the smaller raw value.
                    // Example: 123456 and 123460 both display as 12.35, and 12.35 maps to 123456.
                    if (!l_objArrayStrikePrice.Contains(l_nDispStrikePrice))
                    {
                        l_objArrayStrikePrice.Add(l_nDispStrikePrice);
                        // Hashtable.Add would throw on a repeated key. The Contains check above
                        // rules that out, because both collections gain the same key together.
                        hstStrikePrice.Add(l_nDispStrikePrice, l_nStrikePrice);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Both collections are appended even when no row matched, so the caller always finds
            // an ArrayList and then a Hashtable after whatever its list held before. If the list
            // was not empty, these two sit after its earlier entries instead of at positions 0 and
            // 1.
            f_nArrayStrikePrices.Add(l_objArrayStrikePrice);
            f_nArrayStrikePrices.Add(hstStrikePrice);
            return 0;
        }
        #endregion

        //GetMCXSXFAOIdentifierOfTheUnderlying Method
        #region  public short GetMCXSXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
        public short GetMCXSXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
        {
            // A null symbol becomes empty, and each single quote is doubled so that a quote in the
            // symbol stays inside the SQL literal instead of ending it.
            string l_strSymbol = (f_strSymbol == null) ? "" : f_strSymbol.Replace("'", "''");

            // Always searches MCXSEFAOScripMaster. sInstCode must match the whole symbol, because
            // no wildcard is added.
            m_strQueryString = "select nidundlyng as IdentifierOfTheUnderLying from MCXSEFAOScripMaster where nFTCode = " + f_nFTCode + " and sInstCode like '" + l_strSymbol + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each matching row overwrites the ref value, so the last row read wins. With
                    // no row the caller's value is left as it was, and the method still returns 0.
                    f_nIdentifierOfTheUnderLying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("IdentifierOfTheUnderLying"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();            
            }
            return 0;
        }
        #endregion

        //GetMCXSEFAOSymbol  Method
        #region  public short GetMCXSEFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string f_strSymbol)
        public short GetMCXSEFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string f_strSymbol)
        {
            // DISTINCT keeps one row per instrument code for the FT code and underlying pair. If
            // more than one code exists, the last one read is kept.
            m_strQueryString = "select Distinct(sInstCode) as Symbol from MCXSEFAOScripMaster where nFTCode = " + f_nFTCode + " and nidundlyng = " + f_nIdentifierOfTheUnderLying + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The symbol is trimmed before it is stored in the caller's ref string.
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();            
            }

            // The -1 result depends on the caller's starting value. If the caller passes an empty
            // string and no row matches, the value stays empty and -1 comes back. A non-empty
            // starting value with no match is returned unchanged with 0.
            if (f_strSymbol == "")
            {
                return -1;
            }
            return 0;
        }
        #endregion

        //GetMCXSEScripInfoForIRD Method
        #region public short GetMCXSEScripInfoForIRD(int f_nInstrumentType, String f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        public short GetMCXSEScripInfoForIRD(int f_nInstrumentType, String f_strSymbol, int f_nExpiryDate,  ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        {
            // Fills the caller's existing object from the row whose display symbol starts with the
            // given symbol and whose original expiry equals the given date, with no option-type,
            // instrument or strike filter. The last matching row decides each field, and no match
            // leaves the object untouched. The method returns 0 in every case.
            String l_strTableName = "";

            switch (f_nInstrumentType)
            {
                case 1:
                    l_strTableName = "MCXSEFAOScripMaster";
                    break;

                case 2:
                    l_strTableName = "MCXSEIRDScripMaster";
                    break;
            }

            String l_strSymbol;
            int l_nExpiryDate;

            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            l_nExpiryDate = f_nExpiryDate;

            // An expiry of 0 is not a wildcard here; it matches only rows stored with nOrgExpDat
            // 0.
            m_strQueryString = "select * from " + l_strTableName + " where sDispSymbl like '" + l_strSymbol + "%' and  nOrgExpDat = " + l_nExpiryDate + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    // The header instrument type is the argument passed in, not the row's
                    // nInstType column.
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMSEInsTyp"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPermtTrdg"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStaDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStaDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFlag"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDefIndex"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGrpIndex"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFeedFlag"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPStaDat"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPEndDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sComdGrp")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNamUndCom")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdUndlyng"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExpDat"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQutUnt")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQutQty"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermODPRa"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDaiPrcRan"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTenPerInd"));

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMar"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMargnRate"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTrQty"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTrVal"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNMonInsId"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFMonInsId"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTradUniFa"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNumtr"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeciftn")).ToString().Trim().Length);

                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenmtr"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenmtr"));
                    f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim()), 0, f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDispSymbl")).ToString().Trim().Length);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not a row was found; only the object's contents show the
            // outcome.
            return 0;
        }
        #endregion
    }
}
