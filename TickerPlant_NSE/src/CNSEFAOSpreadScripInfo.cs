/*
 * Looks up two-leg spread contracts in the NSEFAOSpreadScripMaster table through an OLE DB data
 * layer, and copies each row's tokens, expiries, strikes, lots, tick sizes and text fields into
 * CTickerPlantNSEFAOASpreadScripInfo objects. A single lookup by leg fields goes through a
 * per-instance cache keyed by a pipe-joined string from CreateKey. A portfolio request returns
 * either one list node per row, filtered by an expiry pair, or one node per symbol grouping its
 * sorted expiry pairs; the sign of the contract type picks which. Other helpers list distinct
 * symbols and expiry pairs, report the table's newest nlut value, and check that a feed file's
 * size is a whole number of fixed records. Every query stores its reader in one instance field and
 * closes it once the rows are read, so calls on one instance must not overlap.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Each instance keeps its own cache and reader field, so two instances share neither. Both
    /// take their data layer from the same static CDataLayer.DataLayer member.
    /// </summary>
    public class CNSEFAOSpreadScripInfo
    {
        /// <summary>
        /// Returns the largest nlut value in the spread master table, read as a 32-bit int. The
        /// result stays 0 when no reader comes back, when no row is read, or when max() yields
        /// NULL, as it does for an empty table. Callers therefore cannot tell an empty table from a
        /// real maximum of 0.
        /// </summary>
        public int GetMaxFuturesLastUpdateTime()
        {
            string strQuery = "";
            int nMaxLastUpdateTime = 0;

            strQuery = "select max(nlut) as maxtime from NSEFAOSpreadScripMaster";

            // When ExecuteQuery gives no reader, the null guard below skips the read and the
            // method returns the initial 0.
            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strQuery);

            if (null != this.m_objDataReader)
            {
                // max() without grouping returns a single row, so this loop runs at most once. The
                // IsDBNull check keeps an empty table at 0; without it, GetInt32 would throw on
                // the NULL.
                while (this.m_objDataReader.Read())
                {
                    if (!this.m_objDataReader.IsDBNull(this.m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("maxtime"));
                }

                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;

        }

        public int GetNSEFAOTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

        public int GetNSEFAOTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Builds the cache key used by GetNSEFAOSpreadScrip by joining the segment, the instrument
        /// type and the five fields of each leg with '|'. The byte-array fields pass through
        /// CCommonFunctions.RemoveTrailingNullChar before joining, so the fixed buffers join as
        /// text. Integers print in plain decimal form, so a strike of 0 appears as "0". The key is
        /// written through the ref parameter and the method returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode1, byte[] f_btInstrument1, Int32 f_nExpiryDate1, Int32 f_nStrikePrice1, byte[] f_btOptionType1, Int32 f_nFTCode2, byte[] f_btInstrument2, Int32 f_nExpiryDate2, Int32 f_nStrikePrice2, byte[] f_btOptionType2, ref string f_strKey)
        {
            //f_strKey = 'Segment|InstrumentType|FTCode1|Inst1|Expiry1|Strike1|OpType1|FTCode2|Inst2|Expiry2|Strike2|OpType2'
            //eg: 4|8|100|FUTIDX|20070416|0|XX|100|FUTIDX|20070510|0|XX
            f_strKey = "" + f_nSegmentId + '|' + f_nInstrumentType
                        + '|' + f_nFTCode1
                        + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument1)
                        + '|' + f_nExpiryDate1
                        + '|' + f_nStrikePrice1
                        + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType1)
                        + '|' + f_nFTCode2
                        + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument2)
                        + '|' + f_nExpiryDate2
                        + '|' + f_nStrikePrice2
                        + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType2);

            return 0;
        }

        /// <summary>
        /// Per-instance cache from the CreateKey string to a CTickerPlantNSEFAOASpreadScripInfo.
        /// Only GetNSEFAOSpreadScrip fills it, on a successful read, and an entry is removed only
        /// when that method's read throws. Nothing here bounds or clears it, so entries live as
        /// long as the instance.
        /// </summary>
        Hashtable m_objNSEFAOSpreadScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Data layer taken from CDataLayer.DataLayer when the instance is built. Every query in
        /// this class goes through its ExecuteQuery, and the result is cast to OleDbDataReader.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Holds the reader of whichever query is running. Each method overwrites it and closes it
        /// after reading, so two calls on one instance must not run at the same time.
        /// </summary>
        private OleDbDataReader m_objDataReader;

        /// <summary>
        /// Fills f_objTickerPlantNSEFAOScripInfo with the spread contract matching leg one's FT
        /// code, instrument and strike plus both expiry dates. Returns 0 when found and -1
        /// otherwise. A cache hit hands back the stored object through the ref parameter without
        /// touching the database. A miss queries the table, writes matching rows into the caller's
        /// object and caches that same object, not a copy, so later changes the caller makes to it
        /// also show on future hits.
        /// </summary>
        public Int16 GetNSEFAOSpreadScrip(Int32 f_nFTCode1, byte[] f_btInstrument1, Int32 f_nExpiryDate1, Int32 f_nStrikePrice1, byte[] f_btOptionType1, Int32 f_nFTCode2, byte[] f_btInstrument2, Int32 f_nExpiryDate2, Int32 f_nStrikePrice2, byte[] f_btOptionType2, ref CTickerPlantNSEFAOASpreadScripInfo f_objTickerPlantNSEFAOScripInfo)
        {

            String strSelect = "";

            Int16 nResult = 0;

            string f_strNSEFAOScripKey = "";

            // The key uses the fixed segment 4 and instrument type 8, the same values the row copy
            // below writes into the message header. The key holds every field of both legs,
            // including leg two's FT code, instrument, strike and option type, while the query
            // filters on fewer fields. Two calls that differ only in those fields therefore get
            // separate cache entries even when they load the same row.
            if (-1 == CreateKey(4, 8, f_nFTCode1, f_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btOptionType1, f_nFTCode2, f_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btOptionType2, ref f_strNSEFAOScripKey))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEFAOScrip()", " CreateKey() Failed.", 10);
                return -1;
            }

            // On a hit, nResult becomes 1 and the caller's reference is replaced with the cached
            // object; the object the caller passed in is left as it was.
            if (m_objNSEFAOSpreadScripInfoHashtable.Contains(f_strNSEFAOScripKey))
            {
                nResult = 1;
                f_objTickerPlantNSEFAOScripInfo = (CTickerPlantNSEFAOASpreadScripInfo)(m_objNSEFAOSpreadScripInfoHashtable[f_strNSEFAOScripKey]);
            }
            else
            {
                // Leg one's instrument text decides both the table and the sInstName1 filter, so a
                // FUTSTK leg one only matches rows whose first leg is FUTSTK.
                string strinstrument1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument1);
                string strTableName = "";
                // The spread master table name is set only for FUTIDX or FUTSTK.
                if (strinstrument1 == "FUTIDX" || strinstrument1 == "FUTSTK")
                {
                    strTableName = "NSEFAOSpreadScripMaster";
                }

                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType1);

                Int32 f_nExpiryDate = f_nExpiryDate1;
                Int32 nExpiryDate2 = f_nExpiryDate2;

                // Leg one is matched on FT code, instrument and expiry; leg two only on expiry.
                // The strike term "(nStrkPrce1 = s or 0 = s)" turns a strike of 0 into a wildcard.
                // With s = 0 the second half is true for every row, so any strike matches; with s
                // = 12500 only rows whose nStrkPrce1 is 12500 pass.
                strSelect = "select * from  " + strTableName +
                             "  where nFTCode1 =" + f_nFTCode1
                            + "    AND sInstName1 like '" + strinstrument1 + "'" //returns only futures and avoids getting combinations of options and futures 
                            + "  and nExpryDt1 = " + f_nExpiryDate
                            + "  and nExpryDt2 = " + nExpiryDate2

                            + "and (nStrkPrce1 =" + f_nStrikePrice1 + " or 0 = " + f_nStrikePrice1 + ")";

                // The reader is kept in the instance field so the catch below can close it if
                // reading fails.
                this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

                try
                {
                    if (null != this.m_objDataReader)
                    {
                        // Every matching row overwrites the same caller object, so when several
                        // rows match, the fields end up holding the last row read. nResult and the
                        // cache entry are set on the first row; later rows only rewrite fields.
                        while (this.m_objDataReader.Read())
                        {
                            // Header values are fixed at instrument type 8 and segment 4, matching
                            // the prefix passed to CreateKey above.
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 8;
                            f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode1"));
                            // The column names here differ in letter case from the query
                            // (nExprydt1 against nExpryDt1). OleDbDataReader.GetOrdinal falls back
                            // to a case-insensitive search when the exact case is not found, so
                            // both spellings resolve to the same column.
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nReferencePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nRefprice"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayLowPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDaylowpdf"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDayhigpdf"));
                            // The 32-bit column value is narrowed to Int16. In the default
                            // unchecked context, values outside -32768..32767 wrap; for example,
                            // 40000 becomes -25536.
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpLowPriceDiffRange = (Int16)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOplowpdf"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOphipdf"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize1"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot2"));
                            f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize2"));

                            // Each text column is trimmed, encoded as ASCII and copied into its
                            // fixed byte array from offset 0, with the trimmed string length as
                            // the byte count. ASCII gives one byte per character (non-ASCII
                            // characters become '?'), so the count matches the encoded bytes.
                            // Bytes past that length are not cleared. A value longer than the
                            // destination array makes Buffer.BlockCopy throw ArgumentException,
                            // which the catch below turns into a -1 result.
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim().Length);

                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim().Length);

                            // Marks success. The cache entry is added only for the first matching
                            // row; the Contains check stops later rows from calling Add, which
                            // throws on a duplicate key.
                            nResult = 1;

                            if (!m_objNSEFAOSpreadScripInfoHashtable.Contains(f_strNSEFAOScripKey))
                            {
                                m_objNSEFAOSpreadScripInfoHashtable.Add(f_strNSEFAOScripKey, f_objTickerPlantNSEFAOScripInfo);
                            }

                        }

                        this.m_objDataReader.Close();
                        this.m_objDataReader.Dispose();
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEFAOSpreadScrip()", e.Message, 10);
                    m_objNSEFAOSpreadScripInfoHashtable.Remove(f_strNSEFAOScripKey);
                    nResult = 0;
                    if (null != this.m_objDataReader)
                    {
                        this.m_objDataReader.Close();
                        this.m_objDataReader.Dispose();
                    }
                }
            }



            // Maps the internal flag to the return convention: 1 becomes 0, and anything else
            // becomes -1. The -1 covers three cases: no reader, no matching row, and a failed
            // read.
            if (1 == nResult)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Builds a short key "segment|type|ftcode"; for example, segment 4, type 8 and FT code 100
        /// give "4|8|100". The key is written through the ref parameter and the method returns 0.
        /// These keys never equal keys from the twelve-field overload, because those carry nine
        /// more '|'-separated parts.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strNSEFAOScripKey)
        {

            f_strNSEFAOScripKey = "" + f_nSegmentId + '|' + f_nInstrumentType + '|' + f_nFTCode;

            return 0;
        }

        int m_nMaxTempLastUpdatetime;
        int m_nMinTempLastUpdatetime;

        /// <summary>
        /// Loads spread contracts for a portfolio entry into a fresh CLINKLIST and hands it to the
        /// caller through the ref parameter. A negative m_nContractType picks
        /// GetNSEFAOAllInfoLinkList, which gives one node per row filtered by the portfolio's
        /// expiry pair. Zero or above picks GetNSEFAOAllContractInfoLinkList, which gives one node
        /// per symbol holding all of that symbol's expiry pairs. The new list may be empty when
        /// nothing matches.
        /// </summary>
        public Int16 GetNSEFAOSpreadScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objNSEFAOScripMasterLinkList)
        {

            CLINKLIST pObjNSEFAOScripMasterLinkList = new CLINKLIST();

            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == GetNSEFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo, pObjNSEFAOScripMasterLinkList))
                {
                    return -1;//no scrip found
                }
            }
            else
            {
                if (-1 == GetNSEFAOAllContractInfoLinkList(f_objTickerPlantPortFolioInfo, pObjNSEFAOScripMasterLinkList))
                {
                    return -1;
                }
            }
            // The caller's reference is replaced only here, so on the -1 paths the caller keeps
            // the list it had before.
            f_objNSEFAOScripMasterLinkList = pObjNSEFAOScripMasterLinkList;
            return 0;
        }

        /// <summary>
        /// Appends to f_objFilteredLinkList one new CTickerPlantNSEFAOASpreadScripInfo per matching
        /// row, so each node is an independent object, unlike the single shared object the cached
        /// lookup fills. A row must match the symbol as a prefix, the instrument, the option type
        /// when one is given, and both expiry dates exactly. Returns 0 whether or not any row
        /// matched, including when no reader came back.
        /// </summary>
        public Int16 GetNSEFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {

            String strSelect = "";

            string strTableName1 = "";

            // The portfolio's symbol, instrument and option type are fixed byte buffers, turned
            // into text here before they go into the query.
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            string strinstrument1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            if (strinstrument1 == "FUTIDX" || strinstrument1 == "FUTSTK")
            {
                strTableName1 = "NSEFAOSpreadScripMaster";
            }

            string strprecKode1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            Int32 f_nExpiryDate1 = f_objTickerPlantPortFolioInfo.m_nExpiryDate1;
            Int32 f_nExpiryDate2 = f_objTickerPlantPortFolioInfo.m_nExpiryDate2;


            // The symbol gets a trailing %, so it matches as a prefix: "ABC" matches both "ABC"
            // and "ABCD". The option term "(sOptType1 like t or '' like t)" becomes a wildcard
            // when t is empty, because '' like '' is then true for every row. With t set, only
            // rows whose option type matches t pass. Both expiries are compared exactly.
            strSelect = "select * from " + strTableName1 + " where" +
                  " sSymbol1 like '" + strCodeSymbol + "%'"
                  + "   AND sInstName1 like '" + strinstrument1 + "'" //returns only futures and avoids getting combinations of options and futures 
                  + " and (sOptType1 like '" + strprecKode1 + "' or '' like '" + strprecKode1 + "')"

                  + " and (nExprydt1 =" + f_nExpiryDate1
                  + " and  nExprydt2 =" + f_nExpiryDate2 + ")";

            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

            if (null != this.m_objDataReader)
            {
                // The finally closes the reader whether the loop ends normally or throws, for
                // example from a text value too long for its destination array. The exception
                // itself still reaches the caller.
                try
                {
                while (this.m_objDataReader.Read())
                {
                    // A new object per row is needed because the list keeps references; reusing
                    // one object would leave every node showing the last row read.
                    CTickerPlantNSEFAOASpreadScripInfo pObjTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOASpreadScripInfo();
                    pObjTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 8;
                    pObjTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nReferencePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nRefprice"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayLowPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDaylowpdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDayhigpdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpLowPriceDiffRange = (Int16)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOplowpdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOphipdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize2"));


                    // Same trimmed-ASCII copy into fixed arrays as in the cached lookup. Since the
                    // object is new, bytes past the copied length keep whatever the new object's
                    // arrays start with.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim().Length);

                    // Nodes are appended in the order the reader returns rows. The query has no
                    // order by, so that order is whatever the provider yields.
                    f_objFilteredLinkList.AddNode(pObjTickerPlantNSEFAOScripInfo);
                }
                }
                finally
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }

            }


            return 0;
        }

        /// <summary>
        /// Groups every spread contract for a symbol and instrument by leg-one symbol, then appends
        /// one node per symbol to f_objFilteredLinkList. Each node's value is a SortedList of that
        /// symbol's contracts keyed by "expiry1|expiry2". Unlike the per-row loader, this one does
        /// not use the portfolio's option type or expiries. Returns 0 even when nothing matches,
        /// leaving the list unchanged.
        /// </summary>
        public Int16 GetNSEFAOAllContractInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {

            String strSelect = "";

            SortedList<string, CTickerPlantNSEFAOASpreadScripInfo> objScripKeyListForOptionChain = new SortedList<string, CTickerPlantNSEFAOASpreadScripInfo>();
            // Maps each leg-one symbol text to its SortedList. The SortedList variable above only
            // serves as a working reference to whichever group is being filled.
            Hashtable objScripHashtableForOptionChain = new Hashtable();

            string strTableName1 = "";

            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            string strinstrument1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            if (strinstrument1 == "FUTIDX" || strinstrument1 == "FUTSTK")
            {
                strTableName1 = "NSEFAOSpreadScripMaster";
            }

            string strprecKode1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            // A CNSEScrip.m_nFlag of 1 asks for an exact symbol match. Any other value adds a
            // trailing %, so "ABC" also pulls in "ABCD", which then forms its own group because
            // grouping uses each row's own symbol.
            if (CNSEScrip.m_nFlag == 1)
            {
                strSelect = "select * from " + strTableName1 + " where sSymbol1 like '"
                                 + strCodeSymbol + "'" + "   AND sInstName1 like '" + strinstrument1 + "'";
            }
            else
            {
                strSelect = "select * from " + strTableName1 + " where sSymbol1 like '"
                                + strCodeSymbol + "%'" + "   AND sInstName1 like '" + strinstrument1 + "'";

            }

            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

            if (null != this.m_objDataReader)
            {
                try
                {
                while (this.m_objDataReader.Read())
                {
                    CTickerPlantNSEFAOASpreadScripInfo pObjTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOASpreadScripInfo();
                    pObjTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 8;
                    pObjTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nReferencePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nRefprice"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayLowPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDaylowpdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDayhigpdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpLowPriceDiffRange = (Int16)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOplowpdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOphipdf"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize1"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot2"));
                    pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize2"));


                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim()), 0, pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim().Length);

                    // The group key is read back from the m_btSymbol1 bytes just filled, not taken
                    // from the query's symbol, so a prefix match splits into one group per
                    // distinct symbol.
                    string ScripSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1);

                    if (objScripHashtableForOptionChain.Contains(ScripSymbol))
                    {
                        objScripKeyListForOptionChain = new SortedList<string, CTickerPlantNSEFAOASpreadScripInfo>();
                        objScripKeyListForOptionChain = (SortedList<string, CTickerPlantNSEFAOASpreadScripInfo>)objScripHashtableForOptionChain[ScripSymbol];
                        // The sort key joins expiry1 and expiry2 with '|'; for example, 20070426
                        // and 20070531 give "20070426|20070531". The SortedList orders these keys
                        // as strings, which follows date order for eight-digit values like those
                        // in CreateKey's example. Add throws ArgumentException when a symbol
                        // already has a row with the same expiry pair. The finally then closes the
                        // reader, and the exception leaves the method before any node is added.
                        objScripKeyListForOptionChain.Add(pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1 + "" + '|' + pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2, pObjTickerPlantNSEFAOScripInfo);
                        objScripHashtableForOptionChain[ScripSymbol] = objScripKeyListForOptionChain;
                    }
                    else
                    {
                        objScripKeyListForOptionChain = new SortedList<string, CTickerPlantNSEFAOASpreadScripInfo>();
                        objScripKeyListForOptionChain.Add(pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1 + "" + '|' + pObjTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2, pObjTickerPlantNSEFAOScripInfo);
                        // A symbol seen for the first time starts its own SortedList holding this
                        // first contract and is stored in the table.
                        objScripHashtableForOptionChain[ScripSymbol] = objScripKeyListForOptionChain;
                    }

                }
                }
                finally
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }

            }

            // Hashtable enumeration order is not defined, so symbol nodes reach the list in no
            // particular order, while the contracts inside each node stay sorted by expiry pair.
            // Each node's value is the SortedList itself, not a
            // CTickerPlantNSEFAOASpreadScripInfo, so consumers must cast it to that type.
            System.Collections.IDictionaryEnumerator objHashTableEnumerator = objScripHashtableForOptionChain.GetEnumerator();
            while (objHashTableEnumerator.MoveNext())
            {
                f_objFilteredLinkList.AddNode(objHashTableEnumerator.Value);
            }
            return 0;
        }

        /// <summary>
        /// Appends each distinct leg-one symbol for the given instrument to f_strSymbolArrayList,
        /// skipping symbols the list already holds. Calling it first with FUTIDX and then with
        /// FUTSTK therefore merges both into one list without repeats. The list is never cleared
        /// here and must be non-null whenever a row comes back. Returns 0 on every path that
        /// completes, including when no rows come back.
        /// </summary>
        public Int16 GetNSEFAOSpreadSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            string strSymbol = "";

            string StrInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strTableName1 = "";
            string strSelect = "";

            if (StrInstrument == "FUTIDX" || StrInstrument == "FUTSTK")
            {
                strTableName1 = "NSEFAOSpreadScripMaster";
            }

            // distinct() removes repeats within one query. The Contains check below also catches
            // values that become equal after trimming and values left by earlier calls.
            strSelect = "select distinct(sSymbol1) as symbol from " + strTableName1 + " where sInstName1 like '" + StrInstrument + "'";


            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

            if (null != this.m_objDataReader)
            {
                while (this.m_objDataReader.Read())
                {

                    // Values are trimmed before comparing, so "ABC" and "ABC  " count as one
                    // symbol.
                    strSymbol = (this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("symbol"))).ToString().Trim();

                    if (!f_strSymbolArrayList.Contains(strSymbol))
                    {
                        f_strSymbolArrayList.Add(strSymbol);
                    }
                }

                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Collects the distinct expiry pairs, as "expiry1|expiry2" strings, for a symbol and
        /// instrument, and appends new ones to f_strArraylistExpiryDates in the order rows arrive.
        /// When f_bExactmatch is false, the symbol becomes a prefix match, so "ABC" also brings in
        /// the pairs of "ABCD". The list is not cleared first, and the method returns 0 whether or
        /// not anything was added.
        /// </summary>
        public Int16 GetExpiryDates(string f_strSymbol, string f_strInstrument, string f_strInstrumentType, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            string strSelect = "";

            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strinstrument1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strprecKode1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentType);

            Int32 nExpiryDate1;
            Int32 nExpiryDate2;
            string strIdentifier;
            string strTableName1 = "";


            if (strinstrument1 == "FUTIDX" || strinstrument1 == "FUTSTK")
            {
                strTableName1 = "NSEFAOSpreadScripMaster";
            }

            if (!f_bExactmatch)
            {


                strSelect = "select * from " + strTableName1 +

                        " where sSymbol1 like '" + strCodeSymbol + "%'" +

                         "  AND sInstName1 like '" + strinstrument1 + "'";

            }
            else
            {

                strSelect = "select * from " + strTableName1 +

                " where sSymbol1 like '" + strCodeSymbol + "'" +

                "   AND sInstName1 like '" + strinstrument1 + "'";

            }


            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

            if (null != this.m_objDataReader)
            {
                while (this.m_objDataReader.Read())
                {
                    nExpiryDate1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDt1"));
                    nExpiryDate2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDt2"));
                    // Two rows with expiries 20070426 and 20070531 both give "20070426|20070531",
                    // which is added once. The Contains check is a linear scan of the list.
                    strIdentifier = nExpiryDate1 + "|" + nExpiryDate2;

                    if (!f_strArraylistExpiryDates.Contains(strIdentifier))
                    {
                        f_strArraylistExpiryDates.Add(strIdentifier);
                    }

                }
                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();

            }

            return 0;
        }

        /// <summary>
        /// Lists the distinct expiry pairs for one exact pair of legs, matched on both FT codes and
        /// both instrument names. Each "expiry1|expiry2" string not already in
        /// f_strArraylistExpiryDates is appended. The table is chosen from leg one's instrument
        /// alone. Rows arrive in provider order, and the method returns 0 whether or not anything
        /// matched.
        /// </summary>
        public Int16 GetExpiryDates(Int32 f_nFTCode1, string f_strInstrument1, Int32 f_nFTCode2, string f_strInstrument2, ref ArrayList f_strArraylistExpiryDates)
        {
            string strSelect = "";

            string strinstrument1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument1);
            string strinstrument2 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument2);

            Int32 nExpiryDate1;
            Int32 nExpiryDate2;
            string strIdentifier;
            string strTableName1 = "";


            if (strinstrument1 == "FUTIDX" || strinstrument1 == "FUTSTK")
            {
                strTableName1 = "NSEFAOSpreadScripMaster";
            }

            CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument1);

            // FT codes are compared with = and names with like, with no symbol filter, so any row
            // whose legs carry the given codes and instruments is included whatever its symbols.
            strSelect = "select * from " + strTableName1 +
                " where nFTCode1 = " + f_nFTCode1 +
                "   AND sInstName1 like '" + strinstrument1 + "'" +
                "  AND nFTCode2 = " + f_nFTCode2 +
                "  AND sInstName2 like '" + strinstrument2 + "'";




            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

            if (null != this.m_objDataReader)
            {
                while (this.m_objDataReader.Read())
                {
                    nExpiryDate1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDt1"));
                    nExpiryDate2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExpryDt2"));
                    strIdentifier = nExpiryDate1 + "|" + nExpiryDate2;

                    if (!f_strArraylistExpiryDates.Contains(strIdentifier))
                    {
                        f_strArraylistExpiryDates.Add(strIdentifier);
                    }

                }
                this.m_objDataReader.Close();
                this.m_objDataReader.Dispose();

            }

            return 0;
        }


        /// <summary>
        /// Fills the given object with the spread contract matching an exact symbol, an instrument,
        /// an optional option type, a strike given as text and both expiry dates. Returns -1 only
        /// when reading the rows throws. When no row matches it still returns 0 and the object
        /// keeps whatever it held, so callers must check the object's fields to know whether
        /// anything was found. Nothing is cached here, unlike in GetNSEFAOSpreadScrip.
        /// </summary>
        public Int16 GetNSEFAOSpreadScripforQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, Int32 f_nExpiryDate1, Int32 f_nExpiryDate2, CTickerPlantNSEFAOASpreadScripInfo f_objTickerPlantNSEFAOScripInfo)
        {

            String strSelect = "";

            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strprecKode1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            Int32 nExpiryDate1 = f_nExpiryDate1;
            Int32 nExpiryDate2 = f_nExpiryDate2;
            string strTableName1 = "";

            // An empty strike string becomes "0", which the query below treats as any strike.
            if (f_strStrikePrice == "")
            {
                f_strStrikePrice = "0";
            }
            double f_strStrikePrice1 = Convert.ToDouble(f_strStrikePrice);
            double f_nStrikePrice = Convert.ToDouble(f_strStrikePrice1) * 100;


            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName1 = "NSEFAOSpreadScripMaster";
            }

            // Same wildcard pattern as the other lookups: an empty option type passes every row
            // through '' = '', and a scaled strike of 0 passes every strike. The scaled double
            // goes into the SQL through its default ToString, so 12500 appears as "12500".
            strSelect = "select * from  " + strTableName1 + "  where"
                        + " sSymbol1 like '" + strCodeSymbol + "'"
                        + "   AND sInstName1 like '" + strInstrument + "'" //returns only futures and avoids getting combinations of options and futures 
                        + " and (sOptType1 like '" + strprecKode1 + "' or '' = '" + strprecKode1 + "')"

                        + " and nExpryDt1 = " + nExpiryDate1
                        + " and nExpryDt2 = " + nExpiryDate2
                        + " and (nStrkPrce1 =" + f_nStrikePrice + " or 0 = " + f_nStrikePrice + ")";


            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(strSelect);

            try
            {
                if (null != this.m_objDataReader)
                {
                    // Every matching row overwrites the same object, so with several matches the
                    // fields end up holding the last row read.
                    while (this.m_objDataReader.Read())
                    {
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 8;
                        f_objTickerPlantNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nToken2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nToken2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nFTCode2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nExprydt2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nStrkprce2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nCALevel2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nCalvl2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nReferencePrice = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nRefprice"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayLowPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDaylowpdf"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nDayHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nDayhigpdf"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpLowPriceDiffRange = (Int16)this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOplowpdf"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nOpHighPriceDiffRange = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nOphipdf"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize1 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize1"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nBoardLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nBrdlot2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nMinimumLotQuantity2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nMinlot2"));
                        f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_nTickSize2 = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nTickSize2"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName1")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol1")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries1")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType1, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType1")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sInstName2")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSymbol2")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btSeries2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSeries2")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim()), 0, f_objTickerPlantNSEFAOScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType2, 0, this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sOptType2")).ToString().Trim().Length);

                    }

                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();

                }
            }
            catch (Exception e)
            {
                // Any failure while reading is logged, the reader is closed and -1 is returned.
                // Fields copied into the object before the failure remain there.
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEFAOSpreadScripforQuickWatch()", e.Message, 10);
                if (null != this.m_objDataReader)
                {
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Checks that a file size is a whole multiple of the marshalled size of
        /// tagInfoFeedNSEFAOASpreadScripInfo, returning 0 if so and -1 otherwise. With a record
        /// size of r bytes, 5r passes and 5r + 1 fails; a size of 0 also passes, because 0 % r is
        /// 0. The record size comes from Marshal.SizeOf on a fresh instance, so it reflects that
        /// struct's unmanaged layout rather than its managed size.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            if (f_nFileSize % System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedNSEFAOASpreadScripInfo()) == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
}
