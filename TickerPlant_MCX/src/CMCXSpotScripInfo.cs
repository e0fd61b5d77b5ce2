/*
 * Reads spot scrip master rows from the MCXSpotScripMaster table through the shared data layer and
 * copies each row into CTickerPlantMCXScripInfo objects: integer columns go into int or short
 * fields, floating columns are rounded into long fields, and text columns are trimmed,
 * ASCII-encoded and copied into byte-array fields. Lookups by FT code and instrument identifier
 * first check a per-instance Hashtable keyed by the string CreateKey builds, so only the first
 * request for a pair queries the table. Symbol lookups build a linked list of new objects, one per
 * matching row, and the quick-watch lookup fills one caller object by exact code. Every query
 * method overwrites the same query-string and reader fields, so two calls running at once on one
 * instance would interfere.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using TickerPlant_Common;
namespace TickerPlant_MCX
{
    /// <summary>
    /// Holds no scrip data of its own apart from the lookup cache; every other result is written
    /// into objects or lists the caller supplies or receives back by reference.
    /// </summary>
    public class CMCXSpotScripInfo
    {
        /// <summary>
        /// Rebuilt by each query method just before ExecuteQuery, so after a call it holds only the
        /// SQL text of that call's query.
        /// </summary>
        string m_strQueryString = "";
        /// <summary>
        /// Data layer instance read from CDataLayer.DataLayer when this object is created; every
        /// query in the class is executed through it.
        /// </summary>
        TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        /// <summary>
        /// Reassigned by each query method and closed and disposed before that method returns, so
        /// no reader is carried from one call to the next.
        /// </summary>
        System.Data.OleDb.OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache for the single-scrip lookup, keyed by the CreateKey string with the stored scrip
        /// object as the value. Entries are added only by GetMCXSpotScripInfo and nothing in this
        /// class removes them, so for the life of the instance a pair keeps the data loaded on its
        /// first successful lookup.
        /// </summary>
        Hashtable m_objMCXSpotScripInfoHashtable = new Hashtable();

       /// <summary>
       /// Builds the cache key by joining the four numbers with '|'. The separator keeps different
       /// tuples apart: identifiers 1 and 23 give "…|1|23" while 12 and 3 give "…|12|3". Static, so
       /// it needs no instance state.
       /// </summary>
       public static short CreateKey(  int f_nSegmentId, int f_nInstrumentType ,int f_nFTCode,
                                        int f_nInstrumentIdentifier, 
                                        ref string f_strMCXSpotScripKey)
       {
           // Example: segment 2, instrument type 2, FT code 1234 and identifier 56 give
           // "2|2|1234|56". A negative number keeps its minus sign, as in "2|2|-5|56".
           f_strMCXSpotScripKey = f_nSegmentId.ToString() +  '|' + 
                                   f_nInstrumentType.ToString() + '|' + 
                                   f_nFTCode.ToString() + '|' + 
                                   f_nInstrumentIdentifier.ToString();
            // The key goes back through the ref parameter; the return value is 0 on this path.
            return 0;
       }

       /// <summary>
       /// Returns 0 when the scrip is found, either in the cache or as at least one table row, and
       /// -1 otherwise. On a cache hit the ref argument is replaced by the stored object. On a miss
       /// the caller's object is filled in place, so it and its header and detail members must
       /// already exist, and its byte arrays must be long enough for the trimmed text columns.
       /// </summary>
       public short GetMCXSpotScripInfo(int f_nFTCode, int f_nInstrumentIdentifier,
                                        ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
       {
           //All variable Declaration and Initialisation

           short l_ushResult = 0;
           // Filled by CreateKey below and used both for the cache lookup and as the key when a
           // loaded scrip is added.
           String l_strMCXSpotScripInfoKey = "";
           // An FT code of zero is rejected before any key is built or any query is run, so zero
           // never reaches the cache or the table.
           if (f_nFTCode == 0)
           {
               // Arguments are a source name, a method name, the message text and the level value
               // 6 passed to the shared error log.
               CErrorLog.WriteLog("MCXScripInfo.cs", " GetMCXSpotScripInfo()",
                                    "FTCode Zero Found ", 6);
               // The caller's object is left untouched on this path.
               return -1;
           }
           

           // ***** Create a key with which Scrips will be stored in HashTable
           
           if (-1 == CreateKey (2, 2, f_nFTCode, f_nInstrumentIdentifier,
                               ref l_strMCXSpotScripInfoKey))
           {
               CErrorLog.WriteLog("MCXScripInfo.cs", " AddOrUpdateMCXSpotScrip()",
                                   " CreateKey() Failed.", 6);
               m_objDataReader.Close();
               m_objDataReader.Dispose();
               return -1;
           }

           //Check if the incoming scrip already exists in the Hashtable.


           if (m_objMCXSpotScripInfoHashtable.Contains(l_strMCXSpotScripInfoKey))
           {
               // Cache hit: the result flag is set and no database access happens. The key always
               // uses 2 and 2 for its first two parts here, so only entries made by this method
               // can match.
               l_ushResult = 1;
               // The non-generic Hashtable returns object, so the stored value is cast back to the
               // scrip type before it is handed to the caller.
               f_objTickerPlantMCXScripInfo = (CTickerPlantMCXScripInfo)m_objMCXSpotScripInfoHashtable[l_strMCXSpotScripInfoKey];
           }// if(m_objMCXSpotScripInfoHashtable.Contains(MCXSpotScripInfoKey))
           else
           {
                   // Selects a fixed column list filtered on both numbers. The values are ints, so
                   // they go into the text without quotes: FT code 1234 and identifier 56 give
                   // "... where nFTCode = 1234 and nInstIdnt = 56". Some selected columns, such as
                   // nMsgCatgry, nCALevel and sInstDel, are not copied below.
                   m_strQueryString = "select nSegmentId,nMsgCatgry,nInstType,nMsgCode,nMsgTimeSt,sMsgVerson,nMsgLength " +
                                   " ,nFTCode ,nInstIdnt ,sInstCode ,nMCXInst ,nPerTrd ,nConStDt " +
                                   " ,nLstTrdDt ,nLotSize ,nTickSize ,sInstDesc ,nDelvStDt , nDelvEndDt " +
                                   " ,nIndexFlg ,nDafltInx ,nGrpIndex ,nFeedFlg ,nLstModDt ,sInstDel " +
                                   " ,sInstInfo ,nMinLot ,nTendStDt ,nTendEndDt ,sCommGrp ,sNmUndComm " +
                                   " ,nIdntUnder ,sInstName ,nOrgExDt ,nStkPrice ,sOptType" +
                                   " ,nCALevel,sPrcQUnit,nPrcQQty ,nTermsDPR ,nDPR ,nTnderInd " +
                                   " ,nSettMeth ,nTermsMrg ,nMrgRate ,nBasePrice ,nMaxSTQty " +
                                   " ,nMaxSTVal ,nNearID ,nFarId ,sTradUnit,nTrdUFact " +
                                   " ,sDelUnit,nPrcNum ,sSpeci,nPrcDenom ,nGnrNumer " +
                                   " ,nGnrDenom ,nLstUTm ,sContMoth from MCXSpotScripMaster " +
                                   " where nFTCode = " +
                                    f_nFTCode + " and nInstIdnt = " + f_nInstrumentIdentifier;

                   // The data layer's result is cast to OleDbDataReader. A null result skips the
                   // whole block, leaving the flag at 0, so the method returns -1 and nothing is
                   // cached.
                   m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                   // Only a non-null reader is read and then closed; a null one needs no cleanup.
                   if (null != m_objDataReader)
                   {
                       // The try/finally keeps the close and dispose steps running when a row read
                       // or copy throws, for example on a column type mismatch or an array that is
                       // too short.
                       try
                       {
                       // Every matching row is written into the same caller object, so when
                       // several rows match, each one overwrites the previous one and the last
                       // row's values are left in it.
                       while (m_objDataReader.Read())
                       {

                           // The segment and instrument type written into the header are the same
                           // two values used as the first two key parts above.
                           f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                           f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                           // GetOrdinal finds the column by name, so the select list's order does
                           // not matter. GetInt32 throws if the column is not a 32-bit integer or
                           // holds DBNull, which ends the loop and goes through the finally block.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode = (int)m_objDataReader.GetInt32
                                                          (m_objDataReader.GetOrdinal("nFTCode"));

                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier =
                                (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));

                           // Text column pattern: the value is read, converted with ToString (a
                           // DBNull gives an empty string), trimmed, ASCII-encoded and copied into
                           // the start of the fixed byte array. For example "GOLD  " becomes 4
                           // bytes in positions 0–3. Bytes past that length keep whatever they
                           // held before, and non-ASCII characters are encoded as '?'.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                           // The int read from the column is narrowed to short with no range
                           // check, so values outside −32768..32767 wrap: 70000 becomes 4464
                           // (70000 − 65536).
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMCXInstrumentType =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nMCXInst"));

                           // Narrowed to short in the same way as the instrument type above.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPermitTrading =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nPerTrd"));

                           // Stored as the raw int from the column, with no conversion to a date
                           // type.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nContractStartDate =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nConStDt"));

                           // Raw int copy, in the same form as the contract start date.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastTradingDate =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nLstTrdDt"));

                           // Copied as a full int, so no narrowing applies here, unlike the short
                           // fields.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLotSize =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nLotSize"));

                           // Raw int copy; no scaling is applied in this method.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nTickSize"));

                           // Same trim, ASCII-encode and copy pattern; the destination array must
                           // be at least as long as the trimmed description, or BlockCopy throws.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                           // Raw int copies of the delivery start and end columns, with no check
                           // that start comes before end.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryStartDate =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nDelvStDt"));

                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryEndDate =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nDelvEndDt"));

                           // Narrowed to short, so the same wrap applies as for the other short
                           // fields.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIndexFlag =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nIndexFlg"));

                           // Raw int copy of the last-modified column.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastModifiedDate =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nLstModDt"));

                           // The byte count is the trimmed string length, which equals the ASCII
                           // byte count because ASCII uses one byte per character.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentInfo, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                           // Narrowed to short; a stored minimum lot of 40000 would wrap to
                           // −25536.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMinimumLot =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nMinLot"));

                           // Tender period start and end are copied as raw ints in the same way as
                           // the other date columns.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodStartDate =
                                (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));

                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodEndDate =
                                (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));

                           // An empty or DBNull commodity group copies zero bytes and leaves the
                           // array as it was.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);

                           // Same copy pattern for the underlying commodity name.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);

                           // Raw int copy of the underlying identifier column.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nIdntUnder"));

                           // The instrument name is copied with the same trim and ASCII pattern.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                           // The original expiry column is the same one GetMCXAllInfoLinkList
                           // filters on when a nonzero expiry is given.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nOrgExDt"));

                           // Copied as a raw int with no scaling.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nStrikePrice =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nStkPrice"));

                           // Option type text is copied with the same pattern; an empty value
                           // copies nothing.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btOptionType, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                           // Price quote unit text, copied with the same pattern.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);

                           // Raw int copy of the price quote quantity.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nPrcQQty"));

                           // Narrowed to short like the other short fields.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nTermsDPR"));


                           // nDPR is read as a double, so the column must be a floating type or
                           // GetDouble throws. Convert.ToInt64 rounds half to even: 2.5 becomes 2,
                           // 3.5 becomes 4 and 12.75 becomes 13, so any fractional part is lost.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDailyPriceRange =
                               Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));

                           // Narrowed to short.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodIndicator =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nTnderInd"));

                           // Narrowed to short.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nSettlementMethod =
                               (short)m_objDataReader.GetInt32(
                                               m_objDataReader.GetOrdinal("nSettMeth"));

                           // Narrowed to short.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofMargin =
                                (short)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nTermsMrg"));

                           // Rounded the same way as nDPR: a margin rate of 7.5 becomes 8 and 6.5
                           // becomes 6, because halves go to the even neighbour.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMarginRate =
                               Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));

                           // Raw int copy; unlike the other money-like columns it is read with
                           // GetInt32, so the column must be an integer type.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nBasePrice =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nBasePrice"));

                           // Raw int copy of the maximum single-transaction quantity.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nMaxSTQty"));

                           // Read as a double and rounded to long, so a value of 1234567.4 is
                           // stored as 1234567.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue =
                               Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));

                           // Near and far month identifiers are copied as raw ints with no check
                           // against existing scrips.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier =
                                (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));

                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier =
                                (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));

                           // Trading unit text, copied with the same pattern.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btTradingUnit, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                           // Rounded half to even into a long, as with the other double columns.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor =
                               Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));

                           // Delivery unit text, copied with the same pattern.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btDeliveryUnit, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                           // The numerator and denominator columns are each rounded to long on
                           // their own, so their ratio is not kept exactly: 2.5 / 1.5 becomes 2 /
                           // 2.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceNumerator =
                               Convert.ToInt64(m_objDataReader.GetDouble(
                                                m_objDataReader.GetOrdinal("nPrcNum")));

                           // Specification text, copied with the same pattern; a long
                           // specification needs a matching array length.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btSpecification, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);

                           // Rounded to long in the same way as the numerator.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceDenominator =
                               Convert.ToInt64(m_objDataReader.GetDouble(
                                                m_objDataReader.GetOrdinal("nPrcDenom")));

                           // The general numerator and denominator are each rounded to long
                           // separately, like the price pair above.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralNumerator =
                               Convert.ToInt64(m_objDataReader.GetDouble(
                                                m_objDataReader.GetOrdinal("nGnrNumer")));

                           // A stored 0.4 rounds to 0, so code that divides by this value must
                           // handle a zero.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralDenominator =
                               Convert.ToInt64(m_objDataReader.GetDouble(
                                                m_objDataReader.GetOrdinal("nGnrDenom")));

                           // Raw int copy of the last-update column.
                           f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastUpdateTime =
                                (int)m_objDataReader.GetInt32(
                                                m_objDataReader.GetOrdinal("nLstUTm"));

                           // The contract month is the last field copied for each row.
                           Buffer.BlockCopy(
                                Encoding.ASCII.GetBytes(
                                    m_objDataReader.GetValue(
                                    m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0,
                                    f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btContractMonth, 0,
                                    m_objDataReader.GetValue(
                                        m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);


                           // The flag is set only after the whole row has been copied. If a column
                           // read throws partway through, the flag stays unset for that row, the
                           // exception leaves the method after the finally block, and nothing is
                           // cached.
                           l_ushResult = 1;



                           //Since this is first time add the added in the hasttable.
                           if (!(m_objMCXSpotScripInfoHashtable.Contains(l_strMCXSpotScripInfoKey)))
                           {
                               // The Contains check runs on every row, so the add happens only
                               // once, after the first complete row. A second Add with the same
                               // key would make Hashtable throw.
                               m_objMCXSpotScripInfoHashtable.Add(l_strMCXSpotScripInfoKey,
                                                               f_objTickerPlantMCXScripInfo);
                           }// if(!(m_objMCXSpotScripInfoHashtable.Contains(strMCXSpotScripInfoKey)))

                       }//while(m_objDataReader.Read())

                       }
                       finally
                       {
                       // The reader is closed after the loop, also when a row read throws.
                       m_objDataReader.Close();
                       // Runs on both normal exit and exception, so the reader from this query
                       // never stays open.
                       m_objDataReader.Dispose();
                       }

                   }//if(dr!=null)

           }//else part off if(pMCXSpotScripInfoHashtable.Contains(MCXSpotScripInfoKey))

           // Turns the internal flag into the return code: a cache hit or at least one row read
           // gives 0, while zero rows or a null reader give -1. In those cases nothing is cached,
           // so the next call for the same pair queries the table again.
           if (l_ushResult == 1)
               return 0;
           else
               return -1;
       }//GetMCXSpotScripInfo(int f_nFTCode, int f_nInstrumentIdentifier,

       //Get MCXSpotScripInfo as per the portfolio Base symbol and expiry date
       //expiryDate is 0 then get All the instruments in that symbol
       public short GetMCXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
           ref CLINKLIST f_objLinkListMCXSpotScripMaster)
       {
           // Passed by reference to GetMCXAllInfoLinkList; the list returned to the caller is the
           // filtered list below.
           CLINKLIST l_objLinkListMCXSpotScripMaster = new CLINKLIST();

           // A new list for each call, so the caller gets only the scrips that match this
           // portfolio entry and never nodes from an earlier call.
           CLINKLIST l_objFilteredLinkList = new CLINKLIST();
           
           // GetMCXAllInfoLinkList ends with 0 whether or not its query yields a reader, so an
           // empty or failed query gives the caller an empty list along with a 0 result.
           if (-1 == GetMCXAllInfoLinkList(ref l_objLinkListMCXSpotScripMaster, f_objTickerPlantPortFolioInfo, l_objFilteredLinkList))
           {
               // Logs the failure using the same argument layout as the other log calls in this
               // file.
               CErrorLog.WriteLog("MCXScripInfo.cs", " GetMCXSpotScripInfo()",
                                   "  GetMCXAllInfoLinkList() Failed.", 6);
               // On this path the caller's list reference is not changed.
               return -1;
           }
           else
               f_objLinkListMCXSpotScripMaster = l_objFilteredLinkList;


           // The ref argument now refers to the new filtered list, replacing whatever list the
           // caller passed in.
           return 0;

       } // public short GetMCXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXSpotScripMaster)

       //To fill up the LinkList with all the Instrument that Match the Symbol and current Expiry Date
       //If ExpiryDate is Zero then get all the instrunent that is there in that symbol.
       public short GetMCXAllInfoLinkList( ref CLINKLIST f_objLinkListMCXSpotScripMaster, 
                                           CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                           CLINKLIST f_objFilteredLinkList)
       {

           // A new object is created for each row below, so every list node is a separate scrip
           // object rather than one shared buffer.
           CTickerPlantMCXScripInfo l_objTickerPlantMCXScripInfo;

           // The portfolio symbol bytes are turned into a string by the shared CCommonFunctions
           // helper. The same helper is applied again to the result when the query text is built
           // below.
           String l_objstrSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

           // An int converted with ToString is never empty, so in practice only an expiry of 0,
           // which gives "0", selects the query without an expiry filter.
           String l_objstrExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();

           // Decides whether every instrument for the symbol is returned or only those with one
           // original expiry.
           if (l_objstrExpiry == "" ||l_objstrExpiry == "0")
           {
               // LIKE with a trailing % matches by prefix: symbol "ABC" matches the codes "ABC"
               // and "ABCD". An empty symbol gives LIKE '%', which matches every non-null code.
               m_strQueryString = "select * from MCXSpotScripMaster where sInstCode like '" +
                                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objstrSymbol)
                                   + "%'";
               
           }
           else
           {
               // Same prefix match plus an exact nOrgExDt match: expiry 12345 adds "AND nOrgExDt =
               // 12345" to the query.
               m_strQueryString = "select * from MCXSpotScripMaster where sInstCode like '" +
                                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objstrSymbol)
                                   + "%' AND nOrgExDt = " + l_objstrExpiry;

            }

           // "select *" returns every column, and the copy below looks each one up by name, so the
           // select list order does not matter.
           m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

           // A null reader adds no nodes, and the method still returns 0.
           if (null != m_objDataReader)
           {
               // The try/finally closes the reader even if a row copy throws partway through the
               // loop.
               try
               {
               // Each row becomes one node, in the order the reader returns the rows; the query
               // has no ORDER BY.
               while (m_objDataReader.Read())
               {
                   // A fresh object has zero-filled numeric fields, so only this row's values end
                   // up in it. Its byte arrays must already exist, at the size each field needs,
                   // as soon as it is created.
                   l_objTickerPlantMCXScripInfo = new CTickerPlantMCXScripInfo();
                   //Filling the Struture of MCXScripinfo

                   l_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                   // The same fixed header values as in the single-scrip lookup, so these objects
                   // match the cache key's first two parts.
                   l_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                   // The ints are read by column name, and GetInt32 throws on DBNull or a
                   // non-integer column, ending the loop through the finally block.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode = (int)m_objDataReader.GetInt32
                                                  (m_objDataReader.GetOrdinal("nFTCode"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));

                   // The trimmed, ASCII-encoded code is copied into the start of the byte array.
                   // Because the object is new, any bytes after the copied text are zero.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                   // Narrowed to short with wraparound: 70000 becomes 4464.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMCXInstrumentType =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nMCXInst"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPermitTrading =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nPerTrd"));

                   // The date-like columns below are copied as raw ints, with no conversion.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nContractStartDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nConStDt"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastTradingDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLstTrdDt"));

                   // Lot and tick sizes are copied as full ints.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLotSize =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLotSize"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTickSize"));

                   // Description text, copied with the same trim and encode pattern.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryStartDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nDelvStDt"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryEndDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nDelvEndDt"));

                   // Narrowed to short like the other flag-like fields.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIndexFlag =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nIndexFlg"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastModifiedDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLstModDt"));

                   // Instrument info text; a DBNull value gives an empty string and copies
                   // nothing.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentInfo, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                   // Narrowed to short.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMinimumLot =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nMinLot"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodStartDate =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodEndDate =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));

                   // Commodity group and underlying name are copied with the same byte pattern.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);

                   // Raw int copy of the underlying identifier.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nIdntUnder"));

                   // Instrument name text, same pattern.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                   // This is the column the optional expiry filter above compares against.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nOrgExDt"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nStrikePrice =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nStkPrice"));

                   // Option type and price quote unit text, same pattern.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btOptionType, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);

                   // Raw int copy of the price quote quantity.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nPrcQQty"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTermsDPR"));


                   // Double read rounded half to even into a long: 2.5 becomes 2 and 3.5 becomes
                   // 4.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDailyPriceRange =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodIndicator =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTnderInd"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nSettlementMethod =
                       (short)m_objDataReader.GetInt32(
                                       m_objDataReader.GetOrdinal("nSettMeth"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofMargin =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTermsMrg"));

                   // Margin rate rounded the same way: 7.5 becomes 8.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMarginRate =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nBasePrice =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nBasePrice"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nMaxSTQty"));

                   // Double read of the maximum single-transaction value, rounded to long.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));

                   // Trading unit text, same pattern.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btTradingUnit, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                   // Rounded to long, so a fractional trading unit factor loses its fraction.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btDeliveryUnit, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                   // Price numerator and denominator are rounded separately, as in the
                   // single-scrip lookup.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceNumerator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nPrcNum")));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btSpecification, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceDenominator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nPrcDenom")));

                   // General numerator and denominator are rounded separately, so a value below
                   // 0.5 becomes 0.
                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralNumerator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nGnrNumer")));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralDenominator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nGnrDenom")));

                   l_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastUpdateTime =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLstUTm"));

                   // Contract month is the last column copied before the node is added.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0,
                            l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btContractMonth, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);

                   //Add the structure in the filtered link list passed.
                   f_objFilteredLinkList.AddNode(l_objTickerPlantMCXScripInfo);

               }// while(m_objDataReader.Read())

               }
               finally
               {
               // The reader is closed after the rows are read, also when a read throws.
               m_objDataReader.Close();
               // Runs after the loop or after an exception. Nodes added before an exception stay
               // in the filtered list, but the exception still leaves the method.
               m_objDataReader.Dispose();
               }

           }// if(dr!=null)

           // Returned whether or not any row matched or a reader was obtained.
           return 0;

       }// GetMCXAllInfoLinkList(ref CLINKLIST f_objLinkListMCXSpotScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)

       //This function is Used to get the different Spot Symbol
       public short GetMCXSpotSymbol(ref ArrayList f_strArrayListSymbol)
       {

           // Holds each symbol as it is read before it is appended to the caller's list.
           string l_strMCXSpotSymbol = "" ;

           // Returns each distinct stored instrument code once, under the alias Symbol, which is
           // the name the read below uses.
           m_strQueryString = "select distinct(sInstCode) as Symbol from MCXSpotScripMaster " + " ";

           // Same cast of the data layer result as in the other query methods.
           m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

           // A null reader leaves the caller's list unchanged and still returns 0.
           if (null != m_objDataReader)
           {
               // The rows come in whatever order the database returns them; the query has no ORDER
               // BY.
               while (m_objDataReader.Read())
               {
                   // A DBNull code becomes an empty string after ToString, so an empty symbol can
                   // be appended.
                   l_strMCXSpotSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                   
                   // Appended to the caller's list without clearing it first, so earlier contents
                   // are kept. The caller must pass a list that is not null.
                   f_strArrayListSymbol.Add(l_strMCXSpotSymbol);
               }//while(m_objDataReader.Read())

               // Close and Dispose run after the last row has been read, without a try/finally
               // around the loop.
               m_objDataReader.Close();
               m_objDataReader.Dispose();

           }//if(dr!=null)

           // Returned whether or not any symbols were added.
           return 0;
       }
 
       //This Function is Used to Get the Quick Watch Which Will be Containing Spot Scrip  Data
       public short GetMCXSpotQuickWatch(string f_strSymbol, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXFAOScripInfo)
       {
           // Exact match on the instrument code. Single quotes are doubled so a quote inside the
           // symbol stays part of the literal: AB'C becomes 'AB''C'. A null symbol becomes '' and
           // matches only empty codes. The cache is neither read nor updated here.
           m_strQueryString = "select nSegmentId,nMsgCatgry,nInstType,nMsgCode,nMsgTimeSt,sMsgVerson,nMsgLength " +
                           " ,nFTCode ,nInstIdnt ,sInstCode ,nMCXInst ,nPerTrd ,nConStDt " +
                           " ,nLstTrdDt ,nLotSize ,nTickSize ,sInstDesc ,nDelvStDt , nDelvEndDt " +
                           " ,nIndexFlg ,nDafltInx ,nGrpIndex ,nFeedFlg ,nLstModDt ,sInstDel " +
                           " ,sInstInfo ,nMinLot ,nTendStDt ,nTendEndDt ,sCommGrp ,sNmUndComm " +
                           " ,nIdntUnder ,sInstName ,nOrgExDt ,nStkPrice ,sOptType" +
                           " ,nCALevel,sPrcQUnit,nPrcQQty ,nTermsDPR ,nDPR ,nTnderInd " +
                           " ,nSettMeth ,nTermsMrg ,nMrgRate ,nBasePrice ,nMaxSTQty " +
                           " ,nMaxSTVal ,nNearID ,nFarId ,sTradUnit,nTrdUFact " +
                           " ,sDelUnit,nPrcNum ,sSpeci,nPrcDenom ,nGnrNumer " +
                           " ,nGnrDenom ,nLstUTm ,sContMoth from MCXSpotScripMaster " +
                           " where sInstCode = '" + (f_strSymbol ?? "").Replace("'", "''") + "'";

           // A null reader skips the copy, leaves the caller's object unchanged and still returns
           // 0.
           m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

           // Only a non-null reader is read and closed.
           if (null != m_objDataReader)
           {
               // The try/finally closes the reader whether the loop ends normally or through an
               // exception.
               try
               {
               // Every row with the exact code is written into the same caller object, so the last
               // row's values remain. The 0 return does not show whether any row matched.
               while (m_objDataReader.Read())
               {

                   // The same fixed header values as in the other two loaders, written into the
                   // caller's object.
                   f_objTickerPlantMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                   f_objTickerPlantMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                   // Reads and casts work as in GetMCXSpotScripInfo: columns are found by name,
                   // and GetInt32 throws on DBNull.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nFTCode = (int)m_objDataReader.GetInt32
                                                  (m_objDataReader.GetOrdinal("nFTCode"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nInstrumentIdentifier =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));

                   // The caller's arrays are reused, so when this row's text is shorter than the
                   // last value stored in the array, the extra old bytes stay after it.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                   // Narrowed to short with wraparound, as in the other loaders.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMCXInstrumentType =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nMCXInst"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPermitTrading =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nPerTrd"));

                   // Contract, trading, delivery and tender dates below are copied as raw ints.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nContractStartDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nConStDt"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastTradingDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLstTrdDt"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLotSize =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLotSize"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTickSize =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTickSize"));

                   // Description text, same pattern; the destination array must fit the trimmed
                   // text.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDeliveryStartDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nDelvStDt"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDeliveryEndDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nDelvEndDt"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nIndexFlag =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nIndexFlg"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastModifiedDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLstModDt"));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentInfo, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstInfo")).ToString().Trim().Length);

                   // Narrowed to short.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMinimumLot =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nMinLot"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodStartDate =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodEndDate =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btCommodityGroup, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sCommGrp")).ToString().Trim().Length);

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sNmUndComm")).ToString().Trim().Length);

                   // Raw int copy of the underlying identifier.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nIdntUnder"));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

                   // Original expiry copied as a raw int.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nOriginalExpiryDate =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nOrgExDt"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nStrikePrice =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nStkPrice"));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btOptionType, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sPrcQUnit")).ToString().Trim().Length);

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceQuoteQuantity =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nPrcQQty"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTermsDPR"));


                   // Rounded half to even from the double column into a long, as in the other
                   // loaders.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nDailyPriceRange =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDPR")));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTenderPeriodIndicator =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTnderInd"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nSettlementMethod =
                       (short)m_objDataReader.GetInt32(
                                       m_objDataReader.GetOrdinal("nSettMeth"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTermsofMargin =
                        (short)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nTermsMrg"));

                   // Margin rate rounded the same way.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMarginRate =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMrgRate")));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nBasePrice =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nBasePrice"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nMaxSTQty"));

                   // Maximum single-transaction value rounded to long.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxSTVal")));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNearID"));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier =
                        (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFarId"));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btTradingUnit, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);

                   // Trading unit factor rounded to long.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nTradingUnitFactor =
                       Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTrdUFact")));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btDeliveryUnit, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim().Length);

                   // Price numerator and denominator are rounded independently of each other.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceNumerator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nPrcNum")));

                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btSpecification, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sSpeci")).ToString().Trim().Length);

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nPriceDenominator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nPrcDenom")));

                   // General numerator and denominator are rounded independently, so either one
                   // can become 0.
                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nGeneralNumerator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nGnrNumer")));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nGeneralDenominator =
                       Convert.ToInt64(m_objDataReader.GetDouble(
                                        m_objDataReader.GetOrdinal("nGnrDenom")));

                   f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_nLastUpdateTime =
                        (int)m_objDataReader.GetInt32(
                                        m_objDataReader.GetOrdinal("nLstUTm"));

                   // Contract month is the last field copied for each row.
                   Buffer.BlockCopy(
                        Encoding.ASCII.GetBytes(
                            m_objDataReader.GetValue(
                            m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim()), 0,
                            f_objTickerPlantMCXFAOScripInfo.m_objScripDetail.m_btContractMonth, 0,
                            m_objDataReader.GetValue(
                                m_objDataReader.GetOrdinal("sContMoth")).ToString().Trim().Length);


               }//while (m_objDataReader.Read()) 

               }
               finally
               {
               // The reader is closed here whether or not a row read throws.
               m_objDataReader.Close();
               // Always reached once the reader exists, so the reader from this query is released
               // before the method returns or throws.
               m_objDataReader.Dispose();
               }

           }//if (m_objDataReader != null) 

           // Returned for a found scrip, no rows or a null reader alike; callers must check the
           // filled fields to tell whether a scrip was found.
           return 0;


       }//GetMCXSpotQuickWatch(string f_strSymbol, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXFAOScripInfo)


    }//MCXScripInfo

}//TickerPlant_MCX
