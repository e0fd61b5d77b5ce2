/*
 * Reads contract records from the BSEINXScripMaster table through the data layer and turns them
 * into CTickerPlantBSEINXScripInfo objects, get-quote fields, or lists of distinct expiry dates
 * and strike prices. Every method that queries follows the same path. It builds SQL text in
 * m_strQueryString from the caller's filters, runs it with m_objDataLayer.ExecuteQuery, and reads
 * the OleDbDataReader kept in m_objDataReader. It then closes and disposes that reader. When
 * ExecuteQuery yields null, the method returns 0 and leaves its outputs as they were. Most lookups
 * share these filter rules: FUTURE and OPTION widen to FUT% and OPT% patterns, SPOT selects INDEX
 * or FX rows, and a zero value or empty string turns a condition off. Stored strike prices are
 * integers scaled by 10000. The static key builders join contract fields with '|', and
 * CheckFileSizeIntegrity tests that a file length is a whole number of fixed-size records.
 */
using System;

using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Defines the provisions for scrip details stored in the Database.
    /// </summary>
    public class CBSEINXScripInfo
    {
        /// <summary>
        /// Shared by every query method below. Each one assigns the reader returned by ExecuteQuery
        /// here, reads it to the end, then closes and disposes it before returning. The field
        /// therefore holds an open reader only while a single method is running.
        /// </summary>
        private OleDbDataReader m_objDataReader;

        /// <summary>
        /// Holds the SQL text of the latest query built by any method. Each method overwrites it
        /// before calling ExecuteQuery, so after a call it shows the exact statement that call ran.
        /// </summary>
        private String m_strQueryString = "";

        /// <summary>
        /// Taken from the static CDataLayer.DataLayer member when an instance is created. Every
        /// query in this class goes through its ExecuteQuery method. The result is cast to
        /// OleDbDataReader and treated as "no rows" when it is null.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        /// <summary>
        /// Cached result of the last GetMaxLastUpdateTime call that got a reader. It stays 0 until
        /// then, and is also set to 0 when the table is empty, because max() over no rows returns
        /// NULL.
        /// </summary>
        private int m_nMaxLastUpdatetime = 0;
        /// <summary>
        /// Cached result of the last GetMinLastUpdateTime call that got a reader. It follows the
        /// same rules as the max value above: 0 before the first call and 0 for an empty table.
        /// </summary>
        private int m_nMinLastUpdatetime = 0;

        //Owned
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// All state comes from the field initializers above, including the data layer reference
        /// that is fetched as part of construction.
        /// </summary>
        public CBSEINXScripInfo()
        {

        }

        /// <summary>
        /// Returns the largest nlut value in BSEINXScripMaster and records it in
        /// m_nMaxLastUpdatetime. An empty table gives 0. If ExecuteQuery yields no reader, it also
        /// returns 0 but leaves the cached field untouched.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxTime = 0;
            // The aggregate is aliased as maxtime so the reader can find the column by that name
            // below instead of by position.
            m_strQueryString = "select max(nlut) as maxtime from BSEINXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // An aggregate query without GROUP BY yields one row, so this loop normally runs
                // once. Written as a loop, it also copes with a reader that returns no rows.
                while (m_objDataReader.Read())
                {
                    // IsDBNull covers the empty-table case. max over no rows is NULL, GetInt32 is
                    // never called on it, and nMaxTime keeps its starting value of 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // The cache is written only inside the null check. A query that produced no reader
                // still returns 0 but keeps the previously cached maximum.
                m_nMaxLastUpdatetime = nMaxTime;
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxTime;
        }

        /// <summary>
        /// Same pattern as GetMaxLastUpdateTime, but it takes the smallest value of the nlstuptm
        /// column (not nlut) and caches it in m_nMinLastUpdatetime. An empty table or a null reader
        /// gives 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinTime = 0;
            m_strQueryString = "select min(nlstuptm) as mintime from BSEINXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Guards against the NULL that min() returns on an empty table, so nMinTime
                    // stays 0 in that case.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                // Written only when a reader was obtained. A null reader leaves the previous
                // cached minimum in place while the method returns 0.
                m_nMinLastUpdatetime = nMinTime;
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinTime;
        }

        /// <param name="f_nFileSize"> 
        /// The size of the BSEINX scrip file.
        /// </param>        
        /// <returns>
        /// CheckFileSizeIntegrity returns '0' on success.<BR>
        /// CheckFileSizeIntegrity returns '-1' in failure.<BR>
        /// </returns>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Marshal.SizeOf on a new tagInfoFeedBSEINXScripInfo gives the unmanaged size of one
            // record, and the file passes when its length is an exact multiple of it. With a
            // record size of, say, 200 bytes, a 6000-byte file gives 6000 % 200 = 0 and returns 0,
            // while 6100 bytes leaves 100 and returns -1. A zero-length file also returns 0, since
            // 0 % n is 0.
            if (0 == f_nFileSize % Marshal.SizeOf(new tagInfoFeedBSEINXScripInfo()))
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <param name="f_strBSEINXScripKey">        
        /// f_strBSEINXScripKey is 'output' parameter which forms the Key (for BSEINXScripMaster Hashtable) from the fields.<BR>
        /// </param>        
        /// <returns>
        /// CreateKey returns '0'.
        /// </returns>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType,
                                      Int32 f_nContractTokenNo, Int32 f_nAssetCode,
                                      Byte[] f_btAssetSymbol,
                                      Int32 f_nFTCode,
                                      Byte[] f_btInstrumentName,
                                      Int32 f_nExpiryDate,
                                      Int32 f_nStrikePrice,
                                      Byte[] f_btOptionType,
                                      ref String f_strBSEINXScripKey)
        {
            // Joins ten fields with '|' in this order: segment, instrument type, contract token,
            // asset code, FT code, asset symbol, instrument name, expiry, strike, option type. The
            // FT code comes before the symbol even though the parameters list it after. The chain
            // starts with a string from ToString, so every later + is string concatenation. An int
            // + '|' at the front would instead add the char code numerically. Example: 64, 1,
            // 1001, 5, FT code 7, symbol "ABC", name "XYZ", expiry 12345, strike 0, type "XX" give
            // "64|1|1001|5|7|ABC|XYZ|12345|0|XX".
            f_strBSEINXScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nContractTokenNo + '|' + f_nAssetCode + '|' + f_nFTCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btAssetSymbol) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' + f_nExpiryDate + '|' + f_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            // Every path returns 0; the ref string is the real output.
            return 0;
        }

        /// <param name="f_strBSEINXScripKey">        
        /// f_strBSEINXScripKey is 'output' parameter which forms the Key (for PortFolio Table) from the fields.<BR>
        /// </param>        
        /// <returns>
        /// CreatePortFolioKey returns '0'.
        /// </returns>
        public static Int16 CreatePortFolioKey(Int32 f_nSegmentId, Int32 f_nInstrumentType,
                                               Int32 f_nContractTokenNo, Int32 f_nAssetCode,
                                               Byte[] f_btAssetSymbol,
                                               Int32 f_nFTCode,
                                               Byte[] f_btInstrumentName,
                                               Int32 f_nExpiryDate,
                                               Int32 f_nStrikePrice,
                                               Byte[] f_btOptionType,
                                               ref String f_strBSEINXScripKey)
        {
            // Produces exactly the same string as CreateKey for the same arguments, field for
            // field and in the same order. A key built here for a portfolio entry therefore equals
            // the key CreateKey builds for the same contract.
            f_strBSEINXScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nContractTokenNo + '|' + f_nAssetCode + '|' + f_nFTCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btAssetSymbol) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' + f_nExpiryDate + '|' + f_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return 0;
        }

        /// <summary>
        /// Appends one new CTickerPlantBSEINXScripInfo per matching BSEINXScripMaster row to the
        /// caller's list. It matches on the portfolio's symbol as a prefix, expiry (0 means any),
        /// option type (empty means any) and instrument name. Nodes already in the list stay, and
        /// the ref parameter itself is never reassigned.
        /// </summary>
        public Int16 GetBSEINXScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref CLINKLIST f_objLINKLIST)
        {
            // The portfolio fields are byte arrays. Each is turned into a string through
            // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute before it goes between
            // quotes in the SQL text.
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            Int32 nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            Int32 nContractTokenNo = f_objTickerPlantPortFolioInfo.m_nInstrumentId;

            String strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            String strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            Int32 nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 10000);

            // Replaced by a new instance on every row below, so each list node is a distinct
            // object rather than one object added many times.
            CTickerPlantBSEINXScripInfo objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();

            // Only the exact words FUTURE and OPTION are widened to a LIKE pattern that matches
            // every name starting with FUT or OPT. Any other name, such as a specific FUT-prefixed
            // one, is matched as given.
            if ("FUTURE" == strInstrumentName) strInstrumentName = "FUT%";//to get all the future contracts
            if ("OPTION" == strInstrumentName) strInstrumentName = "OPT%";// to get all the option contracts

            // Trace for symbol ABC, expiry 0, empty option type and FUTURE. The pattern 'ABC%'
            // matches ABC and ABCD alike. "nExpdate = 0 or 0 = 0" is true for every row, and
            // "sOpttype like '' or '' = ''" is true as well. That leaves every FUT% row whose
            // symbol starts with ABC. With expiry 12345, the middle clause keeps only rows with
            // nExpdate 12345.
            m_strQueryString = "Select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "%'" +
                "  and ( nExpdate = " + nExpiryDate + " or 0 = " + nExpiryDate + ")" +
                "  and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sInstname  like '" + strInstrumentName + "'";
            // SPOT is not remapped above, so it reaches this test unchanged. The whole query is
            // then rebuilt to accept rows named INDEX or FX in place of the instrument name test.
            if ("SPOT" == strInstrumentName)
            {

               m_strQueryString = "Select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "%'" +
                "  and ( nExpdate = " + nExpiryDate + " or 0 = " + nExpiryDate + ")" +
                "  and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and (sInstname  like 'INDEX' or sInstname like 'FX')";

            }
            // A null result means no reader was produced. The method then skips the read loop,
            // leaves the list as it was and still returns 0.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                    // The segment id is not read from the table. Every object built in this class
                    // gets the fixed value 64 in its header, while the instrument type comes from
                    // nInstype.
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    // Integer columns are read with GetInt32, which expects a non-null 32-bit
                    // integer in each of these columns. The (Int32) casts only restate the return
                    // type.
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstype"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                    // Each string column is trimmed, encoded as ASCII and copied into a fixed byte
                    // array of the detail. ASCII encoding gives one byte per character, so the
                    // trimmed string length equals the byte count used as the copy length. Each
                    // value must fit its destination array, because Buffer.BlockCopy throws
                    // ArgumentException when the count exceeds it. Bytes past the copied length
                    // keep their old contents, which for a new object are zeros.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                    // nLut is the column that GetMaxLastUpdateTime aggregates (spelled nlut
                    // there), so each object carries the per-row value behind that maximum.
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));
                    // The node is appended only after all of its fields are filled. An exception
                    // while reading a row propagates out of the method, and the rows already added
                    // stay in the list.
                    f_objLINKLIST.AddNode(objTickerPlantBSEINXScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not any rows matched; callers learn the outcome from what was
            // added to the list.
            return 0;
        }

        /// <summary>
        /// Looks up one contract and copies the matching row into the object the caller supplies.
        /// It first builds a key with CreateKey, using segment 64 and instrument type 1. If
        /// m_objScripInfoHashtable already holds that key, it returns 0 with no query. Otherwise it
        /// queries by exact symbol, strike (0 means any), exact expiry, option type and instrument
        /// name, with separate query forms for EQUITY and for INDEX/FX.
        /// </summary>
        public Int16 GetBSEINXScripInfo(Int32 f_nContractTokenNo, Int32 f_nAssetCode,
                                        Byte[] f_btAssetSymbol,
                                        Int32 f_nFTCode,
                                        Byte[] f_btInstrumentName,
                                        Int32 f_nExpiryDate,
                                        Int32 f_nStrikePrice,
                                        Byte[] f_btOptionType,
                                        CTickerPlantBSEINXScripInfo f_objTickerPlantBSEINXScripInfo)
        {
            Int16 nRetval = 0;
            String strKey = "";
            // The key's fields are the caller's arguments plus the fixed segment 64 and instrument
            // type 1, so the same contract arguments always yield the same key string.
            if (-1 == CreateKey(64, 1, f_nContractTokenNo, f_nAssetCode,
                                f_btAssetSymbol,
                                f_nFTCode,
                                f_btInstrumentName,
                                f_nExpiryDate,
                                f_nStrikePrice,
                                f_btOptionType,
                                ref strKey))
            {
                CErrorLog.WriteLog("BSEINXScripInfo.cs", " GetBSEINXScripInfo()", " CreateKey() Failed.", 42);
                return -1;
            }
            // These conversions happen after the key is built. The key uses the raw byte arrays
            // through RemoveTrailingNullChar, while the query uses these strings.
            String strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            String strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentName);
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btAssetSymbol);
            // The strike arrives in its stored integer form and is converted to Double only for
            // string concatenation. Any Int32 value prints as plain digits with no decimal part;
            // for example, 1525000 appears in the SQL as 1525000.
            Double dStrikePrice = Convert.ToDouble(f_nStrikePrice);
            strOptionType = strOptionType.Trim();
            // An empty or N/A option type becomes XX, except for INDEX and FX. For other
            // instruments this means the '' = '' branch of the option clause cannot fire. For
            // example, a future passed with N/A is searched with sOpttype like 'XX'. An INDEX with
            // an empty type keeps it, but the INDEX/FX query below has no option clause.
            if ((("N/A" == strOptionType) || ("" == strOptionType)) && ("INDEX" != strInstrumentName) && ("FX" != strInstrumentName))
            {
                strOptionType = "XX";
            }

            // StartsWith is used here instead of the equality tests used elsewhere. Any name that
            // begins with FUT or OPT, including FUTURE and OPTION themselves, is widened to the
            // whole family.
            if (strInstrumentName.StartsWith("FUT")) strInstrumentName = "FUT%";//- to get all the future contracts
            if (strInstrumentName.StartsWith("OPT")) strInstrumentName = "OPT%";// - to get all the option contracts

            // A hit returns 0 immediately and no query runs. The check comes after the strings
            // above are prepared but before m_strQueryString is changed.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nRetval = 1;
                f_objTickerPlantBSEINXScripInfo = (CTickerPlantBSEINXScripInfo)m_objScripInfoHashtable[strKey];
                return 0;
            }
            else
            {
                // Default form: the symbol must match exactly (no % is appended), strike 0 means
                // any strike, and the expiry must be equal, with no 0-means-any. Option type and
                // instrument name follow. Trace for ABC, strike 0, expiry 12345, option XX and
                // OPT%: rows need sAsetsymb like 'ABC', nExpdate = 12345, sOpttype like 'XX' and a
                // sInstname starting with OPT.
                m_strQueryString = "Select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                                   " and (nStrikepr = " + dStrikePrice + " or 0 = " + dStrikePrice + ")" +
                                   " and nExpdate = " + f_nExpiryDate + 
                                   "  and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sInstname  like '" + strInstrumentName + "'";

                // EQUITY replaces the default and drops the option type clause, so the XX
                // substitution above does not restrict equity rows.
                if ("EQUITY" == strInstrumentName)
                {
                    m_strQueryString = "Select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                                       " and (nStrikepr = " + dStrikePrice + " or 0 = " + dStrikePrice + ")" +
                                       " and nExpdate = " + f_nExpiryDate +
                                       " and sInstname  like '" + strInstrumentName + "'";
                }
                
                // INDEX and FX share one query that accepts either name. Asking for INDEX can
                // therefore also return an FX row with the same symbol, strike and expiry.
                if("INDEX" == strInstrumentName || "FX" == strInstrumentName)
                {
                    m_strQueryString = "Select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                                       " and (nStrikepr = " + dStrikePrice + " or 0 = " + dStrikePrice + ")" +
                                       " and nExpdate = " + f_nExpiryDate +
                                       " and (sInstname  like 'INDEX' or sInstname  like 'FX')";
                }
            }

            // Reached only on a cache miss, since a hit has already returned.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Every matching row is written into the same caller-supplied object, so with
                // several matches the integer fields end up holding the last row's values. The
                // byte arrays are not cleared between rows. A shorter string from a later row
                // overwrites only its own length and keeps the tail of the earlier one.
                while (m_objDataReader.Read())
                {
                    // The caller's object must already have its header, its detail and their byte
                    // arrays allocated, since nothing here creates them before writing.
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstype"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            if (nRetval == 1)
            {
                return 0;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs the instrument-only query of GetBSEINXAllInfoLinkListforQuickWatch and hands the
        /// caller the list of matches. The caller's reference is replaced rather than appended to,
        /// so after the call it points at a new list, not the one passed in.
        /// </summary>
        public Int16 GetBSEINXScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                     ref CLINKLIST f_objLinkListBSEINXScripMaster)
        {
            // Receives the same nodes as the filtered list. It is local, so only the filtered list
            // is handed back.
            CLINKLIST objLinkListBSEINXScripMaster = new CLINKLIST();
            CLINKLIST objFilteredLinkList= new CLINKLIST();
            
            // Both lists start empty and end holding the same node sequence. A -1 from the helper
            // is logged and passed on, with the caller's reference left unchanged.
            if (-1 == GetBSEINXAllInfoLinkListforQuickWatch(ref objLinkListBSEINXScripMaster, f_objTickerPlantPortFolioInfo,  objFilteredLinkList))
            {
                CErrorLog.WriteLog("BSEINXDataInfo.cs", " GetBSEINXScripInfoForQuickWatch()", "  GetBFXAllInfoLinkListforQuickWatch() Failed.", 41);
                return -1;
            }

            // Assigned through ref, so the caller's variable now refers to objFilteredLinkList.
            f_objLinkListBSEINXScripMaster = objFilteredLinkList;

            return 0;
        }

        /// <summary>
        /// Loads every row whose instrument name matches the portfolio's instrument, ignoring
        /// symbol, expiry, strike and option type, and appends each new object to both lists. The
        /// two lists end up holding the same instances, so a change made through one is visible
        /// through the other.
        /// </summary>
        public Int16 GetBSEINXAllInfoLinkListforQuickWatch(ref CLINKLIST f_objLinkListBSEINXScripMaster,
                                                     CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            // Only the instrument field of the portfolio entry is used; its other fields play no
            // part in this query.
            String strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            CTickerPlantBSEINXScripInfo objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();

            if ("FUTURE" == strInstrumentName) strInstrumentName = "FUT%";//to get all the future contracts
            if ("OPTION" == strInstrumentName) strInstrumentName = "OPT%";// to get all the option contracts

            // Trace for OPTION: the pattern becomes OPT%, so every row whose sinstname starts with
            // OPT is read. No other condition narrows the result.
            m_strQueryString = "select * from BSEINXScripMaster where sinstname like '" + strInstrumentName + "'";

            if ("SPOT" == strInstrumentName)
            {

                // For SPOT, the where clause is only the two LIKE tests joined by OR, so every
                // INDEX and FX row in the table is returned.
                m_strQueryString = "select * from BSEINXScripMaster where sinstname like 'INDEX' or sInstname like 'FX'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row keeps the nodes distinct. Reusing one object would make
                    // every node show the last row.
                    objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstype"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));
                    // The same instance goes into both lists; neither list receives a copy.
                    f_objFilteredLinkList.AddNode(objTickerPlantBSEINXScripInfo);
                    f_objLinkListBSEINXScripMaster.AddNode(objTickerPlantBSEINXScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 in every case, including when no reader was produced and no nodes were
            // added.
            return 0;
        }

        /// <summary>
        /// Collects the distinct expiry dates for a symbol, option type and instrument.
        /// f_bExactmatch chooses between an exact and a prefix symbol match. Dates are appended to
        /// the caller's ArrayList in the order the reader returns them, with no sorting. Values
        /// already in the list are not added again.
        /// </summary>
        public Int16 GetExpiryDates( String f_strSymbol, bool f_bExactmatch, String f_strInstrument, String f_strOptionType, ref ArrayList f_nArrayExpiryDates)
        {
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            String strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            String strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            // Trimmed before the test, so a value padded with spaces around N/A is still
            // recognised as N/A.
            strOptionType = strOptionType.Trim();
            // Because an empty type becomes XX, the '' = '' branch of the option clause below is
            // never true in this method, and rows are selected by sOpttype alone. There is no
            // INDEX or FX exception here, so those instruments are searched with XX too.
            if (("N/A" == strOptionType) || ("" == strOptionType))
            {
                strOptionType = "XX";
            }
            // Two % in a row in a LIKE pattern match the same as one, so FUT%% selects every name
            // starting with FUT.
            if ("FUTURE" == strInstrumentName) strInstrumentName = "FUT%%";//to get all the future contracts
            if ("OPTION" == strInstrumentName) strInstrumentName = "OPT%%";// to get all the option contracts
            // Prefix mode appends % to the symbol, so ABC also matches ABCD. Exact mode uses the
            // symbol as the whole pattern, where any % or _ it contains still acts as a LIKE
            // wildcard.
            if (!f_bExactmatch)
            {
                m_strQueryString = "select  nExpdate  from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "%'" +
                  " and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinstname like '" + strInstrumentName + "'";
            }
            else
            {
                m_strQueryString = "select  nExpdate  from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                  " and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinstname like '" + strInstrumentName + "'";
            }

            Int32 nExpiryDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Read into an Int32 and boxed when stored in the ArrayList.
                    nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));

                    // ArrayList.Contains compares boxed Int32 values with Equals, so equal dates
                    // match even though each is a separate box. Entries in the list from before
                    // the call also block duplicates. Example: rows returning 12345, 12350, 12345
                    // add only 12345 and 12350.
                    if (false == f_nArrayExpiryDates.Contains(nExpiryDate))
                    {
                        f_nArrayExpiryDates.Add(nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Collects the distinct strike prices, as decimal values, for one symbol, option type,
        /// instrument and expiry. Only OPTION is widened, to OPT%. FUTURE is not, so passing it
        /// matches only rows whose instrument name is exactly FUTURE.
        /// </summary>
        public Int16 GetStrikePrice(String f_strSymbol, String f_strInstrument, String f_strOptionType, Int32 f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
        {
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            String strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            String strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            strOptionType = strOptionType.Trim();
            // Empty or N/A becomes XX as in GetExpiryDates, so the '' = '' branch of the option
            // clause cannot fire here either.
            if (("N/A" == strOptionType) || ("" == strOptionType))
            {
                strOptionType = "XX";
            }

            if ("OPTION" == strInstrumentName)
            {
                strInstrumentName = "OPT%";// to get all the option contracts
            }

            // The symbol is matched exactly and the expiry must be equal. There is no 0-means-any
            // here, so an expiry of 0 matches only rows stored with nExpdate 0.
            m_strQueryString = "select  nStrikepr  from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                " and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinstname like '" + strInstrumentName + "' and nExpdate = " + f_nExpiryDate;

            Double dblStrikePrice = 0;

            Int32 nStrikePrice = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    // Stored strikes are integers scaled by 10000. Multiplying by 0.0001 and
                    // rounding to two places gives the decimal value. Example: 1525000 gives
                    // 152.5, and 1234567 gives 123.4567, which rounds to 123.46.
                    dblStrikePrice = Math.Round(nStrikePrice * 0.0001, 2);

                    // Duplicates are judged after rounding, so two stored strikes that round alike
                    // collapse into one entry. For example, 1234560 and 1234570 both give 123.46,
                    // and only the first is added. Contains compares boxed doubles by value, and
                    // values already in the caller's list count as present.
                    if (false == f_nArrayStrikePrice.Contains(dblStrikePrice))
                    {
                        f_nArrayStrikePrice.Add(dblStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Finds one contract from text inputs and copies it into the caller's object. The strike
        /// arrives as a decimal string and is scaled by 10000 to the stored form, with an empty
        /// strike meaning any. FUTURE and OPTION are widened, SPOT selects INDEX or FX rows, and
        /// EQUITY ignores the option type.
        /// </summary>
        public Int16 GetBSEINXQuickWatch(String f_strSymbol, Int32 f_nExpiryDate, String f_strInstrumentType, String f_strOptionType, String f_strStrikePrice, ref CTickerPlantBSEINXScripInfo f_objTickerPlantBSEINXScripInfo)
        {
            // Quotes are doubled directly here instead of through CCommonFunctions. A null symbol
            // or instrument stays null, and concatenating null into the query text inserts
            // nothing, so the pattern becomes ''.
            String strSymbol = (null == f_strSymbol) ? null : f_strSymbol.Replace("'", "''");
            Int32 nExpiryDate = f_nExpiryDate;
            String strInstrumentName = (null == f_strInstrumentType) ? null : f_strInstrumentType.Replace("'", "''");
            String strOptionType = f_strOptionType;
            // Unlike the symbol and instrument, the option type has no null check and must not be
            // null. Trim strips surrounding spaces before the N/A test.
            strOptionType = strOptionType.Trim().Replace("'", "''");
            // SPOT is tested before FUTURE and OPTION are widened, which works because SPOT is
            // never remapped. For SPOT, an empty or N/A type stays as it is; other instruments get
            // XX. Example: FUTURE with an empty type searches sOpttype like 'XX'.
            if ((("N/A" == strOptionType) || ("" == strOptionType)) && ("SPOT" != strInstrumentName))
            {
                strOptionType = "XX";
            }
            Double dbStrikePrice = 0;
            // An empty or whitespace strike leaves dbStrikePrice at 0, which makes the strike
            // clause read "0 = 0" and accept every strike. f_strStrikePrice itself must not be
            // null, since Trim is called on it.
            if (f_strStrikePrice.Trim() != "")
            {
                Double fval = Convert.ToDouble(f_strStrikePrice);
                dbStrikePrice = Math.Round(fval * 10000, 2);
            }
            if ("FUTURE" == strInstrumentName) strInstrumentName = "FUT%";//to get all the future contracts
            if ("OPTION" == strInstrumentName) strInstrumentName = "OPT%";// to get all the option contracts

            // Default form: exact symbol, strike (0 means any), option type, exact expiry and
            // instrument pattern. Trace for ABC, 12345, OPTION, type C and 152.5 gives: sAsetsymb
            // like 'ABC' and (nstrikepr = 1525000 or 0 = 1525000) and (sOpttype like 'C' or '' =
            // 'C') and nExpdate = 12345 and sinstname like 'OPT%'.
            m_strQueryString = "select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                " and (nstrikepr = " + dbStrikePrice + " or 0 = " + dbStrikePrice + ")" +
                " and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and " + 
                " nExpdate = " + f_nExpiryDate + " and  sinstname like '" + strInstrumentName + "'";

            // SPOT keeps the option clause, where an empty type acts as any, but replaces the
            // instrument test with INDEX or FX.
            if ("SPOT" == strInstrumentName)
            {
                m_strQueryString = "select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                    " and (nstrikepr = " + dbStrikePrice + " or 0 = " + dbStrikePrice + ")" +
                    " and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and " + 
                    " nExpdate = " + f_nExpiryDate + " and  (sinstname like 'INDEX' or sinstname like 'FX')";
            }
            // EQUITY drops the option clause, so the XX substitution above does not restrict
            // equity rows.
            if ("EQUITY" == strInstrumentName)
            {
                m_strQueryString = "select * from BSEINXScripMaster where sAsetsymb like '" + strSymbol + "'" +
                    " and (nstrikepr = " + dbStrikePrice + " or 0 = " + dbStrikePrice + ")" +
                    " and nExpdate = " + f_nExpiryDate + " and  sinstname like '" + strInstrumentName + "'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Each matching row overwrites the same caller object, so the last row wins for
                // integer fields, and byte arrays are not cleared between rows. If nothing
                // matches, the object keeps whatever it held on entry.
                while (m_objDataReader.Read())
                {
                    // As in the key-based lookup, the caller's object must come with its header,
                    // detail and byte arrays already allocated.
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstype"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                    f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        public Int16 GetContractTypeRecords(ref CLINKLIST f_objLinkListBSEINXScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// Groups contracts by asset symbol. Each matching row with instrument type 1 is filed in a
        /// SortedList keyed by expiry date under its symbol. Each symbol's SortedList, not the
        /// individual objects, is then appended to the caller's list. Rows of other instrument
        /// types are read but not kept, and the caller's list is appended to, not cleared.
        /// </summary>
        public Int16 GetContractTypeRecordsWithSymbol(String f_strSymbol, String f_strInstrument, bool f_bExactmatch, ref CLINKLIST f_objLinkListBSEINXScripMaster)
        {
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            bool bExactmatch = f_bExactmatch;

            // Per-symbol list of contracts ordered by expiry date. It is reassigned for each kept
            // row, so it always points at the list of the symbol being processed.
            SortedList<Int32, CTickerPlantBSEINXScripInfo> objSortedList = new SortedList<Int32, CTickerPlantBSEINXScripInfo>();
            // Maps an asset symbol string to that symbol's SortedList. Hashtable enumeration order
            // is not defined, so the output list is ordered neither by symbol nor by insertion.
            Hashtable objHashTable = new Hashtable();
            String strAssetSymbol = "";
            Int32 nInstrumentType;

            // f_strInstrument has no null check and must not be null. Only its quotes are doubled,
            // while the symbol goes through CCommonFunctions instead.
            String strInstrumentName = f_strInstrument.Replace("'", "''");

            // As in the key-based lookup, any name starting with FUT or OPT is widened to that
            // whole family.
            if (strInstrumentName.StartsWith("FUT")) strInstrumentName = "FUT%";//to get all the future contracts
            if (strInstrumentName.StartsWith("OPT")) strInstrumentName = "OPT%";// to get all the option contracts
            // Exact mode uses the symbol as the full LIKE pattern. Otherwise % is appended, so ABC
            // also brings in ABCD rows, which are then grouped under ABCD separately.
            if (true == bExactmatch)
            {
                m_strQueryString = "select * from BSEINXScripMaster  where sAsetsymb like '" + strSymbol + "'" +
                  " and  sinstname  like '" + strInstrumentName + "'";
            }
            else
            {
                m_strQueryString = "select * from BSEINXScripMaster  where sAsetsymb like '" + strSymbol + "%'" +
                  " and  sinstname  like '" + strInstrumentName + "'";
            }

            CTickerPlantBSEINXScripInfo objTickerPlantBSEINXScripInfo;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninstype"));

                    // The try covers the whole row. If any column read, byte copy or
                    // SortedList.Add throws, the empty catch discards that row and the loop moves
                    // on to the next.
                    try
                    {
                        objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstype"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                        objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));

                        if (null != objTickerPlantBSEINXScripInfo)
                        {
                            // The grouping key is the symbol read back from the object's byte
                            // array, not the query input, so prefix matches still group by each
                            // row's own symbol.
                            strAssetSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol);
                            nInstrumentType = objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                            // Only instrument type 1 is grouped; objects of any other type are
                            // built and then dropped.
                            if (1 == nInstrumentType)
                            {
                                if (true == objHashTable.Contains(strAssetSymbol))
                                {
                                    objSortedList = new SortedList<Int32, CTickerPlantBSEINXScripInfo>();
                                    objSortedList = (SortedList<Int32, CTickerPlantBSEINXScripInfo>)objHashTable[strAssetSymbol];
                                    // SortedList.Add throws ArgumentException when this symbol
                                    // already has an entry with the same expiry date, and the
                                    // catch then drops the row. Only the first row per symbol and
                                    // expiry is kept. Example: two ABC rows that both have expiry
                                    // 12345 leave a single entry under 12345.
                                    objSortedList.Add(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate, objTickerPlantBSEINXScripInfo);
                                    objHashTable[strAssetSymbol] = objSortedList;
                                }
                                else
                                {
                                    // The first row for a symbol starts a new SortedList holding
                                    // just that object.
                                    objSortedList = new SortedList<Int32, CTickerPlantBSEINXScripInfo>();

                                    objSortedList.Add(objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate, objTickerPlantBSEINXScripInfo);

                                    objHashTable[strAssetSymbol] = objSortedList;
                                }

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

            // Each node added here is a SortedList<Int32, CTickerPlantBSEINXScripInfo>, so callers
            // must cast nodes to that type rather than to the scrip info class.
            IDictionaryEnumerator dictEnum = objHashTable.GetEnumerator();
            while (dictEnum.MoveNext())
            {
                f_objLinkListBSEINXScripMaster.AddNode(dictEnum.Value);
            }

            return 0;
        }

        /// <summary>
        /// Clears the caller's list and refills it with one object per row of the whole
        /// BSEINXScripMaster table. The list object is changed in place; the parameter is not ref
        /// because the reference itself never changes.
        /// </summary>
        public Int16 GetBSEINXScripInfo(CLINKLIST f_objLinkListBSEINXScripMaster)
        {
            // Clearing happens before the query, so if ExecuteQuery yields no reader the list is
            // left empty and 0 is still returned.
            f_objLinkListBSEINXScripMaster.DeleteAllNodes();
            m_strQueryString = "select * from BSEINXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            CTickerPlantBSEINXScripInfo objTickerPlantBSEINXScripInfo;
            if (m_objDataReader != null)
            {
                // Rows arrive in whatever order the database returns them, since the query has no
                // ORDER BY.
                while (m_objDataReader.Read())
                {
                    objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninstype"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));

                    f_objLinkListBSEINXScripMaster.AddNode(objTickerPlantBSEINXScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fills get-quote fields for a contract chosen by FT code, strike (0 means any), exact
        /// expiry, option type and instrument name. Unlike the other lookups, an empty option type
        /// is not turned into XX, so here the '' = '' branch makes it match any option type.
        /// </summary>
        public Int16 GetBSEINXGetQuoteScripDataInfo(Int32 f_nFTCode,
                                                    Int32 f_nAssetToken,
                                                    Byte[] f_btOptionType,
                                                    Byte[] f_btInstrumentType,
                                                    Byte[] f_btSymbol,
                                                    Int32 f_nExpiryDate,
                                                    Int32 f_nStrikePrice,
                                                    ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            Int32 nFTCode = f_nFTCode;
            Int32 nAssetToken = f_nAssetToken;
            Int32 nExpiryDate = f_nExpiryDate;

            String strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            String strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentType);
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);

            // Trace for FT code 7, strike 0, expiry 12345, an empty option type and instrument
            // XYZ. nFtcode must be 7 and "0 = 0" is true. nExpdate must be 12345, "sOpttype like
            // '' or '' = ''" is true, and sInstname must match 'XYZ'.
            m_strQueryString = "select * from BSEINXScripMaster where nFtcode = " + nFTCode +
                " and (nStrikepr = " + f_nStrikePrice + " or 0 = " + f_nStrikePrice + ")" +
                " and  nExpdate = " + nExpiryDate + "  and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sInstname like '" + strInstrumentType + "'";

            CTickerPlantBSEINXScripInfo objTickerPlantBSEINXScripInfo;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A full scrip object is built for each row alongside the get-quote fields,
                    // but only the get-quote fields reach the caller.
                    objTickerPlantBSEINXScripInfo = new CTickerPlantBSEINXScripInfo();
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 64;
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstype"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConttokno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetcode"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrdctid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAsetsymb")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrikepr"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAssetcls")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUndrlgast")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUngastgrp")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAstdesc")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotqty"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQuotunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCapgrpid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSsdinstid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNrmcontno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrmncntno"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelstst"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelenddt"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatdttm"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sConname")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotnum"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotden"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDeclocat"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradcurr")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelweight"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim()), 0, objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelunit")).ToString().Trim().Length);
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConmonth"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDlconsize"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCmpinstty"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));

                    //get quote response
                    f_objGetQuoteScripDataInfo.m_nMarketLot = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradlot"));
                    // The get-quote output takes the market lot from nTradlot, plus tick size,
                    // instrument name, and contract start and end. With several matching rows each
                    // row overwrites these, so the last one wins. The instrument name array is not
                    // cleared, so a shorter later name leaves trailing bytes of the earlier one.
                    f_objGetQuoteScripDataInfo.m_nTickSize = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnstdtti"));
                    f_objGetQuoteScripDataInfo.m_nContractEndDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCnenddttm"));

                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCretime"));
                    objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLut"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();


            }

            return 0;
        }

        /// <summary>
        /// Collects distinct expiry dates for a symbol and an instrument-name prefix into a
        /// non-generic SortedList, which keeps its keys in ascending order. The symbol is matched
        /// exactly, while the instrument type gets % appended, so FUT matches every name starting
        /// with FUT.
        /// </summary>
        public Int16 GetExpiryDates(String f_strSymbol, String f_strInstType, ref SortedList f_nSortedListExpiryDates)
        {
            Int32 nExpiryDate = 0;
            String strAssetSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // A null instrument type stays null. Concatenated into the query it inserts nothing,
            // so the pattern becomes '%', which matches any instrument name.
            String strInstType = (null == f_strInstType) ? null : f_strInstType.Replace("'", "''");

            m_strQueryString = "select nExpdate from BSEINXScripMaster where sAsetsymb like '" + strAssetSymbol + "' and sInstname like '" + strInstType + "%'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each key's value is a one-element object array holding the same expiry date,
                    // so callers read the date from element 0 of the value.
                    object[] rowValues = new object[1];

                    rowValues[0] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    nExpiryDate = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdate"));
                    // SortedList.Add throws on a duplicate key, so this Contains check is what
                    // lets repeated dates from several contracts through. Dates already in the
                    // caller's list from before are skipped too. Keys are compared as Int32, so
                    // the caller's list must not already hold keys of another type.
                    if (false == f_nSortedListExpiryDates.Contains(nExpiryDate))
                    {
                        f_nSortedListExpiryDates.Add(nExpiryDate, rowValues);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
    }
}
