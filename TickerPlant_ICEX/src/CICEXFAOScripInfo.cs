/*
 * Reads scrip rows from the ICEXScripMaster table through the shared data layer and copies each
 * row's columns into CTickerPlantICEXScripInfo objects, CLINKLIST lists of them, a quote record or
 * a plain string. Single-scrip lookups build a '|'-joined key with CreateKey and keep the filled
 * object in a per-instance Hashtable, so a repeat request for the same key skips the database.
 * List builders either append one new object per row, or group rows per symbol into expiry-sorted
 * lists before handing those lists to a CLINKLIST. Every method writes its SQL into one shared
 * string field and its reader into one shared reader field, then closes that reader once the rows
 * are read, so calls on one instance must not overlap. The two keyed lookups report a miss with
 * -1, while the other readers return 0 even for an empty result, so their callers have to inspect
 * what was filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace TickerPlant_ICEX
{
    /// <summary>
    /// Each instance owns one cache plus one pair of query and reader fields. Only CreateKey and
    /// HandleSingleQuote are static, so two instances keep separate caches and may each go to the
    /// database for the same key. Columns are always located by name through GetOrdinal. A renamed
    /// or missing column in ICEXScripMaster therefore makes GetOrdinal throw
    /// IndexOutOfRangeException at the first row that reads it. In GetContractTypeRecordsWithSymbol
    /// a per-row catch absorbs that exception, but in every other method it ends the call.
    /// </summary>
    public class CICEXFAOScripInfo
    {
        /// <summary>
        /// Holds the SQL text of the latest call only. Every method overwrites it just before
        /// ExecuteQuery, so its value between calls tells nothing about the current one. Reading it
        /// after a call shows the exact text that was sent, with the quoted and escaped values in
        /// place.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Taken from TickerPlant_Common.CDataLayer.DataLayer when the instance is constructed.
        /// Every query goes through its ExecuteQuery, and the result is cast to OleDbDataReader. A
        /// null result is treated as "no rows" by each method below. A non-null object of another
        /// type would make the cast throw InvalidCastException before any row is read.
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        /// <summary>
        /// Shared by all methods. Each one stores its new reader here, loops over it, then closes
        /// and disposes it. If two calls on the same instance ran at once, the second would
        /// overwrite this field, and both would read, close and dispose one reader. Calls on one
        /// instance must therefore run one after another. After a method returns, this field still
        /// refers to the closed reader.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader = null;

        #region Private Data Members
        /// <summary>
        /// Cache for the two keyed lookups. Keys are CreateKey strings and values are
        /// CTickerPlantICEXScripInfo references. The methods here only add entries and never remove
        /// or replace them. A master row changed in the database after caching is therefore not
        /// re-read for that key while this instance lives. The value stored is the caller's own
        /// object, not a copy, so any later write made through that reference also changes what
        /// later cache hits return.
        /// </summary>
        private Hashtable m_objICEXFAOScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal. For
        /// example, O'X becomes O''X, which the database reads back as O'X. A null input is
        /// returned as null. When concatenated into the query text, null becomes an empty string,
        /// so the filter turns into sSymbol = ''.
        /// </summary>
        private static string HandleSingleQuote(string f_strValue)
        {
            return f_strValue == null ? f_strValue : f_strValue.Replace("'", "''");
        }
        #endregion

        #region "Public Static Function"

        /// <summary>
        /// Builds the cache key by joining eight parts with '|' in a fixed order: segment,
        /// instrument type, FT code, unique id, symbol, expiry, strike and option type. Each byte
        /// array is first turned into text by CCommonFunctions.RemoveTrailingNullChar and is not
        /// trimmed here. The resulting string is written through the ref parameter. The method
        /// returns 0 on every call, so the key is its only real output.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strICEXFAOKey)
        {
            // Worked example: with segment 3, instrument type 1, FT code 25, expiry 1000 and
            // strike 0, the key reads "3|1|25|" + id + "|" + symbol + "|1000|0|" + option. The
            // integers are formatted as plain decimal text. Each string + char step yields a new
            // string, so the parts are joined left to right exactly in the order written.
            f_strICEXFAOKey = Convert.ToString(f_nSegmentId) + '|' + Convert.ToString(f_nInstrumentType) + '|' + Convert.ToString(f_nFTCode) + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate + '|' + f_nStrikePrice + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            // The return value is fixed at 0, so callers comparing it with -1 never take their
            // error branch because of this method.
            return 0;
        }
        #endregion

        #region Public Member Functions

        /// <summary>
        /// Appends the distinct symbols of instrument type 1 rows to the caller's ArrayList. The
        /// list is not cleared first, so calling twice adds every symbol twice. The query has no
        /// ORDER BY, so the order is whatever the database returns. The list must already exist,
        /// because Add on a null reference throws NullReferenceException. The method returns 0 on
        /// every path, including when the data layer gives back no reader.
        /// </summary>
        public short GetICEXFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            string szSymbolName = "";


            // DISTINCT applies to the whole selected row, and here that row is the single symbol
            // column. The parentheses around sSymbol only group the column expression. The alias
            // Symbol is the name the loop below passes to GetOrdinal, so renaming the alias means
            // changing that call too.
            m_strQueryString = "select distinct(sSymbol) as Symbol from ICEXScripMaster where ninsttype = 1";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // With a null reader, nothing is added and 0 is still returned. A caller therefore
            // cannot tell a failed query apart from a table with no futures rows.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetValue returns DBNull for a null column, and DBNull's ToString gives an
                    // empty string, so a null symbol adds "" to the list. Trim strips leading and
                    // trailing white space, for example padding that a fixed-width column may
                    // carry.
                    szSymbolName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();

                    f_strArrayListSymbol.Add(szSymbolName);

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }



        /// <summary>
        /// Returns the futures scrip for the given identifiers. It first checks the per-instance
        /// cache and, on a miss, fills the caller's object from the database and caches that same
        /// object. It returns 0 when a cached entry or at least one row was found, and -1 for a
        /// zero FT code or no match. On the miss path, the caller must pass a constructed object
        /// whose header, detail and byte arrays exist, because every field is written in place.
        /// </summary>
        public short GetICEXFAOScripInfo(int f_nFTCode, byte[] f_btUniqueIdentifier,
                                         byte[] f_btSymbol, int f_nExpiryDate,
                                         int f_nStrikePrice, byte[] f_btOptionType,
                                         ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            short nFlag = 0;
            string szICEXFAOKey = "";

            // The symbol used in the query is null-stripped and trimmed. The key built below is
            // made from the raw byte array instead, so the query value and the key value can
            // differ in white space.
            string l_szSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol).Trim();
            string l_szUniqueIdentifier = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier).Trim();

            // A zero FT code is rejected before any key is built or the database is touched. The
            // rejection is logged under the broadcast adapter process name. Negative codes are not
            // rejected here and go on to the query.
            if (f_nFTCode == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", " GetICEXFAOScripInfo()", "FTCode Zero Found ", (short)ENUM_TICKERPLANT_PROCESSNAME.ENUM_ICEX_IBROADCAST_ADAPTER);
                return -1;
            }
            // The segment and instrument type come from fixed enum values, not from the caller.
            // Every entry this method caches therefore shares the same first two key fields, and
            // only the last six parts tell entries apart.
            if (-1 == CreateKey((int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR,
                                (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF,
                                f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                                ref szICEXFAOKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", " GetICEXFAOScripInfo()", "CICEXTouchlineDetail.CreateKey() Failed.", (short)ENUM_TICKERPLANT_PROCESSNAME.ENUM_ICEX_IBROADCAST_ADAPTER);
                return -1;
            }

            // On a cache hit, the ref parameter is repointed at the cached object and the object
            // the caller passed in is left untouched. From then on the caller holds the shared
            // cached instance, so any write through it changes what every later hit for this key
            // returns.
            if (m_objICEXFAOScripInfoHashtable.Contains(szICEXFAOKey))
            {
                nFlag = 1;
                f_objTickerPlantICEXScripInfo = (CTickerPlantICEXScripInfo)(m_objICEXFAOScripInfoHashtable[szICEXFAOKey]);
            }
            else
            {
                // The query filters on FT code, instrument type 1, the trimmed and escaped symbol,
                // and expiry. Strike, option type and unique id are part of the key but not of the
                // filter. For example, two calls that differ only in strike, 0 and 500, both miss,
                // are filled from the same rows, and are cached under two separate keys.
                m_strQueryString = "select * from ICEXScripMaster " +
                                    " where nFTCode = " + f_nFTCode + " and ninsttype=1 and ssymbol = '" + HandleSingleQuote(l_szSymbol) + "'" +
                                    " and nexprydt=" + f_nExpiryDate;

                // A null reader leaves nFlag at 0, so the method returns -1 and nothing is cached
                // for this key. A later call with the same key will query again.
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    // The finally block closes and disposes the reader even when a typed getter or
                    // BlockCopy throws. The exception still reaches the caller. If the throw
                    // happens on a second row, the object already cached is the caller's object,
                    // so it is left partly overwritten with that row's values.
                    try
                    {
                    // When several rows match, each one overwrites the same fields of the same
                    // object. Only the last row's values remain, while nFlag and the cache entry
                    // are set on the first row.
                    while (m_objDataReader.Read())
                    {
                        // The header takes the fixed segment and instrument values rather than
                        // anything read from the row. This matches the first two parts of the
                        // cache key.
                        f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                        f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF;
                        // GetInt32 does not convert between types. The column must hold a 32-bit
                        // integer, and a null value or a value of another type throws
                        // InvalidCastException, which ends the call.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // The int is narrowed to short in the default unchecked context, which
                        // keeps only the low 16 bits. A stored 70000 becomes 4464 (70000 − 65536),
                        // while values from -32768 to 32767 pass through unchanged. The same
                        // narrowing applies to every (short) cast below.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                        // Encoding.ASCII yields exactly one byte per character, so the trimmed
                        // string's Length equals the number of bytes copied. Characters outside
                        // ASCII become '?'. The destination array must be at least that long,
                        // otherwise BlockCopy throws ArgumentException. Only the first Length
                        // bytes are written, and the bytes after them keep whatever they held
                        // before. A null column gives "" and copies nothing. The value is read
                        // twice, once for the bytes and once for the length.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        // The query already fixes the expiry, so every matching row writes back
                        // the same expiry that was requested.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        // GetDouble likewise does no conversion. The column must hold a double,
                        // and a decimal or single-precision column throws InvalidCastException.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                        // The contract, tender and delivery dates are copied as the raw integers
                        // stored in the table. No date parsing or conversion happens in this file.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                        // The margin fields alternate between short codes (method, enabled, type)
                        // and double amounts or percentages. Each getter must match the column's
                        // stored type exactly, or the call throws.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));

                        // nFlag turns to 1 as soon as one row has been copied, and the method's
                        // return value follows it.
                        nFlag = 1;
                        // Hashtable.Add throws ArgumentException when the key already exists. With
                        // several rows, this guard makes only the first row add the entry. Because
                        // the entry and the caller's object are the same reference, the cached
                        // value still ends up holding the last row's values.
                        if (!m_objICEXFAOScripInfoHashtable.Contains(szICEXFAOKey))
                        {
                            m_objICEXFAOScripInfoHashtable.Add(szICEXFAOKey, f_objTickerPlantICEXScripInfo);
                        }
                    }

                    }
                    finally
                    {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    }
                }


            }

            // 0 means the object holds a scrip, from the cache or from at least one row. -1 covers
            // both a null reader and an empty result, and unlike the zero-FT-code case, neither is
            // logged.
            if (nFlag == 1)
            {
                return 0;
            }

            return -1;




        }


        /// <summary>
        /// Follows the same steps as the keyed GetICEXFAOScripInfo and uses the same cache and key
        /// format, with fixed segment and instrument values. A scrip cached by either method is
        /// therefore a hit for the other. The same preconditions and return codes apply: a
        /// constructed object is needed on a miss, 0 means found, and -1 means a zero FT code or no
        /// match.
        /// </summary>
        public short GetICEXFAOScripInfoCustomIndexChartInfo(int f_nSegmentId, int f_nFTCode, byte[] f_btUniqueIdentifier,
                                        byte[] f_btSymbol, int f_nExpiryDate,
                                        int f_nStrikePrice, byte[] f_btOptionType,
                                        ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            short nFlag = 0;
            string szICEXFAOKey = "";

            string l_szSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol).Trim();
            string l_szUniqueIdentifier = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier).Trim();

            // A zero FT code is logged under the GetICEXFAOScripInfo label and returns -1 before
            // the cache is consulted.
            if (f_nFTCode == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", " GetICEXFAOScripInfo()", "FTCode Zero Found ", (short)ENUM_TICKERPLANT_PROCESSNAME.ENUM_ICEX_IBROADCAST_ADAPTER);
                return -1;
            }
            // The key uses the fixed segment enum value, not the caller's f_nSegmentId, which is
            // what lets entries be shared with the other keyed lookup.
            if (-1 == CreateKey((int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR,
                                (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF,
                                f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                                ref szICEXFAOKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", " GetICEXFAOScripInfo()", "CICEXTouchlineDetail.CreateKey() Failed.", (short)ENUM_TICKERPLANT_PROCESSNAME.ENUM_ICEX_IBROADCAST_ADAPTER);
                return -1;
            }

            // On a hit, the caller's ref now points at the cached object. Edits made through it
            // affect both keyed lookups' later results.
            if (m_objICEXFAOScripInfoHashtable.Contains(szICEXFAOKey))
            {
                nFlag = 1;
                f_objTickerPlantICEXScripInfo = (CTickerPlantICEXScripInfo)(m_objICEXFAOScripInfoHashtable[szICEXFAOKey]);
            }
            else
            {
                // The filter is identical to the other keyed lookup: FT code, instrument type 1,
                // escaped symbol and expiry. Unique id, strike and option type narrow only the
                // key, not the rows.
                m_strQueryString = "select * from ICEXScripMaster " +
                                    " where nFTCode = " + f_nFTCode + " and ninsttype=1 and ssymbol = '" + HandleSingleQuote(l_szSymbol) + "'" +
                                    " and nexprydt=" + f_nExpiryDate;

                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    // The reader is closed in the finally block whether the copy loop ends
                    // normally or throws. A throw still propagates to the caller after the close.
                    try
                    {
                    // Each matching row overwrites the same object in turn, so the last row's
                    // values are the ones returned and cached.
                    while (m_objDataReader.Read())
                    {
                        // The header segment and instrument type are fixed values, the same ones
                        // used in the key, regardless of which row matched.
                        f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                        f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF;
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                        // One byte per ASCII character is copied. The destination array must hold
                        // at least the trimmed length, and bytes past it keep their earlier
                        // contents.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                        // The margin type and the other short codes are narrowed from int with the
                        // low 16 bits kept, as in the matching lines of the first keyed lookup.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));

                        // The flag is raised per row, so even one matching row turns the return
                        // value into 0.
                        nFlag = 1;
                        // Guards against Hashtable.Add throwing on the second and later rows of
                        // the same result, since every row shares one key.
                        if (!m_objICEXFAOScripInfoHashtable.Contains(szICEXFAOKey))
                        {
                            m_objICEXFAOScripInfoHashtable.Add(szICEXFAOKey, f_objTickerPlantICEXScripInfo);
                        }
                    }

                    }
                    finally
                    {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    }
                }


            }

            // 0 for a cache hit or any matching row. -1 for a null reader or no rows, and that
            // case is not logged.
            if (nFlag == 1)
            {
                return 0;
            }

            return -1;




        }


        /// <summary>
        /// Collects the futures rows that match a portfolio entry into a new list, then repoints
        /// the caller's ref at that list. The list the caller passed in is neither cleared nor
        /// modified. The caller simply receives a fresh CLINKLIST on each call, which is empty when
        /// nothing matched.
        /// </summary>
        public short GetICEXFAOScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            TickerPlant_Common.CLINKLIST objFilteredLinkList = new TickerPlant_Common.CLINKLIST();
            TickerPlant_Common.CLINKLIST objLinkListTemp = new TickerPlant_Common.CLINKLIST();



            // objLinkListTemp is passed by value as the third argument. That is the parameter
            // GetICEXAllInfoLinkList appends to, so the rows land in this local list object.
            if (-1 == GetICEXAllInfoLinkList(ref objFilteredLinkList, f_objTickerPlantPortFolioInfo, objLinkListTemp))
            {

                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXAllInfoLinkList() Failed.", (short)ENUM_TICKERPLANT_PROCESSNAME.ENUM_MCX_TELNETSERVER);
                return -1;
            }
            // The caller's reference is replaced with the filled local list, even when that list
            // is empty.
            f_objLinkListMCXFAOScripMaster = objLinkListTemp;

            return 0;
        }

        /// <summary>
        /// Spot counterpart of the portfolio overload above: it gathers instrument type 2 rows
        /// through GetICEXAllSpotInfoLinkList into a new list and hands that list back through the
        /// ref parameter. The caller's previous list object is left as it was.
        /// </summary>
        public short GetICEXSpotScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListICEXSpotScripMaster)
        {
            TickerPlant_Common.CLINKLIST objFilteredLinkList = new TickerPlant_Common.CLINKLIST();
            TickerPlant_Common.CLINKLIST objLinkListTemp = new TickerPlant_Common.CLINKLIST();



            // As in the futures overload, the rows are appended to the local objLinkListTemp
            // passed in the third position.
            if (-1 == GetICEXAllSpotInfoLinkList(ref objFilteredLinkList, f_objTickerPlantPortFolioInfo, objLinkListTemp))
            {

                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXAllInfoLinkList() Failed.", (short)ENUM_TICKERPLANT_PROCESSNAME.ENUM_MCX_TELNETSERVER);
                return -1;
            }
            // The caller receives the new list, possibly empty. Its previous list is simply no
            // longer referenced from this parameter.
            f_objLinkListICEXSpotScripMaster = objLinkListTemp;

            return 0;
        }

        /// <summary>
        /// Appends one new CTickerPlantICEXScripInfo per matching futures row to
        /// f_objFilteredLinkList, which is not cleared first, so repeated calls accumulate rows.
        /// Matching uses the portfolio's code symbol as a LIKE prefix, together with strike 0 and
        /// option type 'XX'. The method returns 0 whether or not a reader or any rows came back.
        /// </summary>
        public short GetICEXAllInfoLinkList(ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster, TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantICEXScripInfo objTickerPlantICEXScripInfo = null;

            // RemoveTrailingNullCharAndHandleSingleQoute already doubles quotes, so l_strSymbol
            // below reuses l_szCodeSymbol as it is and a symbol with a quote turns O'X into O''X
            // in the LIKE pattern.
            string l_szCodeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_szInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_szExpiryDate = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nExpiryDate);
            string l_szOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strSymbol = l_szCodeSymbol;

            TickerPlant_Common.CLINKLIST objTempLinkList = new TickerPlant_Common.CLINKLIST();

            // An expiry of 0 drops the expiry filter. For example, code symbol GO with expiry 0
            // matches every type 1 row whose symbol starts with GO, such as GOLD and GOLDM, across
            // all expiries. Expiry 1000 keeps only rows with nExpryDt = 1000.
            if (l_szExpiryDate == "" || l_szExpiryDate == "0")
            {
                // Inside a LIKE pattern, a '%' or '_' in the symbol acts as a wildcard: '_'
                // matches any one character. An empty code symbol leaves only '%', which matches
                // every non-null symbol.
                m_strQueryString = "select * from ICEXScripMaster" +
                                    " where sSymbol like '" + l_strSymbol + "%'" +
                                    " and nInstType=1 and nStrkePr = 0 and sOptType = 'XX'";
            }
            else
            {
                m_strQueryString = "select * from ICEXScripMaster" +
                                    " where sSymbol like '" + l_strSymbol + "%'" +
                                    " and nInstType=1 and nExpryDt =" + l_szExpiryDate +
                                   "    and nStrkePr = 0 and sOptType = 'XX'";
            }

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            // A null reader adds nothing, and the method still returns 0 with the list unchanged.
            if (m_objDataReader != null)
            {
                // The finally block closes the reader even if a row's getters throw. Rows already
                // appended before the throw stay in the caller's list.
                try
                {
                while (m_objDataReader.Read())
                {

                    // A fresh object is built for each row, so the nodes never share fields.
                    // Nothing here touches the keyed cache.
                    objTickerPlantICEXScripInfo = new CTickerPlantICEXScripInfo();
                    objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                    // Rows are labelled with the fixed segment and the futures instrument type,
                    // matching the nInstType=1 filter.
                    objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF;
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                    // Each new object's arrays start from whatever its constructor provides. Only
                    // the trimmed length of each value is copied in, and the array must be at
                    // least that long.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));

                    // Nodes are appended in the order the reader returns rows. No ORDER BY is
                    // given, so that order is decided by the database.
                    f_objFilteredLinkList.AddNode(objTickerPlantICEXScripInfo);
                }

                }
                finally
                {
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }

            // Returns 0 after any completed read, including when there was no reader or no row. An
            // exception from a getter escapes instead.
            return 0;
        }

        /// <summary>
        /// Spot counterpart of GetICEXAllInfoLinkList: it appends one new object per instrument
        /// type 2 row whose symbol starts with the portfolio's code symbol, with strike 0 and
        /// option type 'XX'. The target list is not cleared first, and the method returns 0 after
        /// any completed read.
        /// </summary>
        public short GetICEXAllSpotInfoLinkList(ref TickerPlant_Common.CLINKLIST f_objLinkListICEXSpotScripMaster, TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantICEXScripInfo objTickerPlantICEXScripInfo = null;

            string l_szCodeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_szInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_szExpiryDate = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nExpiryDate);
            string l_szOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strSymbol = l_szCodeSymbol;

            TickerPlant_Common.CLINKLIST objTempLinkList = new TickerPlant_Common.CLINKLIST();

            if (l_szExpiryDate == "" || l_szExpiryDate == "0")
            {
                // nInstType=2 selects spot rows. The LIKE prefix follows the same wildcard
                // behaviour as the futures version, so an empty code symbol matches all spot rows
                // that have a symbol.
                m_strQueryString = "select * from ICEXScripMaster" +
                                    " where sSymbol like '" + l_strSymbol + "%'" +
                                    " and nInstType=2 and nStrkePr = 0 and sOptType = 'XX'";
            }
            else
            {
                m_strQueryString = "select * from ICEXScripMaster" +
                                    " where sSymbol like '" + l_strSymbol + "%'" +
                                    " and nInstType=2 and nStrkePr = 0 and sOptType = 'XX'";
            }

            // A null reader leaves the list unchanged, and the method still returns 0.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                try
                {
                while (m_objDataReader.Read())
                {

                    // A new object per row keeps the nodes independent of each other and of the
                    // keyed cache.
                    objTickerPlantICEXScripInfo = new CTickerPlantICEXScripInfo();
                    objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                    // Spot rows are labelled with INSTRUMENTTYPE_EDF, while the futures readers
                    // use INSTRUMENTTYPE_IDF. This is the only header difference between the two
                    // list builders.
                    objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_EDF;
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));

                    // Appended in reader order, after any nodes the list already held.
                    f_objFilteredLinkList.AddNode(objTickerPlantICEXScripInfo);
                }

                }
                finally
                {
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's object with the row for an exact symbol and expiry with strike 0 and
        /// option type 'XX'. There is no instrument type filter, and no cache is read or written.
        /// When several rows match, the last one wins. When none match, the object is left as
        /// passed in. The method returns 0 in every completed case, so a caller must inspect the
        /// object to know whether anything was found.
        /// </summary>
        public short GetICEXQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {


            // The symbol goes through HandleSingleQuote, so O'X is sent as O''X. A null symbol
            // becomes an empty literal and matches only rows with an empty symbol.
            m_strQueryString = "select * from ICEXScripMaster " +
                           " where sSymbol = '" + HandleSingleQuote(f_strSymbol) + "'" +
                           " and nexprydt = " + f_nExpiryDate +
                           " and nStrkepr = 0 and sOptType = 'XX'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The reader is closed in the finally block. A getter exception still reaches the
                // caller, leaving the object partly filled.
                try
                {
                while (m_objDataReader.Read())
                {
                    // The header is labelled as futures even though the query does not restrict
                    // nInstType, so a matching row of another type is labelled the same way.
                    f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                    f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF;
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                    // The destination arrays are not cleared first. Each copy overwrites only as
                    // many leading bytes as the trimmed value has.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));
                }

                }
                finally
                {
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }

            return 0;
        }
        /// <summary>
        /// Groups the rows with option type 'XX' per symbol. Each symbol gets a SortedList keyed by
        /// expiry, and each such list is appended as one node of the caller's CLINKLIST. The
        /// caller's list is not cleared first. A row that throws for any reason is skipped, and
        /// reading continues. The method returns 0 in every completed case.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            // Despite its m_ prefix, this is a local variable. It holds the per-symbol sorted list
            // currently being extended.
            SortedList<int, CTickerPlantICEXScripInfo> m_objSortedListContractType = new SortedList<int, CTickerPlantICEXScripInfo>();
            Hashtable l_objHashTable = new Hashtable();
            ArrayList l_objSortedSymbolList = new ArrayList();
            CTickerPlantICEXScripInfo objTickerPlantICEXScripInfo;
            string l_szSymbol = "";

            // The exact match is restricted to futures rows with option 'XX'. The prefix branch
            // groups the OR in parentheses: a non-empty symbol returns every row with option 'XX'
            // whose symbol starts with it, of any instrument type. An empty symbol returns
            // every row with option 'XX'.
            if (f_bExactmatch)
            {
                // The exact branch also requires instrument type 1, so only futures rows of that
                // one symbol are grouped.
                m_strQueryString = "select * from ICEXScripMaster" +
                        " where sSymbol = '" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "' and sopttype ='XX' and ninsttype = 1";
            }
            else
            {
                // Worked case: for symbol GO the text becomes (sSymbol like 'GO%' or '' = 'GO'),
                // and the second test is false. For an empty symbol it becomes (sSymbol like '%'
                // or '' = ''), and the second test is true for every row.
                m_strQueryString = "select * from ICEXScripMaster" +
                        " where (sSymbol like '" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%'" +
                        " or ''  = '" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "') and sopttype ='XX'";
            }


            // A null reader skips the loop, and nothing is appended to the caller's list.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The empty catch covers one row at a time. A missing column, a getter type
                    // mismatch, a destination array that is too short, or a duplicate expiry all
                    // drop just that row. Rows grouped earlier stay, and Read moves on to the next
                    // row.
                    try
                    {
                        objTickerPlantICEXScripInfo = new CTickerPlantICEXScripInfo();
                        objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                        // The instrument type in the header comes from the caller, not from the
                        // row. In the prefix branch, rows of any nInstType therefore carry the
                        // caller's value.
                        objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                        objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));

                        if (objTickerPlantICEXScripInfo != null)
                        {

                            // The grouping key is the symbol text produced from the copied bytes,
                            // so all rows whose symbol gives the same text share one sorted list.
                            l_szSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol);


                            // For a symbol seen before, its list is fetched and the row is added
                            // under its expiry. SortedList.Add throws ArgumentException for an
                            // expiry already in that list, and the catch then drops the later row,
                            // keeping the first. The new list built on the next line is replaced
                            // immediately by the fetched one, and storing the same reference back
                            // at the end changes nothing.
                            if (l_objHashTable.Contains(l_szSymbol))
                            {
                                m_objSortedListContractType = new SortedList<int, CTickerPlantICEXScripInfo>();
                                m_objSortedListContractType = (SortedList<int, CTickerPlantICEXScripInfo>)(l_objHashTable[l_szSymbol]);
                                m_objSortedListContractType.Add(objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantICEXScripInfo);
                                l_objHashTable[l_szSymbol] = m_objSortedListContractType;
                            }
                            else
                            {
                                // The first row of a symbol starts its own list. For example, rows
                                // GOLD 300, GOLD 100 and SILVER 200 give two lists: GOLD holds 100
                                // then 300, in ascending key order, and SILVER holds 200.
                                m_objSortedListContractType = new SortedList<int, CTickerPlantICEXScripInfo>();
                                m_objSortedListContractType.Add(objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantICEXScripInfo);
                                l_objHashTable[l_szSymbol] = m_objSortedListContractType;

                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // The reader is closed once Read returns false. Read itself sits outside the
                // per-row try, so an exception from Read ends the loop without reaching this
                // close.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Hashtable enumeration order is not defined, so the symbol lists are added in no
            // particular symbol or database order. Each node value is a SortedList<int,
            // CTickerPlantICEXScripInfo>, not a single scrip, and consumers must cast it
            // accordingly.
            System.Collections.IDictionaryEnumerator m_HashEnumerator = l_objHashTable.GetEnumerator();

            while (m_HashEnumerator.MoveNext())
            {
                // Appends to whatever the caller's list already held. GetContractTypeRecords below
                // clears its list first, but this method does not.
                f_objLinkListMCXFAOScripMaster.AddNode(m_HashEnumerator.Value);
            }

            return 0;
        }
        /// <summary>
        /// Groups every row of ICEXScripMaster by symbol into expiry-sorted lists. It then clears
        /// the caller's CLINKLIST and fills it with one node per symbol list. Unlike
        /// GetContractTypeRecordsWithSymbol, it has no symbol or option filter and no per-row
        /// catch, and it does not read sSecType. It returns 0 in every completed case.
        /// </summary>
        public short GetContractTypeRecords(int f_nInstrumentType, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            SortedList<int, CTickerPlantICEXScripInfo> m_objSortedListContractType = new SortedList<int, CTickerPlantICEXScripInfo>();
            Hashtable l_objHashTable = new Hashtable();
            CTickerPlantICEXScripInfo objTickerPlantICEXScripInfo;
            string l_szSymbol = "";


            // With no WHERE clause, every instrument and option type passes through the grouping
            // below. Rows are keyed only by symbol and expiry, so the strike and option type do
            // not separate them.
            m_strQueryString = "select * from ICEXScripMaster ";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // No catch covers this loop. A read error or a duplicate symbol and expiry
                // makes the method throw after the reader is closed, and the caller's list is left
                // as it was because it is cleared only after the loop.
                try
                {
                while (m_objDataReader.Read())
                {
                    // Each row gets a new object, so the grouped lists hold independent instances.
                    objTickerPlantICEXScripInfo = new CTickerPlantICEXScripInfo();
                    objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                    // The header instrument type is the caller's value for every row, whatever the
                    // row's own type is.
                    objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
                    // sSecType is not read here. m_nSecurityType keeps whatever
                    // CTickerPlantICEXScripInfo's constructor leaves in it.
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                    objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));

                    if (objTickerPlantICEXScripInfo != null)
                    {

                        // As in the method above, rows are grouped by the symbol text derived from
                        // the copied bytes.
                        l_szSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol);


                        // For a symbol already present, the row is added under its expiry in that
                        // symbol's list. The list on the next line is discarded at once, and
                        // storing the reference back leaves the table unchanged.
                        if (l_objHashTable.Contains(l_szSymbol))
                        {
                            m_objSortedListContractType = new SortedList<int, CTickerPlantICEXScripInfo>();
                            m_objSortedListContractType = (SortedList<int, CTickerPlantICEXScripInfo>)(l_objHashTable[l_szSymbol]);
                            m_objSortedListContractType.Add(objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantICEXScripInfo);
                            l_objHashTable[l_szSymbol] = m_objSortedListContractType;
                        }
                        else
                        {
                            // The first row of a symbol creates its list with that one expiry
                            // entry.
                            m_objSortedListContractType = new SortedList<int, CTickerPlantICEXScripInfo>();
                            m_objSortedListContractType.Add(objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantICEXScripInfo);
                            l_objHashTable[l_szSymbol] = m_objSortedListContractType;

                        }
                    }
                }

                }
                finally
                {
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }
            // Runs only after the loop finishes, and also when the reader was null. In that case
            // the caller ends up with an empty list and a return of 0.
            f_objLinkListMCXFAOScripMaster.DeleteAllNodes();

            // The nodes appended below are SortedList values taken in Hashtable order, which is
            // not defined, so the order of symbols in the result is not stable.
            System.Collections.IDictionaryEnumerator m_HashEnumerator = l_objHashTable.GetEnumerator();

            while (m_HashEnumerator.MoveNext())
            {
                f_objLinkListMCXFAOScripMaster.AddNode(m_HashEnumerator.Value);
            }

            return 0;
        }

        #endregion
        #region GetQuote
        /// <summary>
        /// Fills a quote record with units, tender, delivery and contract start dates, market lot
        /// and tick size for one exact scrip. The match is on all six identifiers. The record is
        /// filled in place, so it must already exist with its byte arrays. The method returns 0
        /// whether or not a row matched, and with no match the record is left as passed in.
        /// </summary>
        public short GetICEXFAOGetQuoteScripDataInfo(int f_nFTCode, byte[] f_btUniqueIdentifier,
                                         int f_nExpiryDate,
                                         int f_nStrikePrice, byte[] f_btOptionType, byte[] f_btSymbol,
                                         ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {

            // All six filters are exact equality tests. The three byte-array values go through
            // RemoveTrailingNullCharAndHandleSingleQoute and are not trimmed here, unlike the
            // symbol in the keyed lookups.
            m_strQueryString = "select * from ICEXScripMaster " +
                                " where nftcode  = " + f_nFTCode + " and suniqueid  = '" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + "' and  ssymbol = '" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' and nexprydt = " + f_nExpiryDate + " and nstrkepr = " + f_nStrikePrice + " and sopttype = '" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) + "'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // The finally block closes the reader even when a getter throws midway, which
                // leaves the record partly filled.
                try
                {
                // When several rows match, each overwrites the record, so the last one's values
                // are returned.
                while (m_objDataReader.Read())
                {
                    // Same copy rule as elsewhere: one ASCII byte per character, only the leading
                    // bytes are written, and the destination must be long enough or BlockCopy
                    // throws.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("squotunit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("squotunit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("stradunit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("stradunit")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                    // Narrowed to short with the low 16 bits kept. A lot of 40000 becomes -25536
                    // (40000 − 65536).
                    f_objGetQuoteScripDataInfo.m_nMarketLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntradlot"));
                    // The cast to int drops the fractional part toward zero, so a stored tick of
                    // 5.75 gives 5 and -0.5 gives 0.
                    f_objGetQuoteScripDataInfo.m_nTickSize = (int)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nprcetck"));
                }
                }
                finally
                {
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }

            return 0;
        }
        /// <summary>
        /// Writes the trimmed unique id of the futures row for the given symbol and expiry into the
        /// ref string. When several rows match, the last one's id is kept. When none match, or the
        /// reader is null, the string keeps the value it had on entry. The method returns 0 in
        /// every completed case.
        /// </summary>
        public short GetICEXFAOGetUniqueIdentifierDataInfo(int f_nFTCode,
                                         int nInstrumentType, int f_nExpiryDate,
                                         string f_strSymbol, ref string f_btUniqueIdentifier)
        {

            // Only the escaped symbol, instrument type 1 and expiry filter the rows here.
            m_strQueryString = "select * from ICEXScripMaster " +
                                " where sSymbol = '" + HandleSingleQuote(f_strSymbol) + "' and ninsttype=1 and nexprydt=" + f_nExpiryDate;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A null sUniqueId column yields an empty string, which is different from the
                    // "nothing matched" case, where the string stays untouched.
                    f_btUniqueIdentifier = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the futures row with this exact symbol and expiry. The
        /// cache is neither read nor written, and no FT code check is made. When several rows
        /// match, the last wins. When none match, the object is left as it was. The method returns
        /// 0 in every completed case, so a caller must inspect the object to see whether a row was
        /// found.
        /// </summary>
        public short GetICEXFAOScripInfo(string f_strSymbol, int f_nExpiryDate,
                                         ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {

            // The same filter as the unique-id lookup above: escaped symbol, instrument type 1 and
            // expiry. A null symbol becomes sSymbol = ''.
            m_strQueryString = "select * from ICEXScripMaster " +
                                " where sSymbol = '" + HandleSingleQuote(f_strSymbol) + "' and ninsttype=1 and nexprydt=" + f_nExpiryDate;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // The finally block closes the reader even if a typed getter or a copy throws. The
                // object is then left partly filled and the exception reaches the caller.
                try
                {
                while (m_objDataReader.Read())
                {
                    // The header gets the fixed segment and the futures instrument type, matching
                    // the ninsttype=1 filter.
                    f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_TICKERPLANT_IDENTIFIERS.SEGMENTID_ICEX_FUTCUR;
                    f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_TICKERPLANT_IDENTIFIERS.INSTRUMENTTYPE_IDF;
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));
                    // Only the trimmed value's bytes are written over the start of each array. The
                    // array must be at least that long, and anything past it is left as before.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0, f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt"));
                    // Each short code here, like the other narrowed columns in this block, keeps
                    // only the low 16 bits of the stored int.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate"));
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg"));
                }

                }
                finally
                {
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                }
            }

            // Returns 0 after the read whether any row matched or not. Exceptions from the getters
            // escape instead.
            return 0;
        }
        #endregion
    }
}
