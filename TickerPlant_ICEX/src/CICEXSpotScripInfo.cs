/*
 * Reads spot instrument records from the ICEXScripMaster table through the shared CDataLayer and
 * copies each column into the message header and scrip detail of a CTickerPlantICEXScripInfo
 * object. CreateKey builds a pipe-separated composite string. GetICEXSpotScripInfo looks that key
 * up in an instance Hashtable first, falls back to a database query on a miss, and caches what it
 * reads. GetICEXSpotQuickWatch fills the same kind of object from a query on symbol alone and does
 * not touch the cache, while GetICEXSpotSymbol only gathers distinct symbol strings into a
 * caller's list. All three database methods share one query-string field and one data-reader
 * field, so each call overwrites what the previous call left in them.
 */
namespace TickerPlant_ICEX
{
    /// <summary>
    /// This class is used to maintain Scrip Spot information. 
    /// </summary>
    public class CICEXSpotScripInfo
    {
        #region --[Public Functions]------------- 
        /// <summary> 
        /// Function to create Unique key which is key of Hashtable, 
        /// Key is created by concatenating Segment Id, Instrument type, Future/Option Code,
        /// Unique Identifier, Symbol, Exp Date, Strike Price and Option Type 
        /// </summary> 
        /// <param name="f_nSegmentId">
        /// I   : Segment Id 
        /// </param>
        /// <param name="f_nInstrumentType">
        /// I   : Instrument Type 
        /// </param>
        /// <param name="f_nFTCode">
        /// I   : Future/Option Code 
        /// </param>
        /// <param name="f_btUniqueIdentifier">
        /// I   : UniqueIdentifier
        /// </param>
        /// <param name="f_btSymbol">
        /// I   : Symbol 
        /// </param>
        /// <param name="f_nExpiryDate">
        /// I   : Expiry Date 
        /// </param>
        /// <param name="f_nStrikePrice">
        /// I   : Strike Price 
        /// </param>
        /// <param name="f_btOptionType">
        /// I   : Option Type 
        /// </param>
        /// <param name="f_strICEXSpotScripKey">
        /// O   : ICEX Spot Scrip Key string
        /// </param>
        /// <returns> 
        /// Returns 0 
        /// </returns> 
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strICEXSpotScripKey)
        {
            // Starting with an empty string makes the whole expression a string concatenation from
            // the first operand; without it, f_nSegmentId + '|' would add the character's numeric
            // code to the integer instead of appending a pipe. Each byte array is turned into text
            // by RemoveTrailingNullChar before joining. For example, arguments 1, 2, 501, unique
            // id ABC, symbol GOLD, expiry 0, strike 0 and option type CE (if the helper yields
            // those texts) give 1|2|501|ABC|GOLD|0|0CE, with no separator between strike price and
            // option type.
            f_strICEXSpotScripKey = "" + f_nSegmentId + '|' + f_nInstrumentType + '|' + f_nFTCode + '|'
                                          + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|'
                                          + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|'
                                          + f_nExpiryDate + '|' + f_nStrikePrice
                                          + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            // There is no failure path here: every normal completion returns 0, and the key is
            // delivered only through the ref parameter.
            return 0;
        }



        /// <summary> 
        /// Function which fills Array List wit Symbols of ICEXScripMaster.
        /// </summary> 
        ///
        /// <param name="f_strArrayListSymbol">
        /// I/O : An ArrayList to which action Symbols will be added. 
        /// </param>
        ///
        /// <returns> 
        /// Returns 0 
        /// </returns> 
        public short GetICEXSpotSymbol(ref System.Collections.ArrayList f_strArrayListSymbol)
        {
            string l_strICEXSpotSymbol = "";
            // The filter keeps rows whose ninsttype is 2, and DISTINCT removes repeats before
            // trimming. If the database treats GOLD and GOLD with a trailing space as different
            // values, both rows come back and both become GOLD after Trim below, so the list can
            // still receive the same symbol twice.
            m_strQueryString = "select distinct(sSymbol) as Symbol from ICEXScripMaster where ninsttype = 2";

            // The query result is cast to an OleDbDataReader and stored in the shared field. A
            // null result skips reading entirely, and the method still returns 0 with the list
            // unchanged.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Rows are read forward once, in the order the database returns them. That order
                // is the order in which symbols are appended to the list.
                while (m_objDataReader.Read())
                {
                    // GetValue followed by ToString turns a DBNull symbol into an empty string, so
                    // a null symbol is added as an empty entry rather than being skipped.
                    l_strICEXSpotSymbol = m_objDataReader.GetValue(
                                            m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    // The list is not cleared first, so entries the caller already had remain in
                    // front, and symbols from this call are appended after them.
                    f_strArrayListSymbol.Add(l_strICEXSpotSymbol);
                }
                // Closing Data Reader
                m_objDataReader.Close();
                // Close and Dispose release the reader. The field keeps pointing at the closed
                // object until the next query in this class replaces it.
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any row was found, so a caller can detect an empty result
            // only by comparing the list's count before and after the call.
            return 0;
        }

        /// <summary> 
        /// Function which searches ICEXScripInfo based on FTCode,UniqueId,Symbol ,expiry date,Strike Price, Option Type as Key . 
        /// </summary> 
        ///
        /// <param name="f_nFTCode">
        /// I   : FTCode
        /// </param>
        /// <param name="f_btUniqueIdentifier">
        /// I   : UniqueIdentifier
        /// </param>
        /// <param name="f_btSymbol">
        /// I   : Symbol
        /// </param>
        /// <param name="f_nExpiryDate">
        /// I   : Expiry Date
        /// </param>
        /// <param name="f_nStrikePrice">
        /// I   : Strike Price
        /// </param>
        /// <param name="f_btOptionType">
        /// I   : Option Type
        /// </param>
        /// <param name="f_objTickerPlantICEXScripInfo">
        /// I   : To search whether record is present in Hashtable or not
        /// O   : Record is found then it fills TickerPlantICEXScripInfo structure with the record otherwise pass the structure
        ///       with symbol name.
        /// </param>
        ///
        /// <returns> 
        /// Returns 0 on success on failure returns -1.
        /// </returns> 
        public short GetICEXSpotScripInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate,
                                                int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            // Set to 1 when a record is found in the cache or read from the database. The end of
            // the method maps 1 to the public result 0 and anything else to -1, so this flag is
            // not the value returned.
            short l_nReturnValue = 0;
            string l_strKey = "";
            // This text form of the unique identifier is used only in the SQL filter below. The
            // cache key is built from the raw byte array by CreateKey.
            string l_strUniqueIdentifier = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier);

            // A zero FT code is logged and rejected before any key is built, so it reaches neither
            // the cache nor the database.
            if (0 == f_nFTCode)
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", " GetICEXSpotScripInfo()", "FTCode Zero Found ",
                                  (short)TickerPlant_Common.ErrorType.System);
                return -1;
            }

            // The key always uses the NSEICEX segment and SPOT instrument type, the same constants
            // written into the message header of every record read below. As a result, every key
            // this method caches starts with the same two parts.
            if (CreateKey((int)TickerPlant_Common.EnumExchange.NSEICEX, (int)TickerPlant_Common.InstrumentType.SPOT,
                                        f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate,
                                        f_nStrikePrice, f_btOptionType, ref l_strKey) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs",
                                  " AddOrUpdateICEXSpotScrip()", " CreateKey() Failed.",
                                  (short)TickerPlant_Common.ErrorType.System);
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                return -1;
            }

            // A cache hit skips the database entirely and returns the stored object, even if the
            // table has changed since that object was cached.
            if (m_objICEXSpotScripInfoHashtable.Contains(l_strKey))
            {
                l_nReturnValue = 1;
                // The caller's object is replaced by the cached value, and whatever the caller
                // passed in is discarded.
                f_objTickerPlantICEXScripInfo = (CTickerPlantICEXScripInfo)m_objICEXSpotScripInfoHashtable[l_strKey];
            }
            else
            {
                // The SQL filter uses only FT code, the SPOT instrument type and the unique
                // identifier; symbol, expiry, strike and option type take part in the cache key
                // but not in this query. Apostrophes in the identifier are doubled so they stay
                // inside the string literal, and a null identifier becomes an empty string, which
                // matches only rows with an empty sUniqueId.
                m_strQueryString = "select * from ICEXScripMaster " +
                                    " where nFTCode = " + f_nFTCode +
                                    " and nInstType=" + (int)TickerPlant_Common.InstrumentType.SPOT +
                                    "  and sUniqueId = '" + (l_strUniqueIdentifier ?? "").Replace("'", "''") + "'";

                // If ExecuteQuery yields null, nothing is read, the found flag stays 0 and the
                // method returns -1 without caching anything.
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // The try/finally closes the reader even when a column read throws. That can
                    // happen when GetOrdinal is given a column name the result lacks, or when
                    // GetInt32 or GetDouble meets a value of another type.
                    try
                    {
                    // Every row writes into the same parameter, so when several rows match, fields
                    // read from later rows overwrite those read from earlier ones.
                    while (m_objDataReader.Read())
                    {
                        //Ticker Plant Message Header
                        f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
                        (int)TickerPlant_Common.EnumExchange.NSEICEX;
                        // Segment and instrument type are fixed constants rather than table
                        // values, matching the first two parts of the key built above.
                        f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
                        (int)TickerPlant_Common.InstrumentType.SPOT;
                        // Scrip Detail
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = (int)(
                                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode")));

                        // sSecType is read with GetInt32, so the column must hold a 32-bit
                        // integer. The result is narrowed to short, which in an unchecked context
                        // keeps only the low 16 bits.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType =
                                    (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));

                        // Each text column is trimmed, encoded as ASCII and copied into a byte
                        // array that must already exist on the scrip detail. ASCII yields one byte
                        // per character, so the trimmed string's Length equals the byte count;
                        // non-ASCII characters become question-mark bytes. BlockCopy throws
                        // ArgumentException if the value is longer than the destination array, and
                        // bytes past the copied length keep whatever the array held before.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);

                        // Same copy pattern for the contract code. An empty or DBNull value has
                        // length 0, so zero bytes are copied and the array is left as it was.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);

                        // The symbol bytes come from the table row, not from f_btSymbol, so the
                        // filled object carries whatever symbol the matched row holds.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        // Commodity group is copied the same way; its trimmed length must fit the
                        // destination array or BlockCopy throws.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);

                        // Expiry date and strike price are read as Int32 values. GetInt32 does not
                        // convert other numeric column types, so a column stored with a different
                        // type throws InvalidCastException.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr")));

                        // The option type bytes come from the row, so a row whose sOptType differs
                        // from f_btOptionType still fills the object, although the key it is
                        // cached under uses the argument.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                        // Base price is read with GetDouble, so the column must hold a double;
                        // like the integer reads, a DBNull here throws instead of yielding zero.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));

                        // The contract description is usually the longest text copied, so it is
                        // the most likely to exceed its destination array and throw.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);

                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);

                        // Trading lot stays a full 32-bit integer with no narrowing, unlike the
                        // short-typed fields below.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot =
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));

                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);

                        // Price tick is read as a double with GetDouble, so the column must hold a
                        // double.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));

                        // Near-month and far-month contract codes are copied as raw ASCII bytes,
                        // with the same length rules as the other text columns.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);

                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0,
                                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0,
                                        m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);

                        // The contract, tender and delivery dates are copied as raw Int32 values,
                        // without any conversion or validation of their range.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt")));

                        // Margin type is read as Int32 and narrowed to short. In an unchecked
                        // context a stored 70000 becomes 4464, because only the low 16 bits are
                        // kept.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));

                        // The CS benefit flag is narrowed to short like the other method and
                        // enabled fields, while its percentage on the next read stays a double.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));

                        // Delivery margin is narrowed to short, so any fractional part must
                        // already be absent in the column, which GetInt32 requires to be an
                        // integer anyway.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));

                        // Each of the regulatory, additional, long and short margin groups is read
                        // in the same order: method and enabled flag as short, then amount and
                        // percentage as doubles.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));

                        // The five limit values are copied as doubles with no range check, so zero
                        // and negative values pass through unchanged.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));

                        // Status is narrowed to short with the same low-16-bit behaviour as the
                        // other short fields.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier =
                                    m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));

                        // Last update time and enter date are raw Int32 values from the row; this
                        // method does not use them to decide freshness of the cached entry.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT")));

                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate")));

                        // Update flag is the last column read. Only after every column above has
                        // been read without throwing is the record marked as found.
                        f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg")));
                        //Yes Record found
                        l_nReturnValue = 1;

                        // If record not present in hashtable, add into the hashtable
                        if (!m_objICEXSpotScripInfoHashtable.Contains(l_strKey))
                        {
                            // Hashtable.Add throws ArgumentException on a duplicate key, so the
                            // Contains check above lets later matching rows of the same query pass
                            // without touching the entry the first row created.
                            m_objICEXSpotScripInfoHashtable.Add(l_strKey, f_objTickerPlantICEXScripInfo);
                        }
                    }
                    }
                    finally
                    {
                    //Closing Data Reader
                    m_objDataReader.Close();
                    // Runs on every exit from the loop, whether normal or by exception; an
                    // exception still propagates to the caller after the reader is closed.
                    m_objDataReader.Dispose();
                    }
                }
            }
            // Maps the internal flag to the public convention: 0 when a record came from the cache
            // or from at least one row, -1 when nothing matched.
            if (l_nReturnValue == 1)
                return 0;
            return -1;
        }//End of GetICEXSpotScripInfo() function

        /// <summary> 
        /// Function which searches and return the scrip Information of the Spot. 
        /// </summary> 
        /// <param name="f_strSymbol">
        /// I   : Symbol 
        /// </param>
        /// <param name="f_objTickerPlantICEXScripInfo">
        /// O   : filled Spot Scrip.
        /// </param>
        /// <returns> 
        /// Returns 0 
        /// </returns> 
        public short GetICEXSpotQuickWatch(string f_strSymbol, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            // Unlike GetICEXSpotScripInfo, this query filters only by symbol and ninsttype 2, and
            // it never reads or writes the cache. Apostrophes are doubled, and a null symbol is
            // treated as an empty string.
            m_strQueryString = "select * from ICEXScripMaster " +
                                " where sSymbol = '" + (f_strSymbol ?? "").Replace("'", "''") + "' and ninsttype=2";

            // A null reader skips all reading, so the object is left untouched and the method
            // still returns 0.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The try/finally closes the reader even if a column read throws partway through a
                // row, which can leave the object partly overwritten.
                try
                {
                // When several rows share the symbol, each overwrites the same object and the last
                // row returned wins. With no rows, the object keeps whatever the caller passed in.
                while (m_objDataReader.Read())
                {
                    //Ticker Plant Message Header
                    f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
                    (int)TickerPlant_Common.EnumExchange.NSEICEX;
                    // Header constants are written on every row, matching the values
                    // GetICEXSpotScripInfo stores, even though the query selects rows by the
                    // literal ninsttype 2.
                    f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    (int)TickerPlant_Common.InstrumentType.SPOT;

                    // Scrip Detail
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode = (int)(
                                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode")));

                    // Same Int32 read and short narrowing of sSecType as in GetICEXSpotScripInfo.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType =
                                (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sSecType"));

                    // Text columns use the ASCII BlockCopy pattern described for the cached
                    // lookup: the trimmed value must fit the preallocated array, and bytes past
                    // its length are not cleared.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sUniqueId")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sContCode")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sContCode")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);

                    // A DBNull in any numeric column read below throws.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDt")));

                    // Strike price is read as Int32 with no scaling applied here.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkePr")));

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                    // Base price must be stored as a double for GetDouble to succeed.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBasePrice"));

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sContDescr")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sQuotUnit")).ToString().Trim().Length);

                    // Trading lot is kept as a full Int32.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot =
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sAucSeries")).ToString().Trim().Length);

                    // Price tick is read with GetDouble and copied without rounding.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrceTck"));

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btNearMonthContract, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sNrMonCont")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim()), 0,
                                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btFarMonthContract, 0,
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sfarmoncon")).ToString().Trim().Length);

                    // Contract, tender and delivery dates are copied as raw Int32 values,
                    // unvalidated.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntstdt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncntenddt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendstdt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntdenddt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelstdt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelenddt")));

                    // Method and enabled fields from here on are narrowed from Int32 to short,
                    // keeping only the low 16 bits in an unchecked context.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nintmrgtp")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ninitmrg"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nintmrgpr"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncsbnfit")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ncsbnfper"));

                    // Delivery margin is narrowed to short while its percentage on the next read
                    // stays a double.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelmrg")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("ndelmginp"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgmt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nregmrgen")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmrgin"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nregmarpr"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgmt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("naddmrgen")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgn"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("naddmrgprc"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgmth")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlngmrgen")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmrgn"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlngmargp"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnmt")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nshtmrgnen")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgin"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nshtmrgprc"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfralc"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroac"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtfroalo"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpctac"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nlmtpronac"));

                    // Status is narrowed to short like the other flag fields.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstatus")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier =
                                m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nmultip"));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUT")));

                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate = (int)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nEntDate")));

                    // Update flag is the last column copied for each row.
                    f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag = (short)(
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdtFlg")));
                }
                }
                finally
                {
                //Closing Data Reader
                m_objDataReader.Close();
                // Closes and disposes the reader on every exit from the loop; exceptions still
                // reach the caller afterwards.
                m_objDataReader.Dispose();
                }
            }
            // Returns 0 on every normal completion, whether zero, one or many rows matched, so the
            // caller cannot tell from the result whether the object was filled.
            return 0;
        }//End of GetICEXSpotQuickWatch() function

        #endregion --[Public Functions]---------

        #region --[members]--------------

        /// <summary>
        /// Query string used for executing the database commands
        /// </summary>
        private string m_strQueryString = "";

        /// <summary>
        /// CDataLayer class Instantiation
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

        /// <summary>
        /// Instaniate class level DataReader object
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader;

        /// <summary>
        /// Hashtable, Key = Segment + Instrument Type + FT Code + Unique Id + Symbol + Exp Dt + StrikePr + Option Type.
        /// Value = CTickerPlantICEXScripInfo.
        /// </summary>
        private System.Collections.Hashtable m_objICEXSpotScripInfoHashtable = new System.Collections.Hashtable();

        #endregion --[members]--------------
    }//End of class CICEXSpotScripInfo
}//End of namespace TickerPlant_ICEX
