/*
 * Reads IRD contract rows from the NCXIRDScripMaster table through the shared CDataLayer and
 * copies each row into CTickerPlantNCXFAOScripInfo records stamped with segment id 35. Every query
 * method writes its SQL into m_strQueryString, reads through the one reader field m_objDataReader,
 * then closes and disposes it, so calls on one instance must not overlap. The FT-code lookup keeps
 * found records in a hashtable under CreateKey's pipe-joined key. The other methods fill CLINKLIST
 * or ArrayList objects the caller supplies, dropping repeated expiry dates or symbols. The two
 * grouping methods gather rows per symbol into SortedLists ordered by expiry and add each list as
 * one node.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_NCX
{

    public class CNCXIRDScripInfo
    {
        /// <summary>
        /// Holds the SQL text of the latest query; each method overwrites it before executing, so
        /// its value after a call belongs to that call only.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Shared by all methods: each assigns its new reader here, reads it to the end and closes
        /// it. A second query started on the same instance before the first finishes would replace
        /// this reference.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Every query goes through this CDataLayer.DataLayer instance, whose ExecuteQuery result
        /// is cast to OleDbDataReader; a null result is treated as no rows by every method here.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Cache for the FT-code lookup only: the key is the seven-part string from CreateKey, the
        /// value the record filled from the database. Nothing in this class removes entries, so a
        /// cached record keeps being returned even after the table changes.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();


        /// <summary>
        /// Returns the largest nLstUTime in the table. When the table is empty the single result
        /// row holds NULL, the IsDBNull check skips it and the result stays 0, as it also does when
        /// no reader comes back.
        /// </summary>
        public Int32 GetMaxLastUpdateTime()
        {
            Int32 nMaxTime = 0;

            m_strQueryString = "select max(nLstUTime) as maxtime from NCXIRDScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // An aggregate query returns one row, so this loop runs once.
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws on DBNull, so this check is what lets the empty-table case
                    // return 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Closing and disposing here frees the shared reader field for the next query.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMaxTime;
        }

        /// <summary>
        /// Same as GetMaxLastUpdateTime with MIN; 0 comes back for an empty table or no reader,
        /// which a caller cannot tell apart from a real minimum of 0.
        /// </summary>
        public Int32 GetMinLastUpdateTime()
        {
            Int32 nMinTime = 0;

            m_strQueryString = "select min(nLstUTime) as mintime from NCXIRDScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMinTime;
        }

        /// <summary>
        /// Joins seven parts with '|' into the cache key, dropping trailing null bytes from the two
        /// byte arrays. Example: segment 35, instrument type 2, FT code 101, instrument bytes
        /// "FUTIRD" padded with nulls, expiry 5000, strike 0 and option type "XX" give
        /// "35|2|101|FUTIRD|5000|0|XX". Always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType,
                                    Int32 f_nFTCode, Byte[] f_btInstrument
                                   , Int32 f_nExpiryDate, Int32 f_nStrikePrice
                                    , byte[] f_btOptionType, ref string f_strKey)
        {
            f_strKey = f_nSegmentId.ToString() + '|'
                        + f_nInstrumentType.ToString() + '|'
                        + f_nFTCode.ToString() + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|'
                        + f_nExpiryDate.ToString() + '|'
                        + f_nStrikePrice.ToString() + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        /// <summary>
        /// Finds one contract by FT code, instrument name, expiry, strike and option type. A cache
        /// hit replaces the caller's reference with the stored record; otherwise the database row
        /// is written into the object the caller passed, which must not be null, and that object is
        /// cached under the key. Returns 0 when either source produced a record and -1 when neither
        /// did, leaving the caller's object as it was.
        /// </summary>
        public Int16 GetNCXIRDScrip(Int32 f_nFTCode, Byte[] f_btInstrument
             , Int32 f_nExpiryDate, Int32 f_nStrikePrice
            , Byte[] f_btOptionType, ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXIRDScripInfo)
        {
            Int16 nError = 0;
            string strKey = "";
            // These strings go into SQL literals, so trailing nulls are stripped and single quotes
            // handled by the common helper before use.
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
            // Trimming turns an option type of only spaces into an empty string, which the "'' =
            // ''" clause then treats as a match on any option type.
            strOptionType = strOptionType.Trim();

            // The key always uses segment NSE_IRD and instrument type FNOForwards, whatever rows
            // the query later returns.
            if (-1 == CreateKey((int)enTickerPlantSegmentId.NSE_IRD
                                            , (int)enNSEIdInstrumentType.FNOForwards
                                            , f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice
                                            , f_btOptionType, ref strKey))
            {
                // Logs to the NCX error log, flag 16, and stops before touching the cache or the
                // database.
                CErrorLog.WriteLog("NCXScripInfo.cs", " AddOrUpdateNCXIRDScripDetail()", " CreateKey() Failed."
                                                    , enErrorHandler.enEH_ER_ERROR);

                return -1;
            }

            // A hit counts as found and skips the query entirely, so no reader is opened on this
            // path.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nError = 1;
                f_objTickerPlantNCXIRDScripInfo = (CTickerPlantNCXFAOScripInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                // Matches FT code, strike and expiry exactly, the option type by LIKE or any value
                // when it is blank, and the instrument name by LIKE with no wildcard added, so
                // only '%' or '_' inside the name itself widen the match.
                m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,nFrzQty, nBasePrc, nLstUTime from NCXIRDScripMaster where nFTCode = " + f_nFTCode + "and nStkPrice = " + f_nStrikePrice + " and  nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + strOptionType + "' or '' = '" + strOptionType + "') and sInstName like '" + strInstrument + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            
                if (m_objDataReader != null)
                {
                    // When several rows match, each overwrites the same object, so the last row
                    // read wins.
                    while (m_objDataReader.Read())
                    {
                        // The segment id comes from the enum because the query selects no segment
                        // column.
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)enTickerPlantSegmentId.NSE_IRD;
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                        // ASCII.GetBytes yields one byte per character, so the trimmed string's
                        // length equals the byte count copied to the start of the fixed array.
                        // Bytes past that count keep their earlier contents, and a value longer
                        // than the array makes BlockCopy throw.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        // Column types must fit the getters: nPrcMulti is read as a double and the
                        // other numeric columns as Int32, and GetInt32 or GetDouble throws if a
                        // column holds another type or NULL.
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                        f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                        // Marks the lookup as found so the method ends with 0.
                        nError = 1;
                        // Checked again inside the loop because the same key would otherwise be
                        // added once per matching row, and Hashtable.Add throws on a duplicate
                        // key.
                        if (!m_objScripInfoHashtable.Contains(strKey))
                        {
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantNCXIRDScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // nError is 1 only after a cache hit or at least one row read; both map to 0 for the
            // caller.
            if (nError == 1)
            {
                return 0;
            }

            return (Int16)(-1);

        }

        /// <summary>
        /// Shorter key of segment, instrument type and FT code: segment 35, type 2 and FT code 101
        /// give "35|2|101". Always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType,
                                    Int32 f_nFTCode
                                    , ref string f_strNCXIRDScripKey)
        {
            f_strNCXIRDScripKey = f_nSegmentId.ToString() + '|'
                                        + f_nInstrumentType.ToString() + '|'
                                        + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Fills a new CLINKLIST and hands it out only when the fill reports success, so on -1 the
        /// caller's reference is unchanged; on success the caller's list is replaced, not extended.
        /// </summary>
        public Int16 GetNCXIRDScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objNCXIRDScripMasterLinkList)
        {
            CLINKLIST objTempLinkList = new CLINKLIST();

            if (-1 == GetNCXIRDAllInfoLinkList(f_objTickerPlantPortFolioInfo, objTempLinkList))
            {
                return -1;
            }
            
            // The caller's reference now points at the freshly filled list.
            f_objNCXIRDScripMasterLinkList = objTempLinkList;
            return 0;
        }

        /// <summary>
        /// Appends one new record per matching row to the list passed in, without clearing it
        /// first. Symbol is a prefix match, expiry 0 means any expiry, a blank option type means
        /// any option type, and the instrument name is matched by LIKE.
        /// </summary>
        public Int16 GetNCXIRDAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Int32 nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            strOptionType = strOptionType.Trim();

            // Example: symbol "ABC", expiry 0, blank option type and instrument "FUTIRD" select
            // every FUTIRD row whose symbol starts with ABC, across all expiries and option types.
            m_strQueryString = "select * from NCXIRDScripMaster where sSymbol like '" + strSymbol + "%' and ( nExpDate = " + nExpiryDate + " or 0 = " + nExpiryDate + ")  and (sOptType like '" + strOptionType + "' or '' = '" + strOptionType + "') and sInstName like '" + strInstrument + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A fresh object per row keeps list nodes from sharing the same buffers.
                    CTickerPlantNCXFAOScripInfo objTickerPlantNCXIRDScripInfo = new CTickerPlantNCXFAOScripInfo();
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)enTickerPlantSegmentId.NSE_IRD;
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                    // Nodes go in reader order; the query has no ORDER BY.
                    f_objFilteredLinkList.AddNode(objTickerPlantNCXIRDScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even when no rows matched or no reader came back; callers learn the
            // outcome only from the list's contents.
            return (Int16)0;
        }

        /// <summary>
        /// This methode is to get the all the symbols from the master for the Quick watch window.
        /// </summary>
        /// <param name="f_strSymbolArrayList"></param>
        /// <returns></returns>
        public Int16 GetNCXIRDSymbolforQuickWatch(ref ArrayList f_strSymbolArrayList)
        {
            // Lists the distinct symbols of rows whose instrument name starts with FUTIRD,
            // appended to the caller's list.
            string strIrtInstType = "FUTIRD";
            // The trailing '%' makes this a prefix match on the instrument name.
            m_strQueryString = "select  distinct sSymbol  from NCXIRDScripMaster where sInstName like '" + strIrtInstType + "%'";

            string strSymbol = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    // Trimming after DISTINCT can make two padded database values equal, so the
                    // Contains check below keeps the list free of repeats; it also skips symbols
                    // the caller already had. GetString throws if sSymbol is NULL.
                    strSymbol = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSymbol")).Trim();
                    if (!f_strSymbolArrayList.Contains(strSymbol))
                    {
                        f_strSymbolArrayList.Add(strSymbol);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (Int16)0;
        }


        /// <summary>
        /// This methode is to get the all the symbols from the master for the Quick watch window.
        /// </summary>
        /// <param name="f_strSymbolArrayList"></param>
        /// <returns></returns>
        public Int16 GetNCXFUTIRTSymbolforQuickWatch(ref ArrayList f_strSymbolArrayList)
        {
            // Same as the FUTIRD variant but for instrument names starting with FUTIRT; calling
            // both with one list merges the two symbol sets without repeats.
            string strIrtInstType = "FUTIRT";

            m_strQueryString = "select  distinct sSymbol  from NCXIRDScripMaster where sInstName like '" + strIrtInstType + "%'";

            string strSymbol = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    strSymbol = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSymbol")).Trim();
                    if (!f_strSymbolArrayList.Contains(strSymbol))
                    {
                        f_strSymbolArrayList.Add(strSymbol);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (Int16)0;
        }

        /// <summary>
        /// Collects the expiry dates of one FT code and instrument name. Dates are added as boxed
        /// Int32 values and ArrayList.Contains compares them by value, so each date appears once
        /// even when several strikes or option types share it.
        /// </summary>
        public Int16 GetExpiryDates(Int32 f_nFTCode, string f_strInstrument, ref ArrayList f_strArraylistExpiryDates)
        {
            string strInstrument = "";

            // Strips trailing nulls and handles quotes so the name fits inside the SQL literal.
            strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            // FT code must match exactly; the instrument name is compared by LIKE with no wildcard
            // added.
            m_strQueryString = "select  nExpDate  from NCXIRDScripMaster where nFTCode = " + f_nFTCode + " and sInstName like '" + strInstrument + "'";
            Int32 nExpdate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpdate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strArraylistExpiryDates.Contains(nExpdate))
                    {
                        // Order follows the reader, not the date value; a caller needing sorted
                        // dates must sort the list.
                        f_strArraylistExpiryDates.Add(nExpdate);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (Int16)0;
        }

        /// <summary>
        /// Collects, once each, the expiry dates of every row whose symbol matches, across all
        /// instrument types.
        /// </summary>
        public Int16 GetExpiryDates(string f_strSymbol, Boolean f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            string strSymbol = "";

            strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            // No wildcard is appended, so this matches the whole symbol unless the caller's text
            // holds '%' or '_'.
            m_strQueryString = "select  nExpDate  from NCXIRDScripMaster where sSymbol like '" + strSymbol + "'";
            Int32 nExpdate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpdate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strArraylistExpiryDates.Contains(nExpdate))
                    {
                        f_strArraylistExpiryDates.Add(nExpdate);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (Int16)0;
        }

        /// <summary>
        /// Like GetExpiryDates by symbol, but only rows whose instrument name starts with FUTIRT
        /// contribute dates.
        /// </summary>
        public Int16 GetIRTExpiryDates(string f_strSymbol, Boolean f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            string strSymbol = "";

            strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            m_strQueryString = "select  nExpDate  from NCXIRDScripMaster where sSymbol like '" + strSymbol + "' and sInstName like 'FUTIRT%'";
            Int32 nExpdate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpdate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strArraylistExpiryDates.Contains(nExpdate))
                    {
                        f_strArraylistExpiryDates.Add(nExpdate);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (Int16)0;
        }

        /// <summary>
        /// Fills the caller's object from rows whose symbol starts with the given text and whose
        /// expiry and instrument name match. Returns 0 whether or not a row matched, and no row
        /// leaves the object untouched; the hashtable cache is neither read nor filled.
        /// </summary>
        public Int16 GetNCXIRDScrip(string f_strSymbol, string f_strInstrument, Int32 f_nExpiryDate, ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXIRDScripInfo)
        {
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // Strike and option type are not filtered and the symbol is a prefix, so one symbol
            // and expiry can match several rows, and only the last one read is kept.
            m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,nFrzQty, nBasePrc, nLstUTime from NCXIRDScripMaster where sSymbol like '" + strSymbol + "%' and  nExpDate = " + f_nExpiryDate + "  and sInstName like '" + strInstrument + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)enTickerPlantSegmentId.NSE_IRD;
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    f_objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (Int16)0;
        }

        /// <summary>
        /// This Methode is to get the Expires dates for slected stikeprice.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strStrikePrice"></param>
        /// <param name="f_nExpiryDateArrayList"></param>
        /// <returns></returns>
        public Int16 GetNCXIRDExpiryDateforStrikePrice(string f_strSymbol, string f_strInstrument
                                                   , string f_strOptionType, string f_strStrikePrice
                                                   , ref ArrayList f_nExpiryDateArrayList)
        {

            // Returns the distinct expiry dates for one strike of a symbol prefix, instrument name
            // and option type, with a blank option type matching any.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            strOptionType = strOptionType.Trim();

            Decimal dStrikePrice = 0;
            // The strike text is parsed with invariant culture and NumberStyles.Float, which
            // allows surrounding spaces, a sign, a decimal point and an exponent but no thousands
            // separator. Text that fails, such as "1,500", ends the method with 0 and the list
            // unchanged.
            if (!Decimal.TryParse(f_strStrikePrice, NumberStyles.Float, CultureInfo.InvariantCulture, out dStrikePrice))
            {
                return (Int16)0;
            }

            // Formatting back with invariant culture keeps a '.' separator in the SQL whatever the
            // machine's culture; "1.5e2" parses to 150 and becomes "nStkPrice = 150".
            m_strQueryString = "select  nExpDate  from NCXIRDScripMaster where sSymbol like '" + strSymbol
                                + "%' and (sOptType like '" + strOptionType + "' or '' = '" + strOptionType + "')"
                                + " and sInstName like '" + strInstrument + "' and nStkPrice = " + dStrikePrice.ToString(CultureInfo.InvariantCulture) + "";
            Int32 nExpdate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpdate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_nExpiryDateArrayList.Contains(nExpdate))
                    {
                        f_nExpiryDateArrayList.Add(nExpdate);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (Int16)0;
        }

        /// <summary>
        /// Returns 0 when the file size is an exact multiple of the marshalled size of
        /// tagInfoFeedNCXFAOScripInfo, so the file divides into whole records, and -1 otherwise. If
        /// that size were 200 bytes, 4000 would pass and 4100 fail; a size of 0 passes.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            Int32 nScripMasterSize = 0;

            // Marshal.SizeOf gives the unmanaged size of the struct including any layout padding,
            // which is the unit the file size is checked against.
            nScripMasterSize = Marshal.SizeOf(new tagInfoFeedNCXFAOScripInfo());

            // The struct size is never zero, so the modulo cannot divide by zero.
            if ((f_nFileSize % nScripMasterSize) == 0)
            {
                return 0;
            }
            return (Int16)(-1);
        }

        /// <summary>
        /// Loads every row of the table into the list given, with no filter.
        /// </summary>
        public Int16 GetNCXIRDScripInfo(CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            m_strQueryString = "select * from NCXIRDScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // Each row becomes a new record appended in reader order; the list is not cleared
                // first.
                while (m_objDataReader.Read())
                {
                    CTickerPlantNCXFAOScripInfo objTickerPlantNCXIRDScripInfo = new CTickerPlantNCXFAOScripInfo();

                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)enTickerPlantSegmentId.NSE_IRD;
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                    f_objLinkListNCXIRDScripMaster.AddNode(objTickerPlantNCXIRDScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fills quote details for one contract matched as in the FT-code lookup. The last matching
        /// row wins, and 0 is returned even when nothing matched, leaving the object as it was.
        /// </summary>
        public Int16 GetNCXIRDGetQuoteScripDataInfo(Int32 f_nFTCode, string f_strInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, string f_strOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            strOptionType = strOptionType.Trim();
            // Same filter as the FT-code lookup in GetNCXIRDScrip, but nothing here is cached.
            m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,nFrzQty, nBasePrc, nLstUTime from NCXIRDScripMaster where nFTCode = " + f_nFTCode + "and nStkPrice = " + f_nStrikePrice + " and  nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + strOptionType + "' or '' = '" + strOptionType + "') and sInstName like '" + strInstrument + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    // The market lot is taken from the quotation size column.
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    // One column, sRateUnit, feeds the price quote, trading and delivery unit
                    // buffers, so all three carry the same text.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// From the DB based on the contract type add to linklist
        /// </summary>
        /// <param name="f_objLinkListNCXIRDScripMaster"></param>
        /// <returns></returns>
        public Int16 GetContractTypeRecords(string f_strInstrumentname, ref CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            // Groups every row with exactly this instrument name by symbol. Each symbol gets a
            // SortedList keyed by expiry, so its records run in ascending expiry, and a later row
            // with a symbol and expiry already seen is dropped. The caller's list is then emptied
            // and receives one node per symbol, each node being that symbol's SortedList rather
            // than a single record.
            SortedList<Int32, CTickerPlantNCXFAOScripInfo> objTempsortedListForOption = new SortedList<int, CTickerPlantNCXFAOScripInfo>();

            // Maps each symbol's text to its SortedList of records keyed by expiry date.
            Hashtable objtempSortedListCE = new Hashtable();
            CTickerPlantNCXFAOScripInfo objTickerPlantNCXIRDScripInfo;
            string strSymbol = "";
            string strInstrumentname = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentname);

            // Uses '=' rather than LIKE, so wildcard characters in the name are not treated as
            // patterns.
            m_strQueryString = "select * from NCXIRDScripMaster WHERE sInstName = '" + strInstrumentname + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantNCXIRDScripInfo = new CTickerPlantNCXFAOScripInfo();
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)enTickerPlantSegmentId.NSE_IRD;
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                    if (objTickerPlantNCXIRDScripInfo != null)
                    {
                        // The symbol from the record's byte buffer is the grouping key; Hashtable
                        // compares strings case-sensitively, so symbols differing in case or
                        // spacing form separate groups.
                        strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                        if (objtempSortedListCE.Contains(strSymbol))
                        {
                            objTempsortedListForOption = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                            objTempsortedListForOption = (SortedList<int, CTickerPlantNCXFAOScripInfo>)objtempSortedListCE[strSymbol];
                            // Keeps the first record for a given expiry, since SortedList.Add
                            // throws on a duplicate key.
                            if (!objTempsortedListForOption.ContainsKey(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate))
                            {
                                objTempsortedListForOption.Add(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNCXIRDScripInfo);
                            }
                            objtempSortedListCE[strSymbol] = objTempsortedListForOption;
                        }
                        else
                        {
                            // The first row for this symbol starts its list.
                            objTempsortedListForOption = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                            objTempsortedListForOption.Add(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNCXIRDScripInfo);
                            objtempSortedListCE[strSymbol] = objTempsortedListForOption;
                        }

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The list is cleared after the read, even when no reader came back, so the caller
            // then gets an empty list rather than its old contents.
            f_objLinkListNCXIRDScripMaster.DeleteAllNodes();
            // Hashtable enumeration order is unspecified, so the symbol groups land in no set
            // order; only the expiries inside each group are sorted.
            IDictionaryEnumerator IEnumForCE = objtempSortedListCE.GetEnumerator();

            while (IEnumForCE.MoveNext())
            {
                f_objLinkListNCXIRDScripMaster.AddNode(IEnumForCE.Value);
            }
            return 0;
        }

        /// <summary>
        /// From the DB based on the contract type and symbol record add to the linklist
        /// </summary>
        /// <param name="f_objLinkListNCXIRDScripMaster"></param>
        /// <returns></returns>
        public Int16 GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strInstrument, Boolean f_bExactmatch, ref CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            // Groups by symbol the rows whose symbol starts with the given text and whose option
            // type is 'XX', keeping only rows of the FNOForwards instrument type. Unlike
            // GetContractTypeRecords, the caller's list is not cleared first, so groups are
            // appended to what it holds.
            try
            {
                string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
                SortedList<Int32, CTickerPlantNCXFAOScripInfo> objTempsortedListForOption = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                Hashtable objtempSortedListCE = new Hashtable();
                string strFTSymbol = "";

                // sopttype='XX' is an exact match, unlike the LIKE filters on option type
                // elsewhere.
                m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,nFrzQty, nBasePrc, nLstUTime from NCXIRDScripMaster  where  sSymbol like '" + strSymbol + "%' and sopttype='XX' ";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                CTickerPlantNCXFAOScripInfo objTickerPlantNCXIRDScripInfo;
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A new record per row, since each one may be stored in a group.
                        objTickerPlantNCXIRDScripInfo = new CTickerPlantNCXFAOScripInfo();
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)enTickerPlantSegmentId.NSE_IRD;
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                        objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                        if (objTickerPlantNCXIRDScripInfo != null)
                        {
                            // Here the group key drops trailing nulls without quote handling,
                            // unlike the key in GetContractTypeRecords.
                            strFTSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                            Int32 nInstType = objTickerPlantNCXIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            //for IRD
                            if (nInstType == (Int32)enNSEIdInstrumentType.FNOForwards)
                            {
                                if (objtempSortedListCE.Contains(strFTSymbol))
                                {
                                    objTempsortedListForOption = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                    objTempsortedListForOption = (SortedList<int, CTickerPlantNCXFAOScripInfo>)objtempSortedListCE[strFTSymbol];
                                    // There is no ContainsKey check here: a second row with a
                                    // symbol and expiry already seen makes SortedList.Add throw,
                                    // which the catch turns into -1 with the caller's list
                                    // untouched.
                                    objTempsortedListForOption.Add(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNCXIRDScripInfo);
                                    objtempSortedListCE[strFTSymbol] = objTempsortedListForOption;
                                }
                                else
                                {
                                    // The first row for this symbol starts its list keyed by
                                    // expiry.
                                    objTempsortedListForOption = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                    objTempsortedListForOption.Add(objTickerPlantNCXIRDScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objTickerPlantNCXIRDScripInfo);
                                    objtempSortedListCE[strFTSymbol] = objTempsortedListForOption;
                                }
                            }

                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Nodes are added only after the whole read succeeded, so an exception during
                // reading adds nothing; group order follows the Hashtable and is unspecified.
                IDictionaryEnumerator IEnumForCE = objtempSortedListCE.GetEnumerator();
                while (IEnumForCE.MoveNext())
                {
                    f_objLinkListNCXIRDScripMaster.AddNode(IEnumForCE.Value);
                }

            }
            catch (Exception e)
            {
                // Logs the exception message to the NCX error log, flag 16.
                CErrorLog.WriteLog("NCXScripInfo.cs", " GetContractTypeRecordsWithSymbol()", e.Message, enErrorHandler.enEH_ER_ERROR);
                // The reader may still be open when the exception struck mid-read, so it is closed
                // here to free the shared field for later queries.
                if (m_objDataReader != null && !m_objDataReader.IsClosed)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // -1 reports any failure in the query, the read or the grouping.
                return (Int16)(-1);
            }
            return 0;
        }

    }
}
