/*
 * Reads contract rows from the MCXFAOScripMaster table through CDataLayer and turns them into
 * CTickerPlantMCXScripInfo objects, grouped contract lists, symbol lists, expiry dates, strike
 * prices and underlying identifiers. Most methods concatenate a SQL string into m_strQueryString,
 * run it with ExecuteQuery, walk the returned OleDbDataReader to the end and then close and
 * dispose it. The reader and query text are instance fields that most methods overwrite, so calls
 * on one instance run one after another. One lookup keeps a per-instance cache keyed by CreateKey.
 * The grouping methods gather rows into per-symbol SortedLists keyed by expiry before adding them
 * to a CLINKLIST.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    /// <summary>
    ///Purpose					: to create methods to GET data from the MCX FAO table
    /// </summary>
    public  class CMCXFAOScripInfo
    {
        /// <summary>
        /// Each method that uses this field assigns it in full before calling ExecuteQuery, so text
        /// left from an earlier call never reaches a later query. GetIdentifierOfTheUnderlying and
        /// GetMCXFAOSymbolForShortcutDataInfo build their SQL in locals instead and leave this
        /// field as it was.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Taken from CDataLayer.DataLayer when the instance is created. Every query method except
        /// GetIdentifierOfTheUnderlying runs its SQL through this reference.
        /// GetIdentifierOfTheUnderlying reads the same static property into a local variable
        /// instead.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Reader shared by the query methods. Each method stores the ExecuteQuery result here,
        /// reads it to the end, then closes and disposes it. After a method returns, the field
        /// still points at the disposed reader. Because it is an instance field, two calls running
        /// at the same time on one instance would replace each other's reader part way through.
        /// </summary>
        OleDbDataReader m_objDataReader = null;
        /// <summary>
        /// Used only by the FT code overload of GetMCXFAOScripInfo. Keys are the seven-part strings
        /// from CreateKey, and values are the same CTickerPlantMCXScripInfo objects handed back to
        /// callers. No code here removes entries, so the table grows by one entry for each distinct
        /// contract found, for the life of the instance.
        /// </summary>
        private Hashtable m_objMCXFAOScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Doubles the single quotes of a value that is placed inside a quoted SQL literal
        /// </summary>
        /// <param name="f_strValue"></param>
        /// <returns></returns>
        private static string EscapeSingleQuote(string f_strValue)
        {
            // A null value is returned as it is. When that null is then concatenated into a query,
            // C# string concatenation treats it as empty text, so the SQL gets an empty literal
            // such as ''.
            if (f_strValue == null)
            {
                return f_strValue;
            }
            // Doubling keeps the quoted SQL literal closed around the value: O'K becomes O''K, and
            // the database reads it back as O'K. All other characters pass through untouched,
            // including the LIKE wildcards % and _. Where the result sits in a LIKE comparison,
            // those wildcards still widen the match.
            return f_strValue.Replace("'", "''");
        }

        //*****************************************************
        //Problem Reported At		: create Key
        #region CreateKey
        //*****************************************************
        /// <summary>
        /// Create Key
        /// </summary>
        /// <param name="f_strMCXFAOScripKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXFAOScripKey)
        {
            // Joins the three numbers with '|' in a fixed order. Segment 2, instrument type 1 and
            // FT code 1234 give 2|1|1234. The '|' is a char added to a string, so it is appended
            // as text and not added as a number. The key is handed back through the ref parameter.
            f_strMCXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() ;
            // This overload returns 0 in every case.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: create Key
        #region CreateKey
        //*****************************************************
        /// <summary>
        /// Create Key
        /// </summary>
        /// <param name="f_strMCXFAOScripKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strMCXFAOScripKey)
        {
            // Extends the three-part key with the underlying identifier, expiry, strike and option
            // type, in that order, all joined by '|'. For FT code 1234, underlying 567, expiry
            // 100, strike 125000 and option bytes holding XX, the key reads
            // 2|1|1234|567|100|125000|XX. The option bytes first pass through
            // CCommonFunctions.RemoveTrailingNullChar, so the key depends on that helper's text.
            // Equal inputs always produce equal keys, which is what makes the cache lookup work.
            f_strMCXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() + '|' + f_nExpiryDate + '|' + f_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            // Returns 0 in every case; the key itself is delivered through the ref parameter.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOScripInfo 
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOScripMasterInfo
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_objTickerPlantMCXFAOScripInfo"></param>
        /// <returns></returns>
        public short GetMCXFAOScripInfo(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            // Selects contract rows whose instrument code equals the symbol exactly (the quotes in
            // it escaped) and whose original expiry equals f_nExpiryDate. Strike and option type
            // are not filtered, so futures and options of that expiry both match. Each column is
            // named in the list, and the GetOrdinal calls below find them by those names.
            m_strQueryString = "select nSegmentId,nMsgCatgry,nInstType,nMsgCode,nMsgTimeSt,sMsgVerson,nMsgLength ,nFTCode ,nInstIdnt ,sInstCode ,nMCXInst ,nPerTrd ,nConStDt ,nLstTrdDt ,nLotSize ,nTickSize ,sInstDesc ,nDelvStDt , nDelvEndDt ,nIndexFlg ,nDafltInx ,nGrpIndex ,nFeedFlg ,nLstModDt ,sInstDel ,sInstInfo ,nMinLot ,nTendStDt ,nTendEndDt ,sCommGrp ,sNmUndComm ,nIdntUnder ,sInstName ,nOrgExDt ,nStkPrice ,sOptType,nCALevel,sPrcQUnit,nPrcQQty ,nTermsDPR ,nDPR ,nTnderInd ,nSettMeth ,nTermsMrg ,nMrgRate ,nBasePrice ,nMaxSTQty ,nMaxSTVal ,nNearID ,nFarId ,sTradUnit,nTrdUFact ,sDelUnit,nPrcNum ,sSpeci,nPrcDenom ,nGnrNumer ,nGnrDenom ,nLstUTm ,sContMoth from MCXFAOScripMaster  where sInstCode = '" + EscapeSingleQuote(f_strSymbol) + "' and nOrgExDt = " + f_nExpiryDate;
            // The object returned by ExecuteQuery is cast to OleDbDataReader. A non-null object of
            // another type would throw InvalidCastException here. A null result skips the read
            // block, and the method still returns 0.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Every matching row is written into the same caller object, so when several rows
                // match, the last row read supplies the values. With no rows, the object keeps
                // whatever it held before the call. The caller must pass a non-null object whose
                // header, detail and byte arrays already exist, because nothing in this method
                // creates them.
                while (m_objDataReader.Read())
                {
                    // The header always gets segment 2 and instrument type 1. These are the same
                    // two values the cached lookup passes as the first parts of CreateKey, so
                    // objects filled by any method in this class carry matching header values.
                    f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    // GetInt32 reads the column as a 32-bit integer. A DBNull, or a column the
                    // provider returns as another type, throws here. The exception leaves the
                    // method before the Close and Dispose calls after the loop run.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    // Trims the text, encodes it as ASCII and copies it to the start of the fixed
                    // array. The count passed is the trimmed string length, which equals the byte
                    // count because ASCII gives one byte per character; non-ASCII characters
                    // become '?'. A value longer than the array makes Buffer.BlockCopy throw
                    // ArgumentException. Bytes past the copied length keep their earlier content.
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    // Narrowed to short by a plain cast. In the default unchecked context, a value
                    // outside -32768..32767 keeps only its low 16 bits: 40000 becomes -25536. The
                    // same rule applies to every (short) cast in this class.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    // Lot size and tick size are copied as the integers stored in the table, with
                    // no scaling applied here.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    // The description field follows the same copy rule as the instrument code. Two
                    // rows with descriptions of different lengths, written into the same object,
                    // leave the tail of the longer one behind the shorter one.
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    // For this query, every row returned has nOrgExDt equal to f_nExpiryDate, so
                    // this field always echoes the caller's expiry.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    // The strike is kept in the table's integer form. GetMCXFAOStrikePrice later
                    // divides this form by 100 for display, so raw 125050 shows as 1250.5.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    // The column is read as a double, and Convert.ToInt64 rounds it to the nearest
                    // whole number, with halves going to the even neighbour: 2.5 becomes 2 and 3.5
                    // becomes 4. GetDouble requires the provider to return a double for this
                    // column and throws otherwise.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    // The maximum single-transaction value is also read as a double and rounded to
                    // a long. Any fractional part stored in the table is lost here.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    // Numerator and denominator are rounded separately, so a ratio built from them
                    // uses the rounded parts. A stored 2.5 over 3.5 arrives as 2 over 4.
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    // The contract month is the last field copied. Once it is written, the object
                    // holds every column this class maps from the row.
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                }
                // Closing and then disposing after the loop releases the reader. The shared field
                // keeps pointing at the disposed reader until the next query method replaces it.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not a row matched. A caller that needs to know about a miss
            // must inspect the object it passed in, for example a field it cleared before the
            // call.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOScripInfo
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOScripInfo
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderlying"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_objTickerPlantMCXScripInfo"></param>
        /// <returns></returns>
        public short GetMCXFAOScripInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            // lt_nResult starts at 0 and becomes 1 once a contract is found, either in the cache
            // or from a table row. Inside the read loop it also decides whether to build a fresh
            // object (still 0) or keep filling the one already built (1).
            short lt_nResult = 0;
            string l_strMCXFAOScripKey = "";
            // An FT code of 0 is refused before the cache or the table is touched. The call is
            // logged with level 6, -1 is returned, and the caller's reference is left as passed.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("MCXScripInfo.cs", " GetMCXFAOScripInfo()", "FTCode Zero Found ", 6);
                return -1;
            }
            // Builds the key with segment 2 and instrument type 1 fixed, so keys from this lookup
            // take the form 2|1|FTCode|underlying|expiry|strike|option type. Repeating the same
            // five inputs produces the same key and hits the cache instead of the table.
            if (-1 == CreateKey(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strMCXFAOScripKey))
            {
                CErrorLog.WriteLog("MCXScripInfo.cs", " GetMCXFAOScripInfo()", "CMCXTouchlineDetail.CreateKey() Failed.", 6);
                return -1;
            }

            // On a hit no query runs, and the caller's reference is replaced with the stored
            // object. Edits the caller makes to that object afterwards are seen by every later hit
            // for the same key.
            if (m_objMCXFAOScripInfoHashtable.Contains(l_strMCXFAOScripKey))
            {
                lt_nResult = 1;//if data is found
                f_objTickerPlantMCXScripInfo = (CTickerPlantMCXScripInfo)m_objMCXFAOScripInfoHashtable[l_strMCXFAOScripKey];
            }
            else
            {
                // On a miss, the query matches all five parts exactly: FT code, underlying,
                // original expiry, strike and option type. The option bytes are turned into text
                // by RemoveTrailingNullCharAndHandleSingleQoute before being quoted into the SQL.
                // The strike is expected in the table's integer form.
                m_strQueryString = "select * from MCXFAOScripMaster  where nFTCode = " + f_nFTCode + " and nIdntUnder = " + f_nIdentifierOfTheUnderlying + " and nOrgExDt = " + f_nExpiryDate + " and nStkPrice = " + f_nStrikePrice + " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) + "'";
                // A null reader leaves lt_nResult at 0. The method then returns -1 without
                // touching the cache or the caller's reference.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // Only the first row reaches the new-object branch. Later rows, if any, write
                    // over that same object, which the cache already holds, so the cached entry
                    // and the caller both end with the last row's values.
                    while (m_objDataReader.Read())
                    {
                        // Each table read fills a new object, so an entry already cached under
                        // another key is never written over.
                        if (lt_nResult == 0)
                        {
                            f_objTickerPlantMCXScripInfo = new CTickerPlantMCXScripInfo();
                        }
                        // Header values match the key's first two parts, segment 2 and instrument
                        // type 1, so a cached object's header agrees with the key it is stored
                        // under.
                        f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                        f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        // From here on, the column mapping is the same as in the symbol-and-expiry
                        // overload above, so a change to one copy of the mapping normally has to
                        // be made in every method of this class that fills a
                        // CTickerPlantMCXScripInfo.
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        // Original expiry and strike copied here are the values the WHERE clause
                        // matched, so for this query they echo f_nExpiryDate and f_nStrikePrice.
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                        f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                        // Set only after the whole row has been copied. If the first row throws
                        // part way, the flag stays 0, the exception leaves the method, and nothing
                        // is added to the cache.
                        lt_nResult = 1;//if data is found
                        if (!m_objMCXFAOScripInfoHashtable.Contains(l_strMCXFAOScripKey))
                        {
                            // Stores the instance filled for this key, which the caller now holds
                            // too. The cache and the caller share one object, and the key holds
                            // only the first row read for it.
                            m_objMCXFAOScripInfoHashtable.Add(l_strMCXFAOScripKey, f_objTickerPlantMCXScripInfo);
                        }
                    }
                    // The reader is closed only after the loop, and the cache entry was already
                    // added inside the loop, so a later call for the same key finds it even if
                    // nothing else in this call succeeds.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Returns 0 when the contract came from the cache or the table. Returns -1 for a null
            // reader or a query with no rows, and in those cases the caller's reference is left
            // exactly as passed in.
            if (lt_nResult == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOScripInfoForStrategyTracker
        #region GetMCXFAOScripInfoForStrategyTracker
        //*****************************************************
        /// <summary>
        /// GetMCXFAOScripInfoForStrategyTracker
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderlying"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_objTickerPlantMCXScripInfo"></param>
        /// <returns></returns>
        public short GetMCXFAOScripInfoForStrategyTracker(int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            // Runs the same five-part exact match as the cached lookup, but does not read from or
            // add to m_objMCXFAOScripInfoHashtable, so every call queries the table and returns
            // current table values.
            short lt_nResult = 0;
            // An FT code of 0 is refused with a log entry and -1 before any SQL is built. The log
            // text names GetMCXFAOScripInfo, the same text the cached lookup writes.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("MCXScripInfo.cs", " GetMCXFAOScripInfo()", "FTCode Zero Found ", 6);
                return -1;
            }
            // The strike must be in the table's integer form and the option bytes are decoded by
            // RemoveTrailingNullCharAndHandleSingleQoute, exactly as in the cached lookup, so the
            // same inputs select the same rows in both methods.
            m_strQueryString = "select * from MCXFAOScripMaster  where nFTCode = " + f_nFTCode + " and nIdntUnder = " + f_nIdentifierOfTheUnderlying + " and nOrgExDt = " + f_nExpiryDate + " and nStkPrice = " + f_nStrikePrice + " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Rows are written into the caller's own object, not a new one, so it must be
                // non-null with its sub-objects already in place. With several matches, the last
                // row's values remain.
                while (m_objDataReader.Read())
                {
                    // Same fixed header values as every other fill method here, even though this
                    // method builds no cache key.
                    f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                    // Set after each complete row, so the return value reports whether at least
                    // one row was copied in full.
                    lt_nResult = 1;//if data is found
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 when a row was copied. Returns -1 when the reader was null or returned no
            // rows, and in that case the caller's object is not modified.
            if (lt_nResult == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOScripInfo
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOScripInfo
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <returns></returns>
        public short GetMCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            // Two fresh lists are made. The first is passed as the ref argument of
            // GetMCXAllInfoLinkList, and the second receives one node per matching row.
            CLINKLIST l_objFilteredLinkList = new CLINKLIST();
            CLINKLIST l_objMCXFAOAllCombinations = new CLINKLIST();
            // GetMCXAllInfoLinkList builds its query from the portfolio's symbol, instrument,
            // expiry and option type, and appends a new CTickerPlantMCXScripInfo node for each row
            // to l_objMCXFAOAllCombinations.
            if (-1 == GetMCXAllInfoLinkList(ref l_objFilteredLinkList, f_objTickerPlantPortFolioInfo, l_objMCXFAOAllCombinations))
            {
                CErrorLog.WriteLog("MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXAllInfoLinkList() Failed.", 6);
                return -1;
            }
            // The caller's reference is swapped for the new list rather than filled, so each call
            // hands back a fresh list and a list the caller passed in is left as it was.
            f_objLinkListMCXFAOScripMaster = l_objMCXFAOAllCombinations;
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOScripInfo
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOScripInfo
        /// </summary>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_bExactStatus"></param>
        /// <returns></returns>
        public short GetMCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXFAOScripMaster, bool f_bExactStatus)
        {
            // A fresh list collects the results. GetMCXFAOLinkList appends one node per row whose
            // instrument code starts with the portfolio symbol and, when an expiry is set, whose
            // expiry matches.
            CLINKLIST l_objFilteredLinkList = new CLINKLIST();
            CLINKLIST l_objMCXFAOAllCombinations = new CLINKLIST();
            // The results land in l_objMCXFAOAllCombinations, which GetMCXFAOLinkList receives as
            // its third parameter.
            if (-1 == GetMCXFAOLinkList(ref f_objLinkListMCXFAOScripMaster, f_objTickerPlantPortFolioInfo, l_objMCXFAOAllCombinations, f_bExactStatus))
            {
                CErrorLog.WriteLog("MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXAllInfoLinkList() Failed.", 6);
                return -1;
            }
            // The caller's reference is replaced by the list the rows were added to, so the caller
            // receives a new list on every call and earlier lists are not changed.
            f_objLinkListMCXFAOScripMaster = l_objMCXFAOAllCombinations;
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOLinkList
        #region GetMCXFAOLinkList
        //*****************************************************
        /// <summary>
        /// GetMCXFAOLinkList
        /// </summary>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objFilteredLinkList"></param>
        /// <param name="f_bExactStatus"></param>
        /// <returns></returns>
        public short GetMCXFAOLinkList(ref CLINKLIST f_objLinkListMCXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList, bool f_bExactStatus)
        {
            // The symbol bytes are turned into text by RemoveTrailingNullCharAndHandleSingleQoute,
            // and that text is used below as the prefix of a LIKE match on the instrument code.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The expiry integer becomes text. A value of 0 gives "0", which the next test treats
            // as asking for every expiry.
            string l_strExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
            CLINKLIST l_objAllCombinations = new CLINKLIST();
            // With expiry 0, every contract whose instrument code starts with the symbol is
            // returned, whatever its expiry, strike or option type. Otherwise nOrgExDt must also
            // equal the expiry. The trailing % makes symbol AB match AB and ABC alike, and an
            // empty symbol matches every code.
            if (l_strExpiryDate == "" || l_strExpiryDate == "0")
            {
                m_strQueryString = "select * from MCXFAOScripMaster where sInstCode like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_strSymbol) + "%'";
            }
            else
            {
                m_strQueryString = "select * from MCXFAOScripMaster where sInstCode like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_strSymbol) + "%' AND nOrgExDt = " + l_strExpiryDate;
            }
            // A null reader skips the loop, so the list passed in gains nothing, and the method
            // still returns 0.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Each row gets its own new object, so nodes never share state with each other or
                // with the scrip cache. The list gains one node per returned row, and nodes it
                // already held stay in it.
                while (m_objDataReader.Read())
                {
                    CTickerPlantMCXScripInfo lt_objTargetRefference = new CTickerPlantMCXScripInfo();
                    // Same fixed header values as the other fill methods: segment 2 and instrument
                    // type 1.
                    lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    lt_objTargetRefference.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    lt_objTargetRefference.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    lt_objTargetRefference.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    lt_objTargetRefference.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    lt_objTargetRefference.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    lt_objTargetRefference.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    lt_objTargetRefference.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    lt_objTargetRefference.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    lt_objTargetRefference.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    lt_objTargetRefference.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    lt_objTargetRefference.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    lt_objTargetRefference.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    lt_objTargetRefference.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    lt_objTargetRefference.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    lt_objTargetRefference.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    lt_objTargetRefference.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    lt_objTargetRefference.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                    // The node added is the new object itself. No other structure in this class
                    // keeps a reference to it.
                    f_objFilteredLinkList.AddNode(lt_objTargetRefference);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every path that does not throw, including a null reader and a query
            // with no matches.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXAllInfoLinkList
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXAllInfoLinkList
        /// </summary>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objFilteredLinkList"></param>
        /// <returns></returns>
        public short GetMCXAllInfoLinkList(ref CLINKLIST f_objLinkListMCXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            // The portfolio's symbol, instrument, option type and, at the next step, underlying
            // symbol are all decoded by the same helper, so the query compares the table columns
            // with their text forms.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // The expiry integer becomes text. "0" selects the queries below that have no expiry
            // condition.
            string l_strExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strUnderlyingSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_strSymbol);
            CLINKLIST l_objAllCombinations = new CLINKLIST();

            //From UI just passing symbol and expirydate..so inside that accepting only those scrips from talbeMex which has XX as option type and XX as instrument type and zero as strike price
            //No Option Type means XX as Option Type and No Instrument Type means XX as Inastrument Type and no srtike price means zero as Strike Price in TalbeMex.Only these Future scrips should be passed  
            if (l_strExpiryDate == "" || l_strExpiryDate == "0")
            {
                // OPTFUT and OPTCOM choose the option queries. Any other instrument text,
                // including empty, chooses the futures-only query, which requires strike 0 and
                // option type XX.
                if (l_strInstrumentType == "OPTFUT" || l_strInstrumentType == "OPTCOM")
                {
                    // When the portfolio carries an option type, only rows whose sOptType matches
                    // it by LIKE are kept. Wildcard characters in that text widen the match.
                    if (l_strOptionType != "")
                    {
                        // The test '' like 'symbol' is true only when the symbol is empty. That
                        // lets an empty symbol select every instrument code, while a non-empty
                        // symbol is matched as a prefix by the first test alone.
                        m_strQueryString = "select * from  MCXFAOScripMaster  where ( sInstCode like '" + l_strUnderlyingSymbol + "%' or '' like '" + l_strUnderlyingSymbol + "') AND sInstName like '" + l_strInstrumentType + "' and sOptType like '" + l_strOptionType + "'";
                    }
                    else
                    {
                        // With no option type, the clause becomes sOptType like '' or '' like ''.
                        // The second half is always true, so options of every option type for the
                        // symbol and instrument are returned.
                        m_strQueryString = "select * from  MCXFAOScripMaster  where ( sInstCode like '" + l_strUnderlyingSymbol + "%' or '' like '" + l_strUnderlyingSymbol + "') AND sInstName like '" + l_strInstrumentType + "' and (sOptType like '" + l_strOptionType + "' or '' like '" + l_strOptionType + "')";
                    }
                }
                else
                {
                    // Futures across all expiries: prefix symbol match, instrument name compared
                    // with '=', strike 0 and option type XX, as the note above describes. Symbol
                    // AB with FUTCOM returns every XX row of AB and ABC with zero strike.
                    m_strQueryString = "select * from MCXFAOScripMaster where sInstCode like '" + l_strUnderlyingSymbol + "%' AND sInstName = '" + l_strInstrumentType + "' and nStkPrice = 0 and sOptType = 'XX'";
                }
            }
            else
            {
                // With an expiry set, the same choice between option and futures queries is made,
                // and each query adds nOrgExDt = expiry.
                if (l_strInstrumentType == "OPTFUT" || l_strInstrumentType == "OPTCOM")
                {
                    if (l_strOptionType != "")
                    {
                        // An option query for one expiry with a given option type. Example: symbol
                        // AB, OPTFUT, option type XX and expiry 100 keep only rows whose sOptType
                        // matches XX by LIKE and whose nOrgExDt is 100.
                        m_strQueryString = "select * from  MCXFAOScripMaster  where ( sInstCode like '" + l_strUnderlyingSymbol + "%' or '' like '" + l_strUnderlyingSymbol + "') AND sInstName like '" + l_strInstrumentType + "' and sOptType like '" + l_strOptionType + "' AND nOrgExDt = " + l_strExpiryDate;
                    }
                    else
                    {
                        // The same always-true '' like '' test lets every option type through when
                        // none is given, now restricted to the one expiry.
                        m_strQueryString = "select * from  MCXFAOScripMaster  where ( sInstCode like '" + l_strUnderlyingSymbol + "%' or '' like '" + l_strUnderlyingSymbol + "') AND sInstName like '" + l_strInstrumentType + "' and (sOptType like '" + l_strOptionType + "' or '' like '" + l_strOptionType + "') AND nOrgExDt = " + l_strExpiryDate;
                    }
                }
                else
                {
                    // Futures for one expiry: prefix symbol, exact expiry, strike 0 and option
                    // type XX.
                    m_strQueryString = "select * from MCXFAOScripMaster where sInstCode like '" + l_strUnderlyingSymbol + "%' AND nOrgExDt = " + l_strExpiryDate + " AND sInstName like '" + l_strInstrumentType + "' and nStkPrice = 0 and sOptType = 'XX'";
                }
            }

            // The shared field now holds the chosen query, and the reader replaces any reader a
            // previous call left in m_objDataReader.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Each row becomes a new object appended to the third parameter,
                // f_objFilteredLinkList. That list is where callers find the results.
                while (m_objDataReader.Read())
                {
                    // A new object per row keeps nodes independent, so a later row cannot
                    // overwrite an earlier node's fields.
                    CTickerPlantMCXScripInfo lt_objTargetRefference = new CTickerPlantMCXScripInfo();
                    lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    lt_objTargetRefference.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    lt_objTargetRefference.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    lt_objTargetRefference.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    lt_objTargetRefference.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    lt_objTargetRefference.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    lt_objTargetRefference.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    lt_objTargetRefference.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    lt_objTargetRefference.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    lt_objTargetRefference.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    lt_objTargetRefference.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    lt_objTargetRefference.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    lt_objTargetRefference.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    lt_objTargetRefference.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    lt_objTargetRefference.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    lt_objTargetRefference.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    lt_objTargetRefference.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    lt_objTargetRefference.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                    // Nodes are added one by one as rows are read. A row that throws part way
                    // leaves the nodes already added in the list.
                    f_objFilteredLinkList.AddNode(lt_objTargetRefference);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every path that does not throw, whether or not any row matched.
            return 0;
        }
        #endregion


        //*****************************************************
        //Problem Reported At		: GetMCXFAOSymbol
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOSymbol
        /// </summary>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns></returns>
        public short GetMCXFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            // Collects each distinct instrument code among rows whose instrument name is FUTCOM.
            string lt_strSymbol = "";
            // DISTINCT removes repeats inside the query, but the codes are appended to the
            // caller's list without checking what it already holds, so calling twice with the same
            // list doubles its entries.
            m_strQueryString = "select distinct(sInstCode) as Symbol from MCXFAOScripMaster where sinstname='FUTCOM'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Trim removes padding spaces. A DBNull value becomes an empty string through
                    // ToString and is still added.
                    lt_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(lt_strSymbol);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any symbol was found; an empty list is the caller's sign of
            // a miss.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOSymbolQuickWatch
        #region GetMCXFAOSymbolQuickWatch
        //*****************************************************
        /// <summary>
        /// GetMCXFAOSymbolQuickWatch
        /// </summary>
        /// <param name="f_strinstrument"></param>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns></returns>
        public short GetMCXFAOSymbolQuickWatch(string f_strinstrument, ref ArrayList f_strArrayListSymbol)
        {
            string lt_strSymbol = "";
            // The instrument name is quote-escaped and compared with LIKE without an added %, so
            // it matches exactly unless the caller includes wildcard characters. Passing FUTCOM
            // returns the same codes as GetMCXFAOSymbol.
            m_strQueryString = "select distinct(sInstCode) as Symbol from MCXFAOScripMaster where sinstname like '" + EscapeSingleQuote(f_strinstrument) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Codes are trimmed and appended without checking earlier entries in the
                    // caller's list.
                    lt_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(lt_strSymbol);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in all cases that do not throw.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOSymbolCommodityOverview
        #region GetMCXFAOSymbolCommodityOverview
        //*****************************************************
        /// <summary>
        /// GetMCXFAOSymbolQuickWatch
        /// </summary>
        /// <param name="f_strinstrument"></param>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns></returns>
        public short GetMCXFAOSymbolCommodityOverview(string f_strSymbol, ref ArrayList f_strArrayListSymbol)
        {
            // Four working strings hold one row's values before they are appended.
            string lt_strToken = string.Empty;
            string lt_strUnderlying = string.Empty;
            string lt_strStrikePrice = string.Empty;
            string lt_strOptionType = string.Empty;

            // Reads the FT code, underlying, strike and option type of every contract whose
            // instrument code equals the symbol and whose option type is XX.
            m_strQueryString = "Select nftcode,nidntunder,nstkprice,sopttype from MCXFAOScripMaster where sinstcode='" + EscapeSingleQuote(f_strSymbol) + "' AND sopttype='XX'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Every value is taken as trimmed text through GetValue and ToString, so
                    // numbers arrive as strings such as "1234", and a DBNull arrives as an empty
                    // string.
                    lt_strToken = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nftcode")).ToString().Trim();
                    lt_strUnderlying = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nidntunder")).ToString().Trim();
                    lt_strStrikePrice = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nstkprice")).ToString().Trim();
                    lt_strOptionType = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim();
                    // Four entries are appended per row in a fixed order: FT code, underlying,
                    // strike, option type. Two matching rows give eight entries. A reader must
                    // step through the list in groups of four, starting at index 0 or at the count
                    // held before the call, to keep the fields aligned.
                    f_strArrayListSymbol.Add(lt_strToken);
                    f_strArrayListSymbol.Add(lt_strUnderlying);
                    f_strArrayListSymbol.Add(lt_strStrikePrice);
                    f_strArrayListSymbol.Add(lt_strOptionType);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not rows were found.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXAllInfo
        #region GetMCXFAOScripInfo
        //*****************************************************

        /// <summary>
        /// GetContractTypeRecords
        /// </summary>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            // Groups every row of the table by instrument code. The hashtable maps each code to a
            // SortedList keyed by original expiry, so each code's contracts come out in ascending
            // expiry order.
            SortedList<int, CTickerPlantMCXScripInfo> lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
            Hashtable lt_ObjHashtable = new Hashtable();
            CTickerPlantMCXScripInfo lt_objTargetRefference;
            string lt_strSymbol = "";
            // No WHERE clause, so futures and options of every symbol are loaded and filled, then
            // reduced to at most one object per code and expiry.
            m_strQueryString = "select * from MCXFAOScripMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    lt_objTargetRefference = new CTickerPlantMCXScripInfo();
                    // Same fixed header values as every other fill method in this class.
                    lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    lt_objTargetRefference.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    lt_objTargetRefference.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    lt_objTargetRefference.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    lt_objTargetRefference.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    lt_objTargetRefference.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    lt_objTargetRefference.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    lt_objTargetRefference.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    lt_objTargetRefference.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    lt_objTargetRefference.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    lt_objTargetRefference.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    lt_objTargetRefference.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    lt_objTargetRefference.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    lt_objTargetRefference.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    lt_objTargetRefference.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    lt_objTargetRefference.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    lt_objTargetRefference.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    lt_objTargetRefference.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    lt_objTargetRefference.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    lt_objTargetRefference.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                    if (lt_objTargetRefference != null)
                    {
                        // The grouping key is the instrument code decoded from the bytes just
                        // copied, so it comes from the same trimmed text the row held.
                        lt_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode);

                        // An existing code reuses its SortedList from the hashtable, so all rows
                        // for that code collect in one list.
                        if (lt_ObjHashtable.Contains(lt_strSymbol))
                        {

                            lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
                            lt_SortedListexpiry = (SortedList<int, CTickerPlantMCXScripInfo>)lt_ObjHashtable[lt_strSymbol];
                            //expiryDate is the key
                            if (!lt_SortedListexpiry.ContainsKey(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate))
                            {
                                // Only the first row read for a code and expiry is stored. Later
                                // rows with the same pair, such as an option sharing an expiry
                                // with its future, are dropped. Rows for code AB with expiries
                                // 300, 100, 300 leave two entries, 100 then 300, and the entry for
                                // 300 is the first row read.
                                lt_SortedListexpiry.Add(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate, lt_objTargetRefference);
                            }
                            lt_ObjHashtable[lt_strSymbol] = lt_SortedListexpiry;

                        }
                        else
                        {
                            // First row seen for a code: a new SortedList is created with this row
                            // as its only entry.
                            lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
                            lt_SortedListexpiry.Add(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate, lt_objTargetRefference);
                            lt_ObjHashtable[lt_strSymbol] = lt_SortedListexpiry;
                        }
                    }
                }
                // The reader is released before the caller's list is touched, so a failure while
                // reading leaves that list as it was.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The caller's list is emptied before the grouped results are added, so this method
            // replaces its contents rather than appending.
            f_objLinkListMCXFAOScripMaster.DeleteAllNodes();
            //insert the records into the linklist
            IDictionaryEnumerator MyEnumerator = lt_ObjHashtable.GetEnumerator();
            while (MyEnumerator.MoveNext())
            {
                // Each node added is a whole SortedList for one code, not a single scrip, so
                // consumers must cast nodes to SortedList<int, CTickerPlantMCXScripInfo>. Codes
                // come out in Hashtable enumeration order, which is not sorted by code.
                f_objLinkListMCXFAOScripMaster.AddNode(MyEnumerator.Value);
            }
            // Returns 0 in all cases that do not throw, including a null reader, which leaves the
            // caller's list empty.
            return 0;
        }
        #endregion
        //*****************************************************
        //Problem Reported At		: GetMCXFAOSymbol
        #region GetMCXFAOScripInfo
        //*****************************************************                
        /// <summary>
        /// GetMCXFAOSymbolForShortcutDataInfo
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="l_nIdentifierUnderlying"></param>
        /// <param name="f_strSymbolInfo"></param>
        /// <returns></returns>
        public short GetMCXFAOSymbolForShortcutDataInfo(int f_nFTCode, int l_nIdentifierUnderlying, ref string f_strSymbolInfo)
        {
            // Uses a local query string, so m_strQueryString keeps its previous text. The reader
            // field is still reused.
            string lt_strQueryString = "";
            string fTable = "MCXFAOScripMaster ";
            string Opttype = "'XX'";
            string lt_strSymbol = "";
            // Looks up instrument codes of rows with the given FT code, the given underlying and
            // option type XX.
            lt_strQueryString = "select distinct( sinstcode) as Symbol from " + fTable + " where nftcode  = " + f_nFTCode + " and sopttype = " + Opttype + " and nIdntUnder = " + l_nIdentifierUnderlying;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(lt_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    lt_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    // Each row overwrites the result, so when several distinct codes match, the
                    // last one read is returned. With no rows, the caller's string stays as
                    // passed.
                    f_strSymbolInfo = lt_strSymbol;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not a symbol was found.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXAllInfo
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetContractTypeRecordsWithSymbol
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            SortedList<int, CTickerPlantMCXScripInfo> lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
            Hashtable lt_ObjHashtable = new Hashtable();
            ArrayList lt_Symbols = new ArrayList();
            CTickerPlantMCXScripInfo lt_objTargetRefference;
            string lt_strSymbol = "";
            // There are four query shapes: with or without an instrument name filter, each with an
            // exact or a prefix symbol match. All of them require option type XX.
            if (f_strInstrument != "")
            {
                // Exact mode compares the code with '='. Prefix mode uses LIKE 'symbol%' and also
                // passes every code when the symbol is empty, because '' = '' is then true. Symbol
                // AB finds only AB in exact mode, and AB and ABC in prefix mode.
                if (f_bExactmatch)
                    m_strQueryString = "select * from MCXFAOScripMaster where (sInstCode = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "') and sopttype ='XX' and sInstName = '" + EscapeSingleQuote(f_strInstrument) + "'";
                else
                    m_strQueryString = "select * from MCXFAOScripMaster where (sInstCode like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' or ''  = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "') and sopttype ='XX' and sInstName = '" + EscapeSingleQuote(f_strInstrument) + "'";
            }
            else
            {
                // Same two symbol forms without restricting sInstName, so rows of any instrument
                // name with option type XX are eligible.
                if (f_bExactmatch)
                    m_strQueryString = "select * from MCXFAOScripMaster where sInstCode = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "' and sopttype ='XX'";
                else
                    m_strQueryString = "select * from MCXFAOScripMaster where (sInstCode like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' or ''  = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "') and sopttype ='XX'";
            }
            // The chosen SQL runs through the shared data layer, and a null reader leads straight
            // to the list-building step with an empty grouping.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The try covers one row. Any exception while reading, converting or grouping
                    // that row is swallowed and the loop goes on, so a failing row is simply
                    // missing from the result and nothing is logged.
                    try
                    {
                        // A new object per row, so entries in different SortedLists never share
                        // state.
                        lt_objTargetRefference = new CTickerPlantMCXScripInfo();
                        lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                        lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        lt_objTargetRefference.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        lt_objTargetRefference.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                        lt_objTargetRefference.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                        lt_objTargetRefference.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        lt_objTargetRefference.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                        lt_objTargetRefference.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                        lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                        lt_objTargetRefference.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                        lt_objTargetRefference.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                        lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                        lt_objTargetRefference.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                        lt_objTargetRefference.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                        lt_objTargetRefference.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                        lt_objTargetRefference.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                        lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                        lt_objTargetRefference.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                        lt_objTargetRefference.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                        lt_objTargetRefference.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                        lt_objTargetRefference.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                        lt_objTargetRefference.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                        if (lt_objTargetRefference != null)
                        {
                            // The code is decoded from the copied bytes, the same way as in
                            // GetContractTypeRecords, so both methods group identical rows under
                            // identical keys.
                            lt_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode);

                            if (lt_ObjHashtable.Contains(lt_strSymbol))
                            {

                                // Unlike GetContractTypeRecords, there is no ContainsKey test. A
                                // second row with an expiry already present makes SortedList.Add
                                // throw ArgumentException, the catch below swallows it, and the
                                // first row for that expiry is the one kept.
                                lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
                                lt_SortedListexpiry = (SortedList<int, CTickerPlantMCXScripInfo>)lt_ObjHashtable[lt_strSymbol];
                                //expiryDate is the key
                                lt_SortedListexpiry.Add(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate, lt_objTargetRefference);
                                lt_ObjHashtable[lt_strSymbol] = lt_SortedListexpiry;

                            }
                            else
                            {
                                // First row for a code creates its SortedList with this row as the
                                // only entry.
                                lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
                                lt_SortedListexpiry.Add(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate, lt_objTargetRefference);
                                lt_ObjHashtable[lt_strSymbol] = lt_SortedListexpiry;
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                // The reader is closed once every row has been tried, including rows whose
                // processing was abandoned in the catch.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            //insert the records into the linklist
            IDictionaryEnumerator MyEnumerator = lt_ObjHashtable.GetEnumerator();
            // Results are appended to the caller's list without clearing it first. One SortedList
            // is added per instrument code, in Hashtable enumeration order.
            while (MyEnumerator.MoveNext())
            {
                f_objLinkListMCXFAOScripMaster.AddNode(MyEnumerator.Value);
            }
            // Returns 0 even when rows were skipped by the catch.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXAllInfo
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetContractTypeRecordsWith
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInforef"></param>
        /// <param name="f_objLinkListMCXFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWith(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInforef, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            SortedList<int, CTickerPlantMCXScripInfo> lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
            Hashtable lt_ObjHashtable = new Hashtable();
            ArrayList lt_Symbols = new ArrayList();
            CTickerPlantMCXScripInfo lt_objTargetRefference;
            string lt_strSymbol = "";
            // Loads every row with option type XX, for every symbol and instrument name.
            m_strQueryString = "select * from MCXFAOScripMaster where sopttype ='XX'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Same per-row try as in GetContractTypeRecordsWithSymbol. A row that fails,
                    // including a duplicate expiry for a code, is skipped without a log entry.
                    try
                    {
                        lt_objTargetRefference = new CTickerPlantMCXScripInfo();
                        lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                        lt_objTargetRefference.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        lt_objTargetRefference.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        lt_objTargetRefference.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                        lt_objTargetRefference.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                        lt_objTargetRefference.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        lt_objTargetRefference.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                        lt_objTargetRefference.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                        lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                        lt_objTargetRefference.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                        lt_objTargetRefference.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                        lt_objTargetRefference.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                        lt_objTargetRefference.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                        lt_objTargetRefference.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                        lt_objTargetRefference.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                        lt_objTargetRefference.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                        lt_objTargetRefference.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                        lt_objTargetRefference.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                        lt_objTargetRefference.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                        lt_objTargetRefference.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                        lt_objTargetRefference.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                        lt_objTargetRefference.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                        lt_objTargetRefference.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                        lt_objTargetRefference.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, lt_objTargetRefference.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                        if (lt_objTargetRefference != null)
                        {
                            // Grouping key taken from the decoded instrument code, as in the two
                            // methods above.
                            lt_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(lt_objTargetRefference.m_objScripDetail.m_btInstrumentCode);

                            if (lt_ObjHashtable.Contains(lt_strSymbol))
                            {

                                // Rows for a known code are added to its existing SortedList. A
                                // duplicate expiry throws there and is swallowed by the catch, so
                                // the first row for each code and expiry is kept.
                                lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
                                lt_SortedListexpiry = (SortedList<int, CTickerPlantMCXScripInfo>)lt_ObjHashtable[lt_strSymbol];
                                //expiryDate is the key
                                lt_SortedListexpiry.Add(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate, lt_objTargetRefference);
                                lt_ObjHashtable[lt_strSymbol] = lt_SortedListexpiry;

                            }
                            else
                            {
                                // First row for a code starts a new SortedList with this row as
                                // its only entry.
                                lt_SortedListexpiry = new SortedList<int, CTickerPlantMCXScripInfo>();
                                lt_SortedListexpiry.Add(lt_objTargetRefference.m_objScripDetail.m_nOriginalExpiryDate, lt_objTargetRefference);
                                lt_ObjHashtable[lt_strSymbol] = lt_SortedListexpiry;
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            //insert the records into the linklist
            IDictionaryEnumerator MyEnumerator = lt_ObjHashtable.GetEnumerator();
            while (MyEnumerator.MoveNext())
            {
                // Appends one SortedList per code to the caller's list without clearing it, in
                // Hashtable enumeration order.
                f_objLinkListMCXFAOScripMaster.AddNode(MyEnumerator.Value);
            }
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXExpiryDateForOptionChain
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXExpiryDateForOptionChain
        /// </summary>
        /// <param name="f_strInstrumentName"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strExpiry"></param>
        /// <returns></returns>
        public short GetMCXExpiryDateForOptionChain(string f_strInstrumentName, string f_strSymbol, string f_strOptionType, ref ArrayList f_strExpiry)
        {
            // Symbol, instrument name and option type are all decoded with
            // RemoveTrailingNullCharAndHandleSingleQoute before being quoted into the SQL.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string l_strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            l_strOptionType = l_strOptionType.Trim();
            // N/A or an empty option type is read as XX, so asking without an option type returns
            // the expiries of XX rows. For example, " N/A " trims to N/A and becomes XX.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            // Symbol and instrument name are compared with LIKE without %, so they match exactly
            // unless they contain wildcard characters. Because the option type is never empty by
            // this point, the query always filters on it.
            m_strQueryString = "select  norgexdt  from MCXFAOScripMaster where sinstcode like '" + l_strSymbol + "' and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') and sinstname like '" + l_strInstrumentName + "'";
            int lt_nExpiryDate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The expiry is read as an Int32 and boxed when it is stored in the ArrayList.
                    lt_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("norgexdt"));
                    // ArrayList.Contains compares the boxed integers by value, so each expiry is
                    // added once, and expiries already in the caller's list before the call are
                    // not added again. Order follows the reader, because the query has no ORDER
                    // BY.
                    if (!f_strExpiry.Contains(lt_nExpiryDate))
                    {
                        f_strExpiry.Add(lt_nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any expiry was found.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXIdentifierForOptionChain
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXIdentifierForOptionChain
        /// </summary>
        /// <param name="f_nFtCode"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nIdentifierOfUnderlying"></param>
        /// <returns></returns>
        public short GetMCXIdentifierForOptionChain(int f_nFtCode, string f_strSymbol, int f_nExpiryDate, ref int f_nIdentifierOfUnderlying)
        {
            // Finds the future for the FT code, expiry and exact symbol: strike 0 and option type
            // XX.
            m_strQueryString = "select * from MCXFAOScripMaster  where nFTCode =" + f_nFtCode + " and nOrgExDt = " + f_nExpiryDate + " and nStkPrice = 0 and sOptType = 'XX' and sinstcode='" + EscapeSingleQuote(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The value is converted through its text form. A DBNull gives an empty
                    // string, and Convert.ToInt32 then throws FormatException. With several rows
                    // the last one read wins; with none, the ref value is unchanged.
                    f_nIdentifierOfUnderlying = Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nidntunder")).ToString());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every path that does not throw, so an unchanged ref value is the
            // caller's only sign of a miss.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXSymbolForOptionChain
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXSymbolForOptionChain
        /// </summary>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strSymbol"></param>
        /// <returns></returns>
        public short GetMCXSymbolForOptionChain(string f_strInstrument, ref ArrayList f_strSymbol)
        {
            string l_strInstrument = "";
            // The instrument name is decoded with RemoveTrailingNullCharAndHandleSingleQoute and
            // compared with LIKE, with no % added.
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            // DISTINCT applies to the pair of code and FT code, so one code with two FT codes
            // appears twice. Rows come back sorted by code.
            m_strQueryString = "select distinct sinstcode as sSymbol , nftcode as FTCode from MCXFAOScripMaster where sinstname like '" + l_strInstrument + "' Order by sinstcode";
            string lt_strSymbol = "";
            string lt_strFTCode = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetString needs a text column and throws on DBNull, unlike the GetValue path
                    // used for the FT code on the next line.
                    lt_strSymbol = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSymbol")).Trim();
                    lt_strFTCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("FTCode")).ToString().Trim();
                    // Each entry has the form FTCode|symbol, with the FT code first: FT code 1234
                    // and symbol AB give 1234|AB. Entries are appended without checking what the
                    // caller's list already holds.
                    f_strSymbol.Add(lt_strFTCode + "|" + lt_strSymbol);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not rows were found.
            return 0;
        }
        #endregion  
      
        //*****************************************************
        //Problem Reported At		: GetExpiryDates
        #region GetExpiryDates
        //*****************************************************
        /// <summary>
        /// GetExpiryDates
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_strInstrument"></param>
        ///  <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
        {
            // There are four query shapes: with or without an instrument name filter, each with an
            // exact or a prefix symbol match. All of them require option type XX.
            if (f_strInstrument != "")
            {
                // Exact mode uses LIKE without %, so it matches the symbol as given, wildcards
                // included. Prefix mode appends %, so AB also finds the expiries of ABC.
                if (f_bExactmatch)
                    m_strQueryString = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster where sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "' AND sOptType = 'XX' AND sinstname ='" + EscapeSingleQuote(f_strInstrument) + "'";
                else
                    m_strQueryString = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster where sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sOptType = 'XX' AND sinstname ='" + EscapeSingleQuote(f_strInstrument) + "'";
            }
            else
            {
                // Same two symbol forms across every instrument name.
                if (f_bExactmatch)
                    m_strQueryString = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster where sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "' AND sOptType = 'XX'";
                else
                    m_strQueryString = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster where sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sOptType = 'XX'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Dates are appended to the caller's list. DISTINCT removes repeats inside
                    // this query, but nothing checks entries already in the list.
                    f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any date was found.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetExpiryDates
        #region GetExpiryDates
        //*****************************************************
        /// <summary>
        /// GetExpiryDates
        /// </summary>
        /// <param name="f_nIdentifierOfTheUnderLying"></param>
        /// <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
        {
            // Every distinct expiry for the underlying, across futures and options of any option
            // type.
            m_strQueryString = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster where nIdntUnder = " + f_nIdentifierOfTheUnderLying;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Appended to the caller's list in reader order, with no check against entries
                    // already there.
                    f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetExpiryDates
        #region GetExpiryDates
        //*****************************************************
        /// <summary>
        /// GetExpiryDates
        /// </summary>
        /// <param name="f_nIdentifierOfTheUnderLying"></param>
        /// <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedListExpiryDates)
        {
            // Reads the delivery start date together with each expiry, so both can be stored per
            // expiry.
            m_strQueryString = "select nDelvStDt,nOrgExDt from MCXFAOScripMaster where nIdntUnder = " + f_nIdentifierOfTheUnderLying;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int lt_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    // Only the first row for an expiry is stored, and expiries already in the
                    // caller's list are kept as they were. The non-generic SortedList compares
                    // keys through IComparable, so every key in it must be an int for these
                    // comparisons to succeed.
                    if (!f_nSortedListExpiryDates.ContainsKey(lt_nOriginalExpiryDate))
                    {
                        // The value is a two-element array: [0] the underlying passed in, [1] the
                        // delivery start date of the first row seen for that expiry.
                        object[] lt_objValuePair = new object[2];
                        lt_objValuePair[0] = f_nIdentifierOfTheUnderLying;
                        lt_objValuePair[1] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                        f_nSortedListExpiryDates.Add(lt_nOriginalExpiryDate, lt_objValuePair);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not rows were found.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOSymbol
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOSymbol
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderLying"></param>
        /// <param name="f_strSymbol"></param>
        /// <returns></returns>
        public short GetMCXFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string f_strSymbol)
        {
            // Lists the distinct instrument codes for the FT code and underlying, with no option
            // type or strike filter.
            m_strQueryString = "select Distinct(sInstCode) as Symbol from MCXFAOScripMaster where nFTCode = " + f_nFTCode + " and nIdntUnder = " + f_nIdentifierOfTheUnderLying;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row overwrites the result, so when several codes match, the last one
                    // read is returned.
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns -1 only when the string is still empty after the loop. A caller passing a
            // non-empty string gets 0 even when no row matched. A null string also leads to 0,
            // because null is not equal to "".
            if (f_strSymbol == "")
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOIdentifierOfTheUnderlying
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOIdentifierOfTheUnderlying
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderLying"></param>
        /// <param name="f_strSymbol"></param>
        /// <returns></returns>
        public short GetMCXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
        {
            // Matches the FT code, the symbol by LIKE without %, and option type XX.
            m_strQueryString = "select nIdntUnder as IdentifierOfTheUnderLying from MCXFAOScripMaster where nFTCode = " + f_nFTCode + " and sInstCode like '" + EscapeSingleQuote(f_strSymbol) + "' and sOptType = 'XX'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The last row read wins. With no rows the ref value is unchanged, and the
                    // method returns 0 either way.
                    f_nIdentifierOfTheUnderLying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("IdentifierOfTheUnderLying"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        #endregion
        //*****************************************************
        //Problem Reported At		: GetMCXFAOIdentifierOfTheUnderlyingAndOptType
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOIdentifierOfTheUnderlyingAndOptType
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderLying"></param>
        /// <param name="f_strSymbol"></param>
        /// <returns></returns>
        public short GetMCXFAOIdentifierOfTheUnderlyingAndOptType(int f_nFTCode, string f_strSymbol, string f_strOptType, int f_nStrikePrice, int l_nExpiryDate, ref int f_nIdentifierOfTheUnderLying)
        {
            // Matches FT code, symbol, option type, expiry and strike. The strike must be in the
            // table's integer form, the one GetMCXFAOStrikePrice divides by 100, so a displayed
            // 1250 is passed as 125000.
            m_strQueryString = "select nIdntUnder as IdentifierOfTheUnderLying from MCXFAOScripMaster where nFTCode = " + f_nFTCode + " and sInstCode like '" + EscapeSingleQuote(f_strSymbol) + "' and sOptType ='" + EscapeSingleQuote(f_strOptType) + "' and nOrgExDt = " + l_nExpiryDate + " and nstkprice = " + f_nStrikePrice;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The last row read wins. The ref value is unchanged when nothing matches, and
                    // the return value is 0 in both cases.
                    f_nIdentifierOfTheUnderLying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("IdentifierOfTheUnderLying"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetIdentifierOfTheUnderlying
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetIdentifierOfTheUnderlying
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderLying"></param>
        /// <param name="f_strSymbol"></param>
        /// <returns></returns>
        public short GetIdentifierOfTheUnderlying(string f_strSymbol, int f_nExpiryDate, ref int f_nIdentifierUnderlying)
        {
            // Uses its own local query string, data layer reference and reader instead of the
            // instance fields, so m_strQueryString and m_objDataReader are left as they were.
            string lt_strQueryString = null;
            CDataLayer l_objDataLayer1 = CDataLayer.DataLayer;

            // Exact symbol and exact expiry. Option type and strike are not filtered, so futures
            // and options of that expiry all qualify, and the last row read decides the value.
            lt_strQueryString = " Select nIdntUnder from MCXFAOScripMaster  where sInstCode = '" + EscapeSingleQuote(f_strSymbol) + "' and nOrgExDt = " + f_nExpiryDate;
            OleDbDataReader l_objDataReader1 = (OleDbDataReader)l_objDataLayer1.ExecuteQuery(lt_strQueryString);
            if (l_objDataReader1 != null)
            {
                while (l_objDataReader1.Read())
                {
                    f_nIdentifierUnderlying = l_objDataReader1.GetInt32(l_objDataReader1.GetOrdinal("nIdntUnder"));
                }
                l_objDataReader1.Close();
                l_objDataReader1.Dispose();
            }
            // Returns 0 in every path that does not throw, whether or not the value changed.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFAOQuickWatch
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOQuickWatch
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_objTickerPlantMCXFAOScripInfo"></param>
        /// <returns></returns>
        public short GetMCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXFAOScripInfo)
        {
            // Like the symbol-and-expiry overload of GetMCXFAOScripInfo, but limited to the
            // future: strike 0 and option type XX.
            m_strQueryString = "select nSegmentId,nMsgCatgry,nInstType,nMsgCode,nMsgTimeSt,sMsgVerson,nMsgLength ,nFTCode ,nInstIdnt ,sInstCode ,nMCXInst ,nPerTrd ,nConStDt ,nLstTrdDt ,nLotSize ,nTickSize ,sInstDesc ,nDelvStDt , nDelvEndDt ,nIndexFlg ,nDafltInx ,nGrpIndex ,nFeedFlg ,nLstModDt ,sInstDel ,sInstInfo ,nMinLot ,nTendStDt ,nTendEndDt ,sCommGrp ,sNmUndComm ,nIdntUnder ,sInstName ,nOrgExDt ,nStkPrice ,sOptType,nCALevel,sPrcQUnit,nPrcQQty ,nTermsDPR ,nDPR ,nTnderInd ,nSettMeth ,nTermsMrg ,nMrgRate ,nBasePrice ,nMaxSTQty ,nMaxSTVal ,nNearID ,nFarId ,sTradUnit,nTrdUFact ,sDelUnit,nPrcNum ,sSpeci,nPrcDenom ,nGnrNumer ,nGnrDenom ,nLstUTm ,sContMoth from MCXFAOScripMaster  where sInstCode = '" + EscapeSingleQuote(f_strSymbol) + "' and nOrgExDt = " + f_nExpiryDate + " and nStkPrice = 0 and sOptType = 'XX'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Fills the caller's existing object, which must already hold its header, detail
                // and byte arrays. The last matching row wins, and with no row the object is
                // untouched.
                while (m_objDataReader.Read())
                {
                    // Same fixed header values as every other fill method in this class.
                    f_objTickerPlantMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    f_objTickerPlantMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    // For this query the expiry and strike copied back always equal f_nExpiryDate
                    // and 0.
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not a row was found.
            return 0;
        }
        #endregion
        //*****************************************************
        //Problem Reported At		: GetMCXOptionQuickWatch
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXOptionQuickWatch
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_objTickerPlantMCXFAOScripInfo"></param>
        /// <returns></returns>
        public short GetMCXOptionQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strStrikePrice, string f_sOptionType, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXFAOScripInfo)
        {
            // A blank strike text leaves this at 0, so the query then looks for rows with strike
            // 0.
            double f_nStrikePrice = 0;
            if (f_strStrikePrice.Trim() != "")
            {
                f_nStrikePrice = Math.Round(Convert.ToDouble(f_strStrikePrice) * 100);
            }
            // The double is placed in the SQL with its default formatting. The scaled value is
            // rounded to a whole number above, so a value such as 1250 prints as "1250".
            m_strQueryString = "select nSegmentId,nMsgCatgry,nInstType,nMsgCode,nMsgTimeSt,sMsgVerson,nMsgLength ,nFTCode ,nInstIdnt ,sInstCode ,nMCXInst ,nPerTrd ,nConStDt ,nLstTrdDt ,nLotSize ,nTickSize ,sInstDesc ,nDelvStDt , nDelvEndDt ,nIndexFlg ,nDafltInx ,nGrpIndex ,nFeedFlg ,nLstModDt ,sInstDel ,sInstInfo ,nMinLot ,nTendStDt ,nTendEndDt ,sCommGrp ,sNmUndComm ,nIdntUnder ,sInstName ,nOrgExDt ,nStkPrice ,sOptType,nCALevel,sPrcQUnit,nPrcQQty ,nTermsDPR ,nDPR ,nTnderInd ,nSettMeth ,nTermsMrg ,nMrgRate ,nBasePrice ,nMaxSTQty ,nMaxSTVal ,nNearID ,nFarId ,sTradUnit,nTrdUFact ,sDelUnit,nPrcNum ,sSpeci,nPrcDenom ,nGnrNumer ,nGnrDenom ,nLstUTm ,sContMoth from MCXFAOScripMaster  where sInstCode = '" + EscapeSingleQuote(f_strSymbol) + "' and nOrgExDt = " + f_nExpiryDate + " and nStkPrice = " + f_nStrikePrice + " and sOptType = '" + EscapeSingleQuote(f_sOptionType) + "'";
            // The option type is quote-escaped and compared with '=', so it must match the stored
            // text exactly.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Fills the caller's existing object; the last matching row wins, and with no row
                // the object keeps its earlier values.
                while (m_objDataReader.Read())
                {
                    // Same fixed header values as every other fill method in this class.
                    f_objTickerPlantMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    f_objTickerPlantMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMCXInstrumentType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXInst"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPermitTrading = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPerTrd"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTrdDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nIndexFlag = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndexFlg"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMinimumLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nOriginalExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    // The strike copied here is the stored integer, the same value the query
                    // matched after scaling by 100.
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQQty"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsDPR"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDailyPriceRange = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTnderInd"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nSettlementMethod = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettMeth"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTermsofMargin = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTermsMrg"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMarginRate = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxSTQty"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTradingUnitFactor = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcNum")));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btSpecification, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nGeneralNumerator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrNumer")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nGeneralDenominator = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGnrDenom")));
                    f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0, f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btContractMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not a row was found.
            return 0;
        }
        #endregion


        //*****************************************************
        //Problem Reported At		: GetMCXFTCode
        #region GetMCXGetLtp
        //*****************************************************
        /// <summary>
        /// GetMCXGetLtp
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderlying"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_objTickerPlantMCXFAOScripInfo"></param>
        /// <returns></returns>
        public short GetMCXFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Same five-part exact match as the cached lookup, but the result goes into a
            // CGetQuoteScripDataInfo, and only a handful of columns are copied. Nothing is read
            // from or added to the scrip cache.
            m_strQueryString = "select nSegmentId,nMsgCatgry,nInstType,nMsgCode,nMsgTimeSt,sMsgVerson,nMsgLength ,nFTCode ,nInstIdnt ,sInstCode ,nMCXInst ,nPerTrd ,nConStDt ,nLstTrdDt ,nLotSize ,nTickSize ,sInstDesc ,nDelvStDt , nDelvEndDt ,nIndexFlg ,nDafltInx ,nGrpIndex ,nFeedFlg ,nLstModDt ,sInstDel ,sInstInfo ,nMinLot ,nTendStDt ,nTendEndDt ,sCommGrp ,sNmUndComm ,nIdntUnder ,sInstName ,nOrgExDt ,nStkPrice ,sOptType,nCALevel,sPrcQUnit,nPrcQQty ,nTermsDPR ,nDPR ,nTnderInd ,nSettMeth ,nTermsMrg ,nMrgRate ,nBasePrice ,nMaxSTQty ,nMaxSTVal ,nNearID ,nFarId ,sTradUnit,nTrdUFact ,sDelUnit,nPrcNum ,sSpeci,nPrcDenom ,nGnrNumer ,nGnrDenom ,nLstUTm ,sContMoth from MCXFAOScripMaster  where nFTCode = " + f_nFTCode + " and nIdntUnder = " + f_nIdentifierOfTheUnderlying + " and nOrgExDt = " + f_nExpiryDate + " and nStkPrice = " + f_nStrikePrice + " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            // A null reader leaves the caller's object untouched, and the method still returns 0.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Text fields are copied as trimmed ASCII bytes into the caller's arrays,
                    // under the same length rule as elsewhere in this class: a longer value
                    // throws, and a shorter one leaves the array's tail as it was.
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    // Tender, delivery and contract start dates are copied as stored integers,
                    // with no conversion.
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvStDt"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelvEndDt"));
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConStDt"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btNameofUnderlyingCommodity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    // The market lot comes from the nMinLot column, narrowed to short by a cast.
                    f_objGetQuoteScripDataInfo.m_nMarketLot = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 whether or not a row was found.
            return 0;
        }
        #endregion

        //*****************************************************
        //Problem Reported At		: GetMCXFTCode
        #region GetMCXGetLtp
        //*****************************************************        
        /// <summary>
        /// GetStrikePrice
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strARrayStrikePrice"> array contains the strike price
        /// </param>
        /// <param name="f_strInstrument">empty string or "" represents all the symbols with that expiry date </param>
        /// <returns></returns>
        public short GetMCXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            // Collects distinct strikes in two forms: a list of display values, and a hashtable
            // from each display value back to the raw table value.
            ArrayList f_ArrayListStrikePrice = new ArrayList();
            Hashtable f_HashTableActualStrikePrice = new Hashtable();
            double lt_nStrikePriceforcheckSaw = 0;
            double lt_nActualStrikePrice = 0;
            // Symbol, instrument and option type are decoded by
            // RemoveTrailingNullCharAndHandleSingleQoute, and the option type is trimmed before
            // use.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int l_nExpiryDate = f_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            l_strOptionType = l_strOptionType.Trim();
            string l_strExecutingQuery;
            // The symbol is compared by LIKE without %. Expiry, option type and instrument name
            // must all match exactly.
            l_strExecutingQuery = "select * from MCXFAOScripMaster where sinstcode like '" + l_strSymbol + "' and ( norgexdt  = " + l_nExpiryDate + ")  and (sopttype  = '" + l_strOptionType + "') and sInstName  = '" + l_strInstrument + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strExecutingQuery);
            if (m_objDataReader != null)
            {
                // Each raw integer strike is scaled by 0.01 and rounded to two places for display,
                // so raw 125050 becomes 1250.5. Math.Round here sends exact midpoints to the even
                // neighbour.
                while (m_objDataReader.Read())
                {
                    //Getting the Strike price from database in integer
                    lt_nStrikePriceforcheckSaw = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstkprice")));
                    //calculating the strike price val in double to display it to user
                    lt_nActualStrikePrice = Math.Round((lt_nStrikePriceforcheckSaw * 0.01), 2);

                    //to remove dulpicay strike price
                    if (!f_ArrayListStrikePrice.Contains(lt_nActualStrikePrice))
                    {
                        // The ArrayList check keeps both collections in step. Each display value
                        // enters the list and the hashtable once, which also keeps Hashtable.Add
                        // from meeting a duplicate key. When two raw values round to the same
                        // display value, only the first raw value is kept.
                        f_ArrayListStrikePrice.Add(lt_nActualStrikePrice);
                        //for handling the case where we we want the record with that strike price from data.No need to calculate again
                        f_HashTableActualStrikePrice.Add(lt_nActualStrikePrice, lt_nStrikePriceforcheckSaw);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // The caller's list receives two items, [0] the ArrayList of display strikes and [1]
            // the Hashtable, appended after anything it already held. A reused list needs clearing
            // first for those two items to sit at indexes 0 and 1.
            f_nArrayStrikePrices.Add(f_ArrayListStrikePrice);
            f_nArrayStrikePrices.Add(f_HashTableActualStrikePrice);
            // Returns 0 even when no strike matched; the two empty collections are still appended.
            return 0;
        }
        #endregion
        //*****************************************************
        //Problem Reported At		: GetMCXFAOStrikePriceForExpiryDate
        #region GetMCXFAOScripInfo
        //*****************************************************
        /// <summary>
        /// GetMCXFAOStrikePriceForExpiryDate
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_ArrayListStrikePrice"></param>
        /// <returns></returns>
        public short GetMCXFAOStrikePriceForExpiryDate(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_ArrayListStrikePrice)
        {
            // Returns raw integer strikes, without the scaling by 0.01 used in
            // GetMCXFAOStrikePrice.
            ArrayList l_ArrayListStrikePrice = new ArrayList();
            Hashtable f_HashTableActualStrikePrice = new Hashtable();
            int lt_nStrikePriceforcheckSaw = 0;
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int l_nExpiryDate = f_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            l_strOptionType = l_strOptionType.Trim();
            string l_strExecutingQuery;
            // Same filter as GetMCXFAOStrikePrice: symbol by LIKE without %, with exact expiry,
            // option type and instrument name.
            l_strExecutingQuery = "select * from MCXFAOScripMaster where sinstcode like '" + l_strSymbol + "' and ( norgexdt  = " + l_nExpiryDate + ")  and (sopttype  = '" + l_strOptionType + "') and sInstName  = '" + l_strInstrument + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strExecutingQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    lt_nStrikePriceforcheckSaw = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstkprice"));

                    // Boxed ints compare by value in Contains, so each strike appears once, in
                    // reader order.
                    if (!l_ArrayListStrikePrice.Contains(lt_nStrikePriceforcheckSaw))
                    {
                        l_ArrayListStrikePrice.Add(lt_nStrikePriceforcheckSaw);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The caller's reference is replaced with the new list, so a list passed in is not
            // modified, and the caller always receives a list even when nothing matched.
            f_ArrayListStrikePrice = l_ArrayListStrikePrice;
            return 0;
        }
        #endregion
    }
}
