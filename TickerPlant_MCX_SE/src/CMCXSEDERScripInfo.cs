/*
 * Looks up and maintains derivative scrip records held in two OLE DB tables,
 * MCXSXDERFuturesScripMaster and MCXSXDEROptionsScripMaster. The table is picked per call, either
 * from the instrument name (FUTIDX or FUTSTK versus OPTIDX or OPTSTK) or from whether a strike is
 * positive. Every lookup builds SQL text and runs it through the shared CDataLayer, and the record
 * lookups copy each row column by column into CTickerPlantMCXSEDERScripInfo objects. Results go
 * back through ref parameters or caller-owned lists, and the method result carries only a status.
 * The grouping methods bucket rows by instrument code into SortedLists keyed by expiry and append
 * each bucket to a CLINKLIST. CreateKey's pipe-joined key links one lookup's record cache with the
 * names two initialisers register in a shared symbol map, and the incremental update rewrites
 * option rows from a binary file while recording the date range the temp getters report.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Collections.Generic;

namespace TickerPlant_MCX_SE
{
    public class CMCXSEDERScripInfo
    {
        /// <summary>
        /// The data layer instance shared by the whole class. Every statement goes through its
        /// ExecuteQuery, including the delete and insert statements of the incremental update, and
        /// each result is cast to OleDbDataReader before use. A null result is allowed by that cast
        /// and is handled by each method's null check.
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = (TickerPlant_Common.CDataLayer)TickerPlant_Common.CDataLayer.DataLayer;

        /// <summary>
        /// Cache used only by the GetMCXSEDERScrip overload that takes FT code, underlying id,
        /// expiry and strike. Keys are CreateKey strings and values are the
        /// CTickerPlantMCXSEDERScripInfo objects filled on a first successful read. No method here
        /// removes entries. A cached record therefore stays as first read for the life of this
        /// instance, even after UpdateMCXSEOptionsScripMasterIncrementalFileInfo rewrites the table
        /// row it came from.
        /// </summary>
        private System.Collections.Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Holds the SQL text of the statement most recently built by a method of this class. Each
        /// method overwrites it before calling ExecuteQuery, so afterwards it shows the last
        /// statement that method ran. GetExpiryDates with only an instrument name builds its query
        /// in a local variable instead and leaves this field unchanged.
        /// </summary>
        string m_strQueryString = "";

        /// <summary>
        /// Reader for the query in progress. Each method assigns it from ExecuteQuery, reads all
        /// rows, and then closes and disposes it. When ExecuteQuery returns null, no rows are read
        /// and every output stays as the caller passed it.
        /// </summary>
        System.Data.OleDb.OleDbDataReader m_objDataReader;
        
        /// <summary>
        /// Highest ScripDetail.LastModifiedDate seen by the latest run of
        /// UpdateMCXSEOptionsScripMasterIncrementalFileInfo, returned by
        /// GetMCXSEDERTempMaxLastUpdateTime. That method resets it to 0 before reading, so it stays
        /// 0 for a file with no records.
        /// </summary>
        int m_nMaxTempLastUpdatetime =0;
        /// <summary>
        /// Lowest LastModifiedDate seen in that same run, returned by
        /// GetMCXSEDERTempMinLastUpdateTime. Zero doubles as the "not yet set" mark, so the first
        /// record's date is taken as the start. A record dated 0 puts the value back to 0, and the
        /// next record's date then becomes the start again.
        /// </summary>
        int m_nMinTempLastUpdatetime =0;

        //Gets Maximum LastUpdate Time
        public int GetMaxMCXSEDERLastUpdateTime()
        {
            // A select max() always returns one row. The loop therefore assigns once, and 0 is
            // returned when the query gives no reader or the table is empty.
            int nLastUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSEDERScripMaster";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A max over no rows still yields one row whose value is NULL. GetInt32 on a
                    // NULL field throws, so the IsDBNull test is what keeps the 0 default in that
                    // case.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Close and Dispose sit inside the null check, because when ExecuteQuery returns
                // null there is no reader to release.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLastUpdateTime;
        }

        /// <summary>
        /// Appends to f_ArrayListExpiryDate each distinct expiry date for a symbol prefix, with the
        /// instrument and option type taken from the portfolio entry. The symbol comes from the
        /// separate f_strSymbol argument, not from the portfolio's m_btCodeSymbol. Dates already in
        /// the caller's list are not added again, and new dates follow the order in which the
        /// reader returns rows. The method returns 0 whenever it returns normally, so a caller sees
        /// "nothing found" only as an unchanged list.
        /// </summary>
        public Int16 GetExpiryDates(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            String strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            // An empty option type becomes XX before the query is built. With this default, an
            // empty option type matches only rows whose sOptionTyp is XX, the same rule most
            // lookups in this class apply.
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            int nExpiryDate;
            string strTableName = "";

            // Only FUTIDX and FUTSTK select the futures table, and only OPTIDX and OPTSTK select
            // the options table. The comparison is exact and case-sensitive C# string equality on
            // the cleaned value, so a name in another case selects neither table.
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            // The trailing % makes sInstCode a prefix match, so symbol ABC also matches ABCD and
            // ABC1. sInstName uses LIKE with no wildcard, so it matches the whole stored name.
            // sOptionTyp is compared with =.
            m_strQueryString = "select * from " + strTableName + " where sInstCode like '" + strSymbol +
                               "%' AND sInstName like '" + strInstrument + "' and sOptionTyp = '" + strOptionType + "'";

            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 reads nExpDate as a 32-bit integer. A NULL in that column raises an
                    // exception here instead of being skipped.
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // ArrayList.Contains compares boxed integers by value, so a date shared by
                    // many strikes or codes is added once. Each check scans the whole list, so the
                    // cost grows with the list length.
                    if (!(f_ArrayListExpiryDate.Contains(nExpiryDate)))
                    {
                        f_ArrayListExpiryDate.Add(nExpiryDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Collects expiry dates of futures rows whose nunduniqid equals the given underlying id
        /// into a non-generic SortedList. The date is the key and the underlying id the value. Keys
        /// stay in ascending order, so dates read as 300 and then 100 come out as 100, 300. Only
        /// the futures table is searched, whatever instrument the caller has in mind.
        /// </summary>
        public Int16 GetMCXSEDERExpiryDatesForFuture(int f_nUnderLyingUniqueIdentifier, ref System.Collections.SortedList f_nSortedExpiryDates)
        {
            int nExpiryDate;
            string strTableName = "";
            
            strTableName = "MCXSXDERFuturesScripMaster";

            // The id is an int, so it is written into the SQL text as plain digits with no
            // quoting.
            m_strQueryString = "select * from " + strTableName + " where nunduniqid=" + f_nUnderLyingUniqueIdentifier;

            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // Contains on a non-generic SortedList tests keys. Without this guard, Add
                    // would throw ArgumentException on the second row carrying the same expiry
                    // date.
                    if (!(f_nSortedExpiryDates.Contains(nExpiryDate)))
                    {
                        f_nSortedExpiryDates.Add(nExpiryDate, f_nUnderLyingUniqueIdentifier);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Runs the same futures query as the SortedList overload. Here the dates go into an
        /// ArrayList in reader order with no sorting, and only the date is stored, not the
        /// underlying id.
        /// </summary>
        public Int16 GetMCXSEDERExpiryDatesForFuture(int f_nUnderLyingUniqueIdentifier, ref System.Collections.ArrayList f_nArrayExpiryDates)
        {
            int nExpiryDate;
            string strTableName = "";

            strTableName = "MCXSXDERFuturesScripMaster";

            m_strQueryString = "select * from " + strTableName + " where nunduniqid=" + f_nUnderLyingUniqueIdentifier;

            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!(f_nArrayExpiryDates.Contains(nExpiryDate)))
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
        /// For each FT code in f_objFTCodeArraylist, runs one query on the table picked from the
        /// instrument name and appends a new CTickerPlantMCXSEDERScripInfo per matching row to the
        /// caller's list. Codes are handled in list order, and rows within a code in reader order.
        /// Nothing is deduplicated, so a code listed twice yields its rows twice. The method
        /// returns 0 whenever it returns normally.
        /// </summary>
        public Int16 GetMCXSEDERIndexRecordLinkList(System.Collections.ArrayList f_objFTCodeArraylist, byte[] f_btInstrument, byte[] f_btOptionType,
                                                    int f_nExpiryDate, string f_strUserCodeSymbol, ref CLINKLIST f_objMCXSEDERIndexScripDetailList)
        {
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strUserCodeSymbol);
            String strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            // Zero is the "any expiry" value for this overload. With 300 the query gains "and
            // nExpDate =300"; with 0 that clause is left out and every expiry of the code is
            // returned.
            int nExpiryDate = f_nExpiryDate;

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strTableName = "";

            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            CTickerPlantMCXSEDERScripInfo objTickerPlantMCXSEDERScripInfo;
            for (int i = 0; i < f_objFTCodeArraylist.Count; i++)
            {
                // Convert.ToInt32 accepts boxed ints, numeric strings and other convertible values
                // from the ArrayList. An element that cannot convert throws before its query runs,
                // and codes after it are never queried.
                int nFTCode = Convert.ToInt32(f_objFTCodeArraylist[i]);

                if (nExpiryDate != 0)
                {
                    m_strQueryString = "select * from  " + strTableName + "  where nFTCode = " + nFTCode + " and sInstCode like '" +
                                       strSymbol + "%'  AND sInstName like '" + strInstrument + "' and sOptionTyp like '" +
                                       strOptionType + "' and nExpDate =" + nExpiryDate;
                }
                else
                {
                    m_strQueryString = "select * from  " + strTableName + "  where nFTCode = " + nFTCode + " and sInstCode like '" +
                                       strSymbol + "%'  AND sInstName like '" + strInstrument + "' and sOptionTyp like '" +
                                       strOptionType + "'";
                }

                // A new reader is opened for each FT code and is closed at the end of that code's
                // pass. Only one reader from this loop is open at a time.
                m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A new object is created for every row before it reaches AddNode, so each
                        // node carries its own field values and no row overwrites an earlier one.
                        objTickerPlantMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();

                        //Header Information
                        objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                        // The header marks the record with the derivatives instrument type and the
                        // TICKERPLANT_SEGMENT_MCXSE segment, whichever of the two tables the row
                        // came from.
                        objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                        //Derivatives Information
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                        // String columns are copied as ASCII bytes into the fixed byte arrays of
                        // the scrip detail. ASCII gives one byte per character, so the trimmed
                        // string's Length equals the byte count passed to BlockCopy. A value
                        // longer than the destination array makes Buffer.BlockCopy throw
                        // ArgumentException, and bytes past the copied length are not written.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                        // Convert.ToInt16 narrows the stored int. A value outside -32768 to 32767
                        // throws OverflowException instead of wrapping, and the row is then lost
                        // along with the rest of the call.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        // The expiry copied here is the value the grouped methods later use as the
                        // SortedList key, so every field of a bucket entry comes from the same row
                        // as its key.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        // The strike is kept as the raw stored integer. Scaling by the decimal
                        // locator happens only in GetMCXSEDERStrikePrice and, with fixed divisors,
                        // in the symbol-search initialisers.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                        // These columns are read with GetDouble, so the provider must return them
                        // as double values. OleDbDataReader does not convert other types for
                        // GetDouble and throws InvalidCastException instead.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                        // The decimal locator is stored as a double. GetMCXSEDERStrikePrice
                        // divides raw strikes by this same column to get display strikes.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                        // The object is appended only after every column has been read. A read
                        // that throws part-way leaves that row out, and the exception leaves the
                        // method with the current reader still assigned.
                        f_objMCXSEDERIndexScripDetailList.AddNode(objTickerPlantMCXSEDERScripInfo);
                    }

                    // The reader is closed inside the FT-code loop, so each code's query releases
                    // its reader before the next code's query opens one.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            return 0;
        }

        /// <summary>
        /// Grouped form of the lookup above, with no expiry filter. Rows from all FT codes are
        /// bucketed by their instrument code, each bucket a SortedList keyed by expiry, and after
        /// all codes are read each bucket becomes one node of the caller's list. For example, rows
        /// A/300, A/100 and B/200 give two nodes: A holding 100 then 300, and B holding 200. Within
        /// a bucket the first row read for an expiry wins, and later rows with the same code and
        /// expiry, such as other strikes, are dropped.
        /// </summary>
        public Int16 GetMCXSEDERIndexRecordLinkList(System.Collections.ArrayList f_objFTCodeArraylist, byte[] f_btInstrument,
                                                    byte[] f_btOptionType, string f_strUserCodeSymbol, ref CLINKLIST f_objMCXSEDERIndexScripDetailList)
        {
            System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo> objTickerPlantMCXSEDERScripInfoSortedList = new System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>();
            // Maps each instrument code string to its SortedList bucket. Hashtable enumeration
            // order is not defined, so the nodes appended at the end follow neither code order nor
            // the order in which rows were read.
            System.Collections.Hashtable objTickerPlantMCXSEDERScripInfoHashTable = new System.Collections.Hashtable();

            string strTickerPlantInstrumentCode = "";

            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strUserCodeSymbol);
            String strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            // If Instrument type is FUTIDX GET information from FuturesScripMaster
            // If Instrument Type is OPTIDX GET information from OptionsScripMaster
            string strTableName = "";

            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            for (int i = 0; i < f_objFTCodeArraylist.Count; i++)
            {
                // Each FT code gets its own query. Rows with the same instrument code found under
                // two FT codes merge into one bucket, and the code processed first supplies any
                // shared expiry.
                int nFTCode = Convert.ToInt32(f_objFTCodeArraylist[i]);
                // Forms a query string to fetch records from the scrip master

                m_strQueryString = "select * from  " + strTableName + "  where nFTCode = " + nFTCode + " and sInstCode like '" +
                                   strSymbol + "%'  AND sInstName like '" + strInstrument + "' and sOptionTyp like '" +
                                   strOptionType + "'";

                // The query text is rebuilt for each FT code into the shared m_strQueryString, so
                // after the loop that field holds the last code's query.
                m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        CTickerPlantMCXSEDERScripInfo objTickerPlantMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();

                        objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                        objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                        // Every column is read for each row before the bucket check, even for rows
                        // that are then dropped as repeats of an expiry already in the bucket.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                        // As in the other copies of this block, the narrowing conversions throw
                        // OverflowException on values that do not fit in Int16.
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                         objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                        objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                        // The grouping key is taken from the byte array just filled rather than
                        // from the column, then passed through the same cleaning helper used on
                        // query inputs. Codes whose stored forms differ therefore land in
                        // different buckets.
                        strTickerPlantInstrumentCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode);

                        // If Hashtable Already Contains the instcode ,then get the corresponding sortedlist and 
                        // add records again by sorting using expiry dates
                        if (objTickerPlantMCXSEDERScripInfoHashTable.Contains((string)strTickerPlantInstrumentCode))
                        {
                            objTickerPlantMCXSEDERScripInfoSortedList = new SortedList<int,CTickerPlantMCXSEDERScripInfo>();
                            // Get the sorted list from hash table
                            objTickerPlantMCXSEDERScripInfoSortedList = (System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>)
                                                                      (objTickerPlantMCXSEDERScripInfoHashTable[strTickerPlantInstrumentCode]);

                            // Add to sorted list
                            if (!objTickerPlantMCXSEDERScripInfoSortedList.ContainsKey(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate))
                            {
                                objTickerPlantMCXSEDERScripInfoSortedList.Add(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantMCXSEDERScripInfo);
                            }

                            // Update the Hash Table information
                            objTickerPlantMCXSEDERScripInfoHashTable[strTickerPlantInstrumentCode] = objTickerPlantMCXSEDERScripInfoSortedList;
                        }
                        else
                        {
                            objTickerPlantMCXSEDERScripInfoSortedList = new SortedList<int,CTickerPlantMCXSEDERScripInfo>();

                            // A freshly created bucket is empty, so this first Add cannot meet a
                            // repeated key and needs no guard.
                            objTickerPlantMCXSEDERScripInfoSortedList.Add(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantMCXSEDERScripInfo);

                            // Update the Hash Table information
                            objTickerPlantMCXSEDERScripInfoHashTable[strTickerPlantInstrumentCode] = objTickerPlantMCXSEDERScripInfoSortedList;

                        }
                    }

                    // The reader is released before the next FT code is queried. The Hashtable and
                    // its buckets persist across codes until the final enumeration.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            IDictionaryEnumerator objIDictionaryEnumerator = null;
            objIDictionaryEnumerator = objTickerPlantMCXSEDERScripInfoHashTable.GetEnumerator();

            while (objIDictionaryEnumerator.MoveNext())
            {
                // Each node added is a whole SortedList<int, CTickerPlantMCXSEDERScripInfo>, not a
                // single scrip record, so code reading this list must cast nodes to that type.
                f_objMCXSEDERIndexScripDetailList.AddNode(objIDictionaryEnumerator.Value);
            }

            return 0;
        }

        //Gets the Scrip information
        public Int16 GetMCXSEDERScrip(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objMCXSEDERScripMasterLinkList)
        {
            // Results are built into a new list, and the caller's reference is replaced only after
            // the chosen fill returns something other than -1. When a fill returns -1, the caller
            // keeps the list it passed in.
            TickerPlant_Common.CLINKLIST objMCXSEDERAllInfoLinkList = new TickerPlant_Common.CLINKLIST();
            // A negative m_nContractType selects the flat per-row listing, filtered by the
            // portfolio's expiry date when that date is non-zero. Zero or above selects grouping
            // by instrument code across all expiries, which does not read the portfolio's expiry
            // date at all.
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == GetMCXSEDERAllInfoLinkList(f_objTickerPlantPortFolioInfo, objMCXSEDERAllInfoLinkList))
                {
                    return -1;
                }
            }
            else
            {
                if (-1 == GetMCXSEDERAllContractInfoLinkList(f_objTickerPlantPortFolioInfo, objMCXSEDERAllInfoLinkList))
                {
                    return -1;
                }
            }
            f_objMCXSEDERScripMasterLinkList = objMCXSEDERAllInfoLinkList;
            return 0;
        }

        //Gets Scrip information for the given expiry date, or for all expiry dates when no expiry date is given
        public Int16 GetMCXSEDERAllInfoLinkList(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            // The symbol here comes from the portfolio's own m_btCodeSymbol. f_objFilteredLinkList
            // is passed by value, so nodes are added to the caller's list object itself. Rows are
            // not grouped or deduplicated, and a non-zero expiry such as 300 adds "nExpDate =300"
            // to the query.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            CTickerPlantMCXSEDERScripInfo objTickerPlantScripInfo;

            // The expiry filter is chosen once for the single query, unlike the FT-code lookup,
            // which decides it per code.
            if (nExpiryDate != 0)
            {
                // No nFTCode filter applies, so rows of every FT code whose instrument code starts
                // with the symbol are returned.
                m_strQueryString = "select * from " + strTableName + " where sInstCode like '" + strSymbol +
                                   "%'   AND sInstName like '" + strInstrument + "' and sOptionTyp like '" + strOptionType +
                                   "'  and nExpDate =" + nExpiryDate;
            }
            else
            {
                m_strQueryString = "select * from " + strTableName + " where sInstCode like '" + strSymbol +
                                   "%'   AND sInstName like '" + strInstrument + "' and sOptionTyp like '" + strOptionType +
                                   "'";
            }

            // One query, one reader. All matching rows across codes and expiries come back in
            // whatever order the provider returns them, since the query has no order by.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row keeps each node independent of the others.
                    objTickerPlantScripInfo = new CTickerPlantMCXSEDERScripInfo();
                    objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                    objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                    objTickerPlantScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    // The Int16 narrowing conversions throw OverflowException for out-of-range
                    // values, and that ends the call with the list holding only the rows added so
                    // far.
                    objTickerPlantScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btOptionType, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    // Nodes here are plain CTickerPlantMCXSEDERScripInfo objects, unlike the
                    // grouped method that follows, whose nodes are SortedList buckets.
                    f_objFilteredLinkList.AddNode(objTickerPlantScripInfo);
                }
                // The reader is closed after the last row. An exception during the loop skips this
                // close, because no try block surrounds it.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        //GetMCXSEDERAllContractInfoLinkList -- Is used to get Scrip information related to all expiry dates

        public Int16 GetMCXSEDERAllContractInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {

            // Runs the same grouping as the FT-code form of GetMCXSEDERIndexRecordLinkList, but
            // with one query on the portfolio's symbol prefix, instrument and option type. Rows
            // are bucketed by instrument code into SortedLists keyed by expiry, and each bucket is
            // appended as one node once all rows have been read. Only the first row read for each
            // code and expiry is kept.
            System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo> objTickerPlantMCXSEDERScripInfoSortedList = new System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>();
            // Bucket map keyed by instrument code. Enumeration order at the end is whatever
            // Hashtable yields, not insertion order.
            System.Collections.Hashtable objTickerPlantMCXSEDERScripInfoHashTable = new System.Collections.Hashtable();

            string strTickerPlantInstrumentCode = "";

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            // There is no expiry clause. The portfolio's m_nExpiryDate is not read in this method,
            // so every expiry of the matching codes ends up in the buckets.
            m_strQueryString = "select * from " + strTableName + " where sInstCode like '" + strSymbol +
                               "%'   AND sInstName like '" + strInstrument + "' and sOptionTyp like '" + strOptionType +
                               "'";


            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The record is declared and created inside the loop, so each row has its own
                    // object whichever bucket it joins.
                    CTickerPlantMCXSEDERScripInfo objTickerPlantScripInfo = new CTickerPlantMCXSEDERScripInfo();

                    objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                    objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                    objTickerPlantScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    // Byte arrays of the new object receive only as many bytes as the trimmed
                    // value has, and a value longer than the array throws ArgumentException.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btOptionType, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    objTickerPlantScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    objTickerPlantScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                     objTickerPlantScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                    objTickerPlantScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    // The bucket key is the instrument code as stored in the just-filled byte
                    // array. Because the query matched by prefix, ABC and ABCD rows fall into
                    // separate buckets.
                    strTickerPlantInstrumentCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentCode);

                    // If Hashtable Already Contains the instcode ,then get the corresponding sortedlist and 
                    // add records again by sorting using expiry dates
                    if (objTickerPlantMCXSEDERScripInfoHashTable.Contains((string)strTickerPlantInstrumentCode))
                    {
                        objTickerPlantMCXSEDERScripInfoSortedList = new SortedList<int,CTickerPlantMCXSEDERScripInfo>();

                        // Get the sorted list from hash table
                        objTickerPlantMCXSEDERScripInfoSortedList = (System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>)
                                                                  (objTickerPlantMCXSEDERScripInfoHashTable[strTickerPlantInstrumentCode]);

                        // Add to sorted list
                        if (!objTickerPlantMCXSEDERScripInfoSortedList.ContainsKey(objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate))
                        {
                            objTickerPlantMCXSEDERScripInfoSortedList.Add(objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantScripInfo);
                        }
                        
                        // Update the Hash Table information
                        objTickerPlantMCXSEDERScripInfoHashTable[strTickerPlantInstrumentCode] = objTickerPlantMCXSEDERScripInfoSortedList;
                    }
                    else
                    {
                        objTickerPlantMCXSEDERScripInfoSortedList = new System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>();

                        // A new bucket is started with this row. Its expiry becomes the first key,
                        // and later rows of the same code add further keys in sorted order.
                        objTickerPlantMCXSEDERScripInfoSortedList.Add(objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantScripInfo);

                        // Update the Hash Table information
                        objTickerPlantMCXSEDERScripInfoHashTable[strTickerPlantInstrumentCode] = objTickerPlantMCXSEDERScripInfoSortedList;

                    }

                }
                // Buckets are complete only after the reader is exhausted, which is why they are
                // handed to the list after this point and not during the loop.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            IDictionaryEnumerator objIDictionaryEnumerator = null;

            objIDictionaryEnumerator = objTickerPlantMCXSEDERScripInfoHashTable.GetEnumerator();

            while (objIDictionaryEnumerator.MoveNext())
            {
                // As in the FT-code form, nodes are SortedList<int, CTickerPlantMCXSEDERScripInfo>
                // buckets, and consumers cast them accordingly.
                f_objFilteredLinkList.AddNode(objIDictionaryEnumerator.Value);
            }

            return 0;
        }

        //Gets detailed scrip information using the following parameters
        public Int16 GetMCXSEDERScrip(int f_nFTCode,int f_nUnderlyingUniqueIdentifier, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, 
                                      byte[] f_btOptionType,ref CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            // Looks up one record by FT code, underlying id, option type, expiry and strike. It
            // serves the record from m_objScripInfoHashtable when the CreateKey string is already
            // cached. On a cache hit the caller's ref is replaced by the cached object itself, so
            // later changes made through that reference also change the cached entry. On a miss
            // the caller's own object is filled from the table and then stored in the cache, so it
            // becomes the shared entry. The method returns 0 when a hit or at least one row
            // supplied the data, and -1 otherwise.
            Int16 nReturnCode = 0;

            string strScripKey = "";

            // The key joins segment, instrument type, FT code, underlying id, option type, expiry
            // and strike with '|'. The symbol-search initialisers build their keys with the same
            // segment and type constants, so for the same field values both produce an identical
            // string.
            if (-1 == CreateKey(CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE, CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES, f_nFTCode,f_nUnderlyingUniqueIdentifier,
                                f_btOptionType, f_nExpiryDate,f_nStrikePrice,ref strScripKey))
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " CMCXSEDERScripInfo()", " CreateKey() Failed.", CErrorSeverity.MEDIUM_SEVERITY);
                return -1;
            }

            string strTableName = "";
            // The strike alone decides the table: 0 or a negative strike means futures, and any
            // positive strike means options. f_btInstrument plays no part in this choice.
            if (f_nStrikePrice <= 0)
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            // The cache is checked before any string cleaning or SQL building, so a hit returns
            // without touching the database.
            if (m_objScripInfoHashtable.Contains((string)strScripKey))
            {
                // nReturnCode doubles as a found flag. It is set to 1 on a cache hit or on any row
                // read, and becomes 0 or -1 at the end.
                nReturnCode = 1;
                f_objTickerPlantMCXSEDERScripInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo)(m_objScripInfoHashtable[strScripKey]);
            }
            else
            {
                string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);
                string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
                // The cache key above used the raw option bytes, while the query uses XX for an
                // empty type. An empty option type is therefore cached under a key with an empty
                // option field but reads XX rows.
                if (strOptionType == "")
                {
                    strOptionType = "XX";
                }

                int nExpiryDate = f_nExpiryDate;

                // The query filters on FT code, option type, expiry, strike and underlying id, but
                // not on instrument name or code. If several rows match, each is copied into the
                // same object in turn, so the last row's values remain.
                m_strQueryString = "select * from  " + strTableName + " where nFTCode =" + f_nFTCode + " and sOptionTyp like '" + strOptionType +
                                   "'and nExpDate = " + nExpiryDate + "and nStrkPrc = " + f_nStrikePrice + " and nUndUniqId = " + f_nUnderlyingUniqueIdentifier;

                // The reader is opened outside the try block, so an exception from ExecuteQuery
                // itself is not caught by the handler below.
                m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
                // Any exception while reading rows is logged and not rethrown. The method then returns according
                // to whether a row had already set nReturnCode, so the caller's object may be
                // partly filled.
                try
                {
                    if (m_objDataReader != null)
                    {
                        while (m_objDataReader.Read())
                        {
                            f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                            f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                            // The caller's object may already hold data from earlier use. Byte
                            // arrays are overwritten only up to each new string's length, so a
                            // shorter new value leaves the tail of the earlier bytes in place.
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                            // An Int16 overflow here throws into the catch below, after the fields
                            // above this line have already been written into the caller's object.
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                            // Upper and lower price ranges and the ratio fields are doubles, and a
                            // column of another type makes GetDouble throw into the catch.
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                             f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                            f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                            nReturnCode = 1;

                            // The cache entry is added on the first matching row only, and
                            // Contains avoids Hashtable.Add's duplicate-key exception when a
                            // second row matches. The stored object is the same instance, so it
                            // still ends up holding the last row's values.
                            if (!(m_objScripInfoHashtable.Contains((string)strScripKey)))
                            {
                                m_objScripInfoHashtable.Add((string)strScripKey, f_objTickerPlantMCXSEDERScripInfo);
                            }
                        }
                        // On a normal run the reader is released here, inside the try block.
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEDERScrip()", ex.Message, CErrorSeverity.MEDIUM_SEVERITY);
                    // The reader is released here as well, because the Close in the try block is
                    // skipped when a row read throws.
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
            }

            if (nReturnCode == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Fills the caller's object from rows matching a symbol prefix, expiry, option type,
        /// instrument name and strike. The table is chosen from f_strInstrument as passed, before
        /// any cleaning. The method returns 0 on every normal path, including no match and a
        /// swallowed read error, so a caller can judge success only by inspecting the object. With
        /// several matches, the last row's values remain.
        /// </summary>
        public Int16 GetMCXSEDERScripInfo(int f_nInstrumentType, string f_strSymbol, int f_nExpiryDate, string f_strInstrument, string
                                          f_strOptionType, string f_strStrikePrice, ref CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            // If Instrument type is FUTIDX GET information from FuturesScripMaster and if Instrument Type is OPTIDX GET information from OptionsScripMaster
            string strTableName = "";
            if (f_strInstrument == "FUTIDX" || f_strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (f_strInstrument == "OPTIDX" || f_strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nExpiryDate = f_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strOptionType == "" || strOptionType == null)
            {
                strOptionType = "XX";
            }
            // The trim comes after the XX default. An option type made only of spaces is not empty
            // at the check, becomes empty here, and then makes '' = '' true in the query, so rows
            // of any option type match.
            strOptionType = strOptionType.Trim();
            double dStrikePrice = 0;
            if (f_strStrikePrice.Trim() != "")
            {
                dStrikePrice = Convert.ToDouble(f_strStrikePrice);
            }
            // The strike enters the text through the double's default string form, for example
            // 1250 for 1250.0. It is compared with nstrkprc as stored, with no scaling by the
            // decimal locator.
            m_strQueryString = "select * from " + strTableName + " where sinstcode like '" + strSymbol + "%'" +
                               " and nexpdate=" + nExpiryDate +
                               " and (soptiontyp like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinstname like '" + strInstrument + "'" +
                               " and nstrkprc = " + dStrikePrice + "";

            // The reader is opened before the try block, so the handler below covers only row
            // reading, not the query call.
            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            try
            {
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                        f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                        // Byte arrays of the caller's object are overwritten only up to each new
                        // value's length, so shorter new strings leave earlier trailing bytes in
                        // place.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                        // An out-of-range Int16 value throws into the catch, leaving fields above
                        // this line updated and those below unchanged.
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                         f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                        f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    }
                    // After a normal loop the reader is released here. The catch releases it if
                    // reading throws first.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            return 0;
        }

        //Get the following parameter information and return as link list, link list used for adding records to the treeview
        public Int16 GetContractTypeRecordsForSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, string f_strInstrument,
                                                     ref CLINKLIST f_objLinkListMCXDERScripMaster)
        {
            // If Instrument type is FUTIDX GET information from FuturesScripMaster and if Instrument Type is OPTIDX GET information from OptionsScripMaster
            string strTableName = "";

            // Builds one SortedList of futures rows per instrument code, keyed by expiry date, for
            // a symbol prefix and instrument name. Each list is appended as a node of the caller's
            // list for tree display. Rows whose stored sInstName is not FUTIDX or FUTSTK are read
            // and then dropped, so with OPTIDX or OPTSTK the list receives no nodes.
            if (f_strInstrument == "FUTIDX" || f_strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (f_strInstrument == "OPTIDX" || f_strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo> objTickerPlantMCXSEDERScripInfoSortedList = new System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>();
            // Maps each instrument code to its bucket. As in the other grouped methods, node order
            // at the end follows Hashtable enumeration, not code or row order.
            System.Collections.Hashtable objTickerPlantMCXSEDERScripInfoHashTable = new System.Collections.Hashtable();

            string strKey = "";
            string strName = "";
            // Single quotes in the instrument name are doubled inline, so O'X is sent as O''X,
            // because this argument does not pass through the cleaning helper.
            m_strQueryString = "select * from " + strTableName + " where  sinstcode like '" + strSymbol + "%' and sinstname like '" + (f_strInstrument ?? "").Replace("'", "''") + "'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantMCXSEDERScripInfo objTickerPlantMCXSEDERScripInfo = null;
                    // Each row gets a new object, so buckets hold distinct records even when many
                    // rows are read.
                    objTickerPlantMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
                    objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                    objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    // The instrument code bytes copied here are read back below as the bucket key,
                    // so the key is the trimmed code as stored in this array.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    // Int16 narrowing throws OverflowException for out-of-range values. Nothing
                    // here catches it, so the call ends with the reader unreleased and no nodes
                    // added.
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    // The double columns must be returned as double by the provider, or GetDouble
                    // throws InvalidCastException.
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                     objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                    objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    // If Hashtable Already Contains the instcode ,then get the corresponding sortedlist and add records again by sorting using expiry dates
                    if (objTickerPlantMCXSEDERScripInfo != null)
                    {
                        // Key and name are read through RemoveTrailingNullChar rather than
                        // RemoveTrailingNullCharAndHandleSingleQoute, the helper the other grouped
                        // methods use for their keys.
                        strKey = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode);
                        strName = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName);
                        // The filter uses the row's stored instrument name, so it still applies
                        // after sinstname LIKE has restricted the query.
                        if (strName == "FUTIDX" || strName == "FUTSTK")
                        {
                            if (objTickerPlantMCXSEDERScripInfoHashTable.Contains((string)strKey))
                            {
                                objTickerPlantMCXSEDERScripInfoSortedList = new SortedList<int,CTickerPlantMCXSEDERScripInfo>();
                                // Get the sorted list from hash table
                                objTickerPlantMCXSEDERScripInfoSortedList = (System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>)
                                                                          (objTickerPlantMCXSEDERScripInfoHashTable[strKey]);
                                
                                // Add to sorted list
                                if (!objTickerPlantMCXSEDERScripInfoSortedList.ContainsKey(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate))
                                {
                                    objTickerPlantMCXSEDERScripInfoSortedList.Add(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantMCXSEDERScripInfo);
                                }

                                // Update the Hash Table information
                                objTickerPlantMCXSEDERScripInfoHashTable[strKey] = objTickerPlantMCXSEDERScripInfoSortedList;
                            }
                            else
                            {
                                // A fresh bucket is created when the code has not been seen. Its
                                // guarded Add then always inserts, because the new list is empty.
                                objTickerPlantMCXSEDERScripInfoSortedList = new System.Collections.Generic.SortedList<int,CTickerPlantMCXSEDERScripInfo>();
                                if (!objTickerPlantMCXSEDERScripInfoSortedList.ContainsKey(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate))
                                {
                                    objTickerPlantMCXSEDERScripInfoSortedList.Add(objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate, objTickerPlantMCXSEDERScripInfo);
                                }
                                objTickerPlantMCXSEDERScripInfoHashTable[strKey] = objTickerPlantMCXSEDERScripInfoSortedList;
                            }
                        }
                    }
                }
                // The reader is released only after all rows are processed, and only if
                // ExecuteQuery returned one.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            IDictionaryEnumerator objIDictionaryEnumerator = null;
            objIDictionaryEnumerator = objTickerPlantMCXSEDERScripInfoHashTable.GetEnumerator();
            while (objIDictionaryEnumerator.MoveNext())
            {
                // Node order follows Hashtable enumeration, which matches neither code order nor
                // insertion order. Each node is a whole SortedList bucket.
                f_objLinkListMCXDERScripMaster.AddNode(objIDictionaryEnumerator.Value);
            }
            return 0;
        }

        /// <summary>
        /// To Create Key
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier,
                                      byte[] f_btoptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strScripKey)
        {
            // This function would get Segmentid, instrumenttype, FT code, underlying, option type, expiry date and strike price and constructs the primary key value for indexing the search records
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nUnderlyingUniqueIdentifier.ToString()
                                    + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType) + '|'
                                    + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString();
            // Example of the key assembled above: segment 5, type 2, FT code 100, underlying 7,
            // option CE, expiry 300 and strike 0 give 5|2|100|7|CE|300|0. An empty option type
            // leaves two bars side by side. Concatenating a string with the char '|' appends the
            // bar itself, not its numeric code. The status returned is 0 on every path.
            return 0;
        }

        //Get symbol base on the instrument type
        public Int16 GetMCXSEDERSymbolforQuickWatch(string f_strInstrument,ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            // Appends to the caller's list each distinct trimmed instrument code of the chosen
            // table whose sInstName matches the instrument. Codes already in the list are skipped,
            // so calling once for FUTIDX and once for FUTSTK builds one merged list without
            // repeats.
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strSymbol = "";
            // If Instrument type is FUTIDX GET information from FuturesScripMaster and if Instrument Type is OPTIDX GET information from OptionsScripMaster
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }
            // distinct removes repeated codes in the database. The trim and Contains check below
            // also collapse codes that differ only by surrounding spaces.
            m_strQueryString = "select distinct(sInstCode) as symbol from " + strTableName + " where sInstName like '" + strInstrument +
                               "'";
            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The value is trimmed before the Contains check, so "ABC " and "ABC" count as
                    // one entry.
                    strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim());
                    if (!(f_strSymbolArrayList.Contains((string)strSymbol)))
                    {
                        f_strSymbolArrayList.Add((string)strSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        //Gets all the expiry dates from the derivatives scrip master and copies the no of records in the arraylist
        public Int16 GetMCXSEDERExpiryDates(string f_strInstCode, string f_strInstrument,string f_strOptionType, ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            // Appends the distinct expiry dates for one instrument code. The code has no trailing
            // %, so unlike the portfolio form of GetExpiryDates it matches the whole code only:
            // ABC does not match ABCD. Dates already in the caller's list are skipped.
            string strInstCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstCode);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            int nExpiryDate;
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }
            m_strQueryString = "select * from " + strTableName + " where sInstCode like '" + strInstCode +
                               "'   AND sInstName like '" + strInstrument + "' and sOptionTyp like '" + strOptionType + "'";
            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Dates are appended in reader order. The query has no order by, so the list
                    // is not sorted unless the provider happens to return rows that way.
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!(f_strArraylistExpiryDates.Contains(nExpiryDate)))
                    {
                        f_strArraylistExpiryDates.Add(nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

     
        //Gets all the expiry dates from the derivatives scrip master and copies the no of records in the arraylist
        public Int16 GetMCXSEDERExpiryDates(int f_nFTCode, string f_strInstrument, string f_strOptionType, ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            // Same as the code-based overload, except that rows are selected by nFTCode. Every
            // instrument code under that FT code adds its dates.
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            int nExpiryDate;
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }
            m_strQueryString = "select * from " + strTableName + " where nFTCode = " + f_nFTCode +
                               "   AND sInstName like '" + strInstrument + "' and sOptionTyp like '" + strOptionType + "'";
            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Contains checks the caller's whole list, so dates gathered by an earlier
                    // call are not added twice.
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!(f_strArraylistExpiryDates.Contains(nExpiryDate)))
                    {
                        f_strArraylistExpiryDates.Add(nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        
        //Gets all the strike prices from the derivatives scrip master and copies the no of records in the arraylist
        public Int16 GetMCXSEDERStrikePrice(int f_nInstrumentType, string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate,
                                            ref System.Collections.ArrayList f_nArrayStrikePrices)
        {

            // Reads strikes for a symbol prefix, expiry, option type and instrument, and scales
            // each by the row's decimal locator. It appends two objects to f_nArrayStrikePrices:
            // first an ArrayList of distinct scaled strikes, then a Hashtable from scaled strike
            // to raw stored strike. Both are appended even when no row matches, as empty
            // containers, so a normal return always grows the caller's list by exactly two.
            System.Collections.ArrayList objArrayList = new ArrayList();
            System.Collections.Hashtable objHashTable = new Hashtable();

            double dStrikePrice = 0;
            double dStrikePriceReal = 0;
            // Fetches table based on the instrument type
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nExpiryDate = f_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            // Trimming comes before the empty test, so an option type made only of spaces also
            // becomes XX here. In GetMCXSEDERScripInfo the trim comes after the test instead.
            strOptionType = strOptionType.Trim();
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strTableName = "";
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            // order by nStrkPrc returns raw strikes in ascending order. The scaled list is
            // therefore ascending too whenever every row shares one decimal locator.
            m_strQueryString = "select * from " + strTableName + " where sInstCode like '" + strSymbol +
                               "%' and nExpDate = " + nExpiryDate + " and sOptionTyp like '" + strOptionType +
                               "' and sInstName like '" + strInstrument + "' order by nStrkPrc";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The raw strike is read as an int and widened to double so it can be scaled
                    // without integer division.
                    dStrikePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc")));
                    double nDecimalLoc = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    // The scaled strike is raw × (1 / locator), rounded to two places. Raw 125000
                    // with locator 100 gives 1250.00, and raw 12345 with locator 100 gives 123.45.
                    // A locator of 0 gives infinity rather than an exception, because this is
                    // double arithmetic.
                    dStrikePriceReal = Math.Round(dStrikePrice * (1 / nDecimalLoc), 2);

                    // Two raw strikes that round to the same scaled value keep only the first,
                    // which is the lower raw value because of the order by. The Hashtable is
                    // filled in the same branch, so its Add never meets a repeated key.
                    if (!objArrayList.Contains(dStrikePriceReal))
                    {
                        objArrayList.Add(dStrikePriceReal);
                        objHashTable.Add(dStrikePriceReal, dStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The list is appended before the map, so a caller that passes an empty list finds the
            // scaled strikes at index 0 and the map at index 1.
            f_nArrayStrikePrices.Add(objArrayList);
            f_nArrayStrikePrices.Add(objHashTable);
            return 0;
        }

        
        //Gets all the strike prices from the options scrip master and copies the no of records in the arraylist
        public Int16 GetMCXSEDERStrikePriceForExpiryDate(int f_nInstrumentType, int f_nFTCode, string f_strInstrument, string f_strOptionType, 
                                                         int f_nExpiryDate,ref System.Collections.ArrayList f_nArrayStrikePrices)
        {
            // Appends the distinct raw option strikes for an FT code, expiry, option type and
            // instrument to the caller's list. It always reads the options table and applies no
            // scaling. The query sorts ascending, but values already in the list stay in front, so
            // the combined list is sorted only if it started empty.
            int nExpiryDate = f_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            // Fetches table based on the instrument type
            string strTableName = "MCXSXDEROptionsScripMaster";

            // Unlike most lookups here, an empty option type is not replaced by XX, so it is sent
            // as sOptionTyp like ''.
            strOptionType = strOptionType.Trim();

            // Forms a query string to fetch records from the options scrip master

            m_strQueryString = "select * from " + strTableName + " where nFTCode  =" + f_nFTCode + " and nExpDate = " + nExpiryDate +
                               " and sOptionTyp like '" + strOptionType + "' and sInstName like '" + strInstrument + "' order by nStrkPrc";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                int nStrikePrice;
                while (m_objDataReader.Read())
                {
                    nStrikePrice = Convert.ToInt32(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc")));

                    // Boxed ints compare by value, so each strike enters once even when several
                    // codes share it.
                    if (!(f_nArrayStrikePrices.Contains(nStrikePrice)))
                    {
                        f_nArrayStrikePrices.Add(nStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        //Creates the symbol search keys for the live futures contracts
        public Int16 InitializeMCXSEDerScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // Registers symbol-search names for live rows of the table named by
            // CCommonConstants.SX_MCXSE_SX_DER_FUTURE. The file named by f_strFileName is only
            // checked for existence, not read, and a missing file is logged with -1 returned. For
            // each row that CheckForExpiry marks as 1, the method builds the CreateKey string and
            // adds names carrying that key to CCommonFunctions.m_objSymbolDescrAllEquity.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitializeMCXSEDerScripMasterFileInfoForSymbolSearch()", " InitializeMCXSEDerScripMasterFileInfoForSymbolSearch() Failed.", CErrorSeverity.MEDIUM_SEVERITY);
                return -1;
            }

            string strInstrumentName = "";
            string strOptionType = "";
            string savedate = "";
            string Key = "";
            string CompTradingSymbol = "";

            // The SQL bound keeps rows with nExpDate at or after
            // TICKERPLANT_ACTUAL_SERVER_TIME_STAMP. CheckForExpiry then decides for each remaining
            // row.
            m_strQueryString = "select * from " + CCommonConstants.SX_MCXSE_SX_DER_FUTURE + " where nExpDate >= " +
                                   CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                int FTCode;
                int StrikePrice;
                int nExpirydate;

                while (m_objDataReader.Read())
                {
                    // nReturnValue is reset for every row before CheckForExpiry updates it through
                    // ref. The row is used only when the value ends as 1.
                    Int16 nReturnValue = (Int16)(CScripInfoCommon.EXPIRE_STATUS_LIVE);
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));

                    CCommonFunctions.CheckForExpiry(CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE, nExpirydate, ref nReturnValue);
                    if (nReturnValue == 1)
                    {
                        FTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        StrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                        CCommonFunctions.ConvertToDateTime(nExpirydate, 
                            CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE.ToString());
                        // savedate is the expiry text placed between code and strike in option
                        // names, as in C.ABC <savedate> 125.0000.SX, and before the # in the
                        // month-level names.
                        savedate = CCommonFunctions.ConvertExpiryToMonth(nExpirydate, CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE.ToString());

                        strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        strOptionType = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim();
                        // An empty trimmed code stops all name registration for the row, as the
                        // test below shows.
                        string strTradingSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                        // The column is named nUndUniqid here and nUndUniqId elsewhere.
                        // OleDbDataReader.GetOrdinal tries a case-insensitive match when the exact
                        // one fails, so both spellings find the same column.
                        int nUnderLyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqid"));

                        // The key is built from this row's FT code, underlying id, trimmed option
                        // type, expiry and strike. It equals the key GetMCXSEDERScrip computes for
                        // the same field values.
                        if (-1 == CreateKey(CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE, CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES, FTCode,nUnderLyingUniqueIdentifier,
                                System.Text.Encoding.ASCII.GetBytes(strOptionType), nExpirydate, StrikePrice, ref Key))
                        {
                            // Returning here stops registration for all remaining rows. Names
                            // added for earlier rows stay in the shared map.
                            CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitializeMCXSEDerScripMasterFileInfoForSymbolSearch()", CErrorMessage.ERROR_CREATE_KEY, CErrorSeverity.MEDIUM_SEVERITY);
                            return -1;
                        }
                      
                        // Names are added only when the row has an instrument code and the shared
                        // symbol map exists. Otherwise the row is passed over without any log
                        // entry.
                        if (strTradingSymbol != "" && CCommonFunctions.m_objSymbolDescrAllEquity != null)
                        {
                            double dblStrikePrice = 0;
                            switch (strInstrumentName)
                              {
                                case "FUTIDX":
                                case "FUTSTK":
                                // Futures rows add three names per code, NEAR, NEXT and FAR, each
                                // valued key + "@@1:" + the series number as a short. Every live
                                // expiry of the code produces these same three names with its own
                                // key, and each reaches AddOrUpdateNode in row order.
                                CompTradingSymbol = strTradingSymbol + " NEAR" + ".SX";
                                // Concatenation turns 1 into "1" and ':' into ":" because the left
                                // operand is already a string, so the value reads
                                // <key>@@1:<series>.
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1 + ':' + (short)(CCommonConstants.EXPIRY_SERIES_NEAR));
                                CompTradingSymbol = strTradingSymbol + " NEXT" + ".SX";
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1 + ':' + (short)(CCommonConstants.EXPIRY_SERIES_NEXT));
                                CompTradingSymbol = strTradingSymbol + " FAR" + ".SX";
                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1 + ':' + (short)(CCommonConstants.EXPIRY_SERIES_FAR));
                                break;
                                case "OPTIDX":
                                case "OPTSTK":
                                    {
                                        switch (strOptionType)
                                        {
                                            case "CA":
                                            case "CE":
                                                // The strike is divided by 10000 and rounded to four
                                                // places, then printed with exactly four decimals.
                                                // Raw 1250000 gives 125.0000, and raw 1255000 gives
                                                // 125.5000.
                                                dblStrikePrice = Math.Round((Convert.ToDouble(StrikePrice)) / (10000.00), 4);

                                                // Call-type names start with C.; the value is the
                                                // key followed by @@1, with no series suffix.
                                                CompTradingSymbol = "C." + strTradingSymbol + " " + savedate + " " + dblStrikePrice.ToString("0.0000") + ".SX";
                                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1);
                                                break;

                                            case "PA":
                                            case "PE":
                                                dblStrikePrice = Math.Round((Convert.ToDouble(StrikePrice)) / (10000.00), 4);
                                                
                                                // Put-type names mirror the call names but start
                                                // with P.
                                                CompTradingSymbol = "P." + strTradingSymbol + " " + savedate + " " + dblStrikePrice.ToString("0.0000") + ".SX";
                                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1);
                                                break;
                                                
                                            // Option types other than CA, CE, PA and PE get no
                                            // strike-level name, but still receive the month-level
                                            // names registered below.
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                            }
                            // This second switch runs for every live row of all four instrument
                            // names, futures included. It adds C. and P. month-level names ending
                            // in #, valued with mode 1 for stock instruments and 2 for index
                            // instruments.
                            switch (strInstrumentName)
                            {
                                case "FUTSTK":
                                case "OPTSTK":
                                    // Every strike of an expiry composes the same month-level
                                    // name, so each row of that expiry passes the name again with
                                    // its own key.
                                    CompTradingSymbol = "C." + strTradingSymbol + " " + savedate + "#" + ".SX";

                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1);

                                    CompTradingSymbol = "P." + strTradingSymbol + " " + savedate + "#" + ".SX";

                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 1);

                                    break;
                                case "FUTIDX":
                                case "OPTIDX":
                                    CompTradingSymbol = "C." + strTradingSymbol + " " + savedate + "#" + ".SX";
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 2); // Mode 2 indicates for Options/Futures IndexScrip
                                    CompTradingSymbol = "P." + strTradingSymbol + " " + savedate + "#" + ".SX";
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Key + "@@" + 2); // Mode 2 indicates for Options/Futures IndexScrip
                                    break;
                            }
                        }
                    }
                }
                // The reader is closed once all rows are processed. The early return on a
                // CreateKey failure leaves before this point.
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            return 0;
        }

        //Creates the symbol search keys for the live options contracts
        public Int16 InitialiseMCXSEOptionsScripMasterFileInfo(string f_strFileName)
        {
            // Performs the same registration as the futures initialiser, over the table named by
            // CCommonConstants.SX_MCXSE_SX_DER_OPTION. The differences are that option strikes are
            // divided by 100 instead of 10000 and printed in the default double format, and that
            // the key passes through Convert.ToString, which returns a string unchanged.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitialiseMCXSEOptionsScripMasterFileInfo()", " InitialiseMCXSEOptionsScripMasterFileInfo() Failed.", CErrorSeverity.MEDIUM_SEVERITY);
                return -1;
            }

            string strInstrumentName = "";
            string strOptionType = "";
            string savedate = "";
            string Key = "";
            string CompTradingSymbol = "";

            // Live rows are first bounded in SQL by TICKERPLANT_ACTUAL_SERVER_TIME_STAMP, then
            // checked one by one with CheckForExpiry.
            m_strQueryString = "select * from " + CCommonConstants.SX_MCXSE_SX_DER_OPTION + " where nExpDate >= " +
                                   CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                int FTCode;
                int StrikePrice;
                int nExpirydate;

                while (m_objDataReader.Read())
                {
                    Int16 nReturnValue = (Int16)(CScripInfoCommon.EXPIRE_STATUS_LIVE);
                    nExpirydate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));

                    // The row is processed only when CheckForExpiry leaves the ref value at 1.
                    CCommonFunctions.CheckForExpiry(CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE, nExpirydate, ref nReturnValue);
                    if (nReturnValue == 1)
                    {
                        FTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        StrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));

                        CCommonFunctions.ConvertToDateTime(nExpirydate, CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE.ToString());
                        savedate = CCommonFunctions.ConvertExpiryToMonth(nExpirydate, CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE.ToString());

                        strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        strOptionType = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim();
                        string strTradingSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();
                        // As in the futures initialiser, GetOrdinal's case-insensitive fallback
                        // resolves the nUndUniqid spelling.
                        int nUnderLyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqid"));

                        // The key layout matches the futures initialiser and GetMCXSEDERScrip,
                        // using the row's own FT code, underlying id, option type, expiry and
                        // strike.
                        if (-1 == CreateKey(CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE, CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES, FTCode, nUnderLyingUniqueIdentifier,
                                System.Text.Encoding.ASCII.GetBytes(strOptionType), nExpirydate, StrikePrice, ref Key))
                        {
                            CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " InitialiseMCXSEOptionsScripMasterFileInfo()", CErrorMessage.ERROR_CREATE_KEY, CErrorSeverity.MEDIUM_SEVERITY);
                            return -1;
                        }

                        if (strTradingSymbol != "" && CCommonFunctions.m_objSymbolDescrAllEquity != null)
                        {
                            double dblStrikePrice = 0;
                            switch (strInstrumentName)
                            {
                                case "FUTIDX":
                                case "FUTSTK":
                                    // A row in this table named FUTIDX or FUTSTK would still get
                                    // NEAR, NEXT and FAR names, exactly as in the futures
                                    // initialiser.
                                    CompTradingSymbol = strTradingSymbol + " NEAR" + ".SX";
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1 + ':' + (short)(CCommonConstants.EXPIRY_SERIES_NEAR));
                                    CompTradingSymbol = strTradingSymbol + " NEXT" + ".SX";
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1 + ':' + (short)(CCommonConstants.EXPIRY_SERIES_NEXT));
                                    CompTradingSymbol = strTradingSymbol + " FAR" + ".SX";
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1 + ':' + (short)(CCommonConstants.EXPIRY_SERIES_FAR));
                                    break;
                                case "OPTIDX":
                                case "OPTSTK":
                                    {
                                        switch (strOptionType)
                                        {
                                            case "CA":
                                            case "CE":
                                                // Raw 12550 / 100 prints as 125.5 and raw 12500 as
                                                // 125, so names from this method carry no fixed
                                                // number of decimals, unlike the 0.0000 format of
                                                // the futures-table initialiser.
                                                dblStrikePrice = Math.Round((Convert.ToDouble(StrikePrice)) / (100.00), 4);
                                                CompTradingSymbol = "C." + strTradingSymbol + " " + savedate + " " + dblStrikePrice.ToString() + ".SX";
                                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1);
                                                break;

                                            case "PA":
                                            case "PE":
                                                dblStrikePrice = Math.Round((Convert.ToDouble(StrikePrice)) / (100.00), 4);
                                                // Put names use the same scaling and format as the
                                                // call names above.
                                                CompTradingSymbol = "P." + strTradingSymbol + " " + savedate + " " + dblStrikePrice.ToString() + ".SX";
                                                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1);
                                                break;

                                            default:
                                                break;
                                        }
                                        break;
                                    }
                            }
                            // Month-level names are added for every live row, after any
                            // strike-level name for that row.
                            switch (strInstrumentName)
                            {
                                case "FUTSTK":
                                case "OPTSTK":
                                    CompTradingSymbol = "C." + strTradingSymbol + " " + savedate + "#" + ".SX";

                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1);

                                    CompTradingSymbol = "P." + strTradingSymbol + " " + savedate + "#" + ".SX";

                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 1);

                                    break;
                                case "FUTIDX":
                                case "OPTIDX":
                                    CompTradingSymbol = "C." + strTradingSymbol + " " + savedate + "#" + ".SX";
                                    // Index instruments get mode 2 in the value, while stock
                                    // instruments above get mode 1.
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 2);
                                    CompTradingSymbol = "P." + strTradingSymbol + " " + savedate + "#" + ".SX";
                                    CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(CompTradingSymbol, Convert.ToString(Key) + "@@" + 2);
                                    break;
                            }
                        }
                    }

                }
                // The reader is released after all rows. Names already registered remain in the
                // shared map whatever happens later.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        //GetMCXSEDERUnderlyingUniqueIdentifier -- Is used  to get Underlying Unique Identifier based on the parameters
        public Int16 GetMCXSEDERUnderlyingUniqueIdentifier(int f_nFTCode, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, 
                                                            ref int f_nUnderlyingUniqueIdentifier)
        {          
            // Reads nunduniqid for an FT code, expiry, option type and instrument name into the
            // ref parameter. The ref value is written once per matching row, so with several rows
            // the last one wins. With none, the caller's value is left as passed, and the method
            // returns 0 either way, so a caller can detect "no match" only by presetting a value
            // it can recognise.
            string strTableName = "";
            // The table is chosen from the raw instrument string with no cleaning. The option type
            // is matched with = rather than LIKE and without the XX default.
            string strInstrumentName = f_strInstrument;
            switch (strInstrumentName)
            {
                case "FUTIDX":
                case "FUTSTK":
                    strTableName = "MCXSXDERFuturesScripMaster";
                    break;
                case "OPTIDX":
                case "OPTSTK":
                    strTableName = "MCXSXDEROptionsScripMaster";
                    break;
                default:
                    break;
            }

            // Single quotes in both strings are doubled inline, and a null string is sent as
            // empty.
            m_strQueryString = "select nunduniqid from " + strTableName + " where nftcode=" + f_nFTCode + "and nexpdate=" + f_nExpiryDate + "and soptiontyp='"
                                + (f_strOptionType ?? "").Replace("'", "''") + "' and sinstname='" + (f_strInstrument ?? "").Replace("'", "''") + "'";
           
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row overwrites the ref value, so the result depends on row order when
                    // more than one row matches.
                    f_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nunduniqid"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// To Get Maximum Last Update time from the options scrip master
        /// </summary>
        public int GetMCXSEOptionsMaxLastUpdateTime()
        {
            // Same pattern as GetMaxMCXSEDERLastUpdateTime, over the options table. The NULL max
            // from an empty table is skipped and 0 is returned.
            int nLastUpdateTime = 0;
            m_strQueryString = "select max(nlstupdtim) as maxtime from MCXSXDEROptionsScripMaster";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The IsDBNull test prevents GetInt32 from throwing on the NULL that max
                    // returns for an empty table.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLastUpdateTime;
        }

        /// <summary>
        /// To Get Maximum Last Update time from the futures scrip master
        /// </summary>
        public int GetMaxFuturesLastUpdateTime()
        {
            // Futures-table counterpart of the options max above. An empty table returns 0.
            int nLastUpdateTime = 0;
            m_strQueryString = "select max(nlstupdtim) as maxtime from MCXSXDERFuturesScripMaster";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLastUpdateTime;
        }

        /// <summary>
        /// To Get Minimum Last Update Time from the options scrip master
        /// </summary>
        public int GetMCXSEOptionsMinLastUpdateTime()
        {
            // For the min, 0 is returned both for an empty table and for a table whose lowest
            // nlstupdtim is 0, and the two cases look the same to the caller.
            int nLastUpdateTime = 0;
            m_strQueryString = "select min(nlstupdtim) as mintime from MCXSXDEROptionsScripMaster";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // min over no rows is NULL, so the IsDBNull test keeps the 0 default.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLastUpdateTime;
        }

        /// <summary>
        /// To get temporary max last update time information
        /// </summary>
        public int GetMCXSEDERTempMaxLastUpdateTime()
        {
            // Reflects only the most recent incremental update run on this instance. It is 0
            // before any run and after a file with no records.
            return m_nMaxTempLastUpdatetime;
        }

        /// <summary>
        /// To Get temporary Min Last Update time information
        /// </summary>
        public int GetMCXSEDERTempMinLastUpdateTime()
        {
            // Same lifetime as the max: it is reset to 0 at the start of each update run and set
            // from that run's records.
            return m_nMinTempLastUpdatetime;
        }

        //To get expirydates for the following instrument
        public Int16 GetExpiryDates(string f_strInstrument, ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            // Appends to the caller's list every distinct expiry date in the instrument's table
            // where sInstName matches, across all codes and option types. The SQL goes into a
            // local string, so m_strQueryString keeps the previous method's query.
            string strQueryString = "";
            string strTableName = "";

            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }
            int nExpiryDate;
            strQueryString = "select * from " + strTableName + " where  sInstName like '" + strInstrument + "'";

            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Dates enter in reader order, and Contains skips any already present,
                    // including dates from earlier calls.
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!(f_strArraylistExpiryDates.Contains(nExpiryDate)))
                    {
                        f_strArraylistExpiryDates.Add(nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// To Update the options scrip master from the incremental file
        /// </summary>
        public Int16 UpdateMCXSEOptionsScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Replaces option rows from a binary incremental file. Each fixed-size record is
            // marshalled into tagInfoFeedMCXSEDERScripInfo, and its modified date updates the temp
            // min and max. Futures records are then skipped, and for the rest the matching table
            // row is deleted and a new one inserted. The file sits under MarketViewTerminalMasters
            // relative to the working directory, and a missing folder or file is created empty, so
            // a first run reads nothing and returns 0.
            string strTableName = "MCXSXDEROptionsScripMaster";

            // Both bounds are reset before reading, so the getters report only this run.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;

            m_strQueryString = "";

            FileStream fsMCXSEDERIncrementalFile;

            String strPath = "MarketViewTerminalMasters";

            if (strPath != null)
            {
                // The folder is created when absent, so the Open below can find or create the file
                // inside it.
                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }
            }
            // Makes sure the folder ends with a backslash before the file name is appended; for
            // example, file X gives MarketViewTerminalMasters\X.
            if (!strPath.EndsWith(@"\"))
            {
                strPath += @"\";
            }

            string strFileName = strPath + f_strFileName;

            // Creating an empty file lets the Open below succeed. The loop then reads 0 bytes and
            // the table is left untouched.
            if (!File.Exists(strFileName))
            {
                fsMCXSEDERIncrementalFile = new FileStream(strFileName, System.IO.FileMode.CreateNew);
                fsMCXSEDERIncrementalFile.Close();                
            }

            // The file is opened read-only, and the finally block closes it whether the loop ends
            // normally or throws.
            fsMCXSEDERIncrementalFile = new FileStream(strFileName, System.IO.FileMode.Open, FileAccess.Read);            
            try
            {
            object objInfoFeedMCXSEDERScripInfo;

            // One buffer sized to the record struct's marshalled size is reused for every read.
            // Records are taken back to back from the start of the file, with no header or
            // separator.
            byte[] byteBuffer = new byte[Marshal.SizeOf(default(tagInfoFeedMCXSEDERScripInfo))];

            // The loop ends when Read returns 0. Each pass decodes the whole buffer as one record,
            // so records must be exactly the struct's marshalled size; CheckFileSizeIntegrity
            // tests a file length against that size.
            while (fsMCXSEDERIncrementalFile.Read(byteBuffer, 0, byteBuffer.Length) > 0)
            {
                tagInfoFeedMCXSEDERScripInfo objInfoFeedMCXSEDERScripInfoTemp = new tagInfoFeedMCXSEDERScripInfo();

                IntPtr pnt;
                // The bytes are copied into unmanaged memory because PtrToStructure reads from a
                // pointer. The block is sized by the same Marshal.SizeOf as the buffer, so the
                // whole record fits.
                pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedMCXSEDERScripInfoTemp));
                Marshal.Copy(byteBuffer, 0, pnt, Marshal.SizeOf(objInfoFeedMCXSEDERScripInfoTemp));

                objInfoFeedMCXSEDERScripInfo = Marshal.PtrToStructure(pnt, objInfoFeedMCXSEDERScripInfoTemp.GetType());

                // The boxed result is unboxed into the local struct. All later reads of the record
                // use this copy, not the unmanaged block.
                objInfoFeedMCXSEDERScripInfoTemp = (tagInfoFeedMCXSEDERScripInfo)objInfoFeedMCXSEDERScripInfo;

                // Min and max tracking runs before the futures check below, so futures records in
                // the file also count toward both bounds. For example, dates 50, 30 and 70 give a
                // min of 30 and a max of 70.
                if (m_nMinTempLastUpdatetime == 0)
                {
                    m_nMinTempLastUpdatetime = objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastModifiedDate;
                }

                if (objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastModifiedDate > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastModifiedDate;
                }

                if (objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastModifiedDate < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastModifiedDate;
                }

                // DestroyStructure releases any memory the marshaller allocated for fields inside
                // the structure, and FreeCoTaskMem then releases the block itself. The managed
                // copy made by PtrToStructure is unaffected.
                Marshal.DestroyStructure(pnt, objInfoFeedMCXSEDERScripInfoTemp.GetType());
                Marshal.FreeCoTaskMem(pnt);

                string strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.InstrumentName);

                // FUTIDX and FUTSTK records are skipped after their dates have been counted. Only
                // the remaining records touch the options table.
                if (strInstrumentName == "FUTIDX" ||
                    strInstrumentName == "FUTSTK")
                {
                    continue;
                }

                string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.OptionType);
                int nExpiryDate = objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.ExpiryDate;
                int nUnderlyingUniqueIdentifier = objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.UnderlyingUniqueIdentifier;
                // The delete matches on FT code, option type, expiry, strike and underlying id.
                // The insert that follows therefore replaces an existing row with those values
                // rather than adding a second one, and a record with no match is simply inserted.
                m_strQueryString = "delete from  " + strTableName + " where nFTCode =" + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.FTCode +
                                   " and sOptionTyp like '" + strOptionType + "'  and nExpDate = " + nExpiryDate +
                                   " and nStrkPrc =" + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.StrikePrice +
                                   " and nUndUniqid =" + nUnderlyingUniqueIdentifier;


                // Delete and insert also go through ExecuteQuery. Any reader it returns is closed
                // at once, since these statements return no rows.
                m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // The insert lists its values by position with no column names, so their order
                // must follow the table's column order exactly. It opens with the segment
                // constant, the message header fields and the derivatives constant, and then the
                // scrip detail fields. Strings are wrapped in single quotes after the cleaning
                // helper, and numbers use their default ToString.
                m_strQueryString = "insert into " + strTableName + " values(" + CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.InfoFeedMsgHeader.MsgCategory + "," + CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.InfoFeedMsgHeader.MsgCode + "," + objInfoFeedMCXSEDERScripInfoTemp.InfoFeedMsgHeader.MsgTimeStamp + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.InfoFeedMsgHeader.MsgVersion) + "'," +
                                  objInfoFeedMCXSEDERScripInfoTemp.InfoFeedMsgHeader.MsgLength + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.FTCode + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.UniqueIdentifier + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.InstrumentCode) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.InstrumentSeries) + "'," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.MCXSEInstrumentType + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.PermitTrading + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.ProductStartDate + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastTradingDate + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LotSize + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.TickSize + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.InstrumentDescription) + "'," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.Trade2TradeIndicator + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastModifiedDate + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.MinimumLot + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.UnderlyingUniqueIdentifier + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.InstrumentName) + "'," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.ExpiryDate + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.StrikePrice + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.OptionType) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.PriceQuoteUnit) + "'," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.PriceQuoteQuantity + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.TermsofDailyPriceRange + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.UpperDailyPriceRange + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LowerDailyPriceRange + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.BasePrice + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.PriceDenominator + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.GeneralNumerator + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.GeneralDenominator + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LotNumerator + "," + 
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LotDenominator + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.DecimalLocator + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.IssuedCapital + "," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.FaceValue + "," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.FreeFloatCapital + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.ISINNumber) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.CreditRating) + 
                                  "'," + objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.InstrumentEndDateTime + ",'" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.TradingCurrency) + "','" +
                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.ProductMonth) + "'," +
                                  objInfoFeedMCXSEDERScripInfoTemp.ScripDetail.LastUpdateTime + ")";

                // Each record costs two statements, a delete and an insert, run in file order. A
                // later record with the same five matching values replaces the row an earlier
                // record wrote.
                m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            }
            finally
            {
                fsMCXSEDERIncrementalFile.Close();
            }
            return 0;
        }

        //Checks for corruption of the file based on the size of the file
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A size is accepted when it is an exact multiple of the marshalled record size. With
            // a record size R, sizes 0, R and 3R return 0, while 3R + 1 returns -1.
            if (f_nFileSize % Marshal.SizeOf(default(tagInfoFeedMCXSEDERScripInfo)) == 0)
            {
                return 0;
            }
            return -1;

        }

        //Gets information on quickwatch on the following key parameters
        public Int16 GetMCXSEDERScripforQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate,
            ref CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            // Fills the caller's object from rows matching an exact instrument code, instrument
            // name, option type, expiry and strike. Several matches leave the last row's values,
            // and no match leaves the object unchanged; 0 is returned in both cases.
            string strTableName = "";

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            int nExpiryDate = f_nExpiryDate;
            if (f_strStrikePrice == "")
            {
                f_strStrikePrice = "0";
            }
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            // Text that is not a number throws FormatException here, before any query runs.
            double nStrikePrice = Convert.ToDouble(f_strStrikePrice);
            int nstrikeprice = Convert.ToInt32(nStrikePrice);
            // Fetches table based on the instrument type
            if (strInstrument == "FUTIDX" || strInstrument == "FUTSTK")
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (strInstrument == "OPTIDX" || strInstrument == "OPTSTK")
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }
            // sInstCode is compared with =, not a prefix LIKE, so only the exact code matches. The
            // strike is written in the double's default string form, for example 0 for futures.
            m_strQueryString = "select * from " + strTableName + " where sInstCode = '" + strSymbol +
                               "'" + " AND sInstName like '" + strInstrument + "' and sOptionTyp like '" + strOptionType + "'" +
                               "  and nExpDate = " + nExpiryDate + " and nStrkPrc = " + nStrikePrice;

            // There is no try block in this method, so an exception from the query or the reads
            // leaves the method with the reader unreleased.
            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CTickerPlantMsgHeader.INSTRUMENT_TYPE_DERIVATIVES;
                    f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CTickerPlantMsgHeader.TICKERPLANT_SEGMENT_MCXSE;

                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    // Byte arrays of the caller's object are overwritten only up to the new
                    // value's length, so leftover bytes from an earlier fill remain after a
                    // shorter value.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraDat"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // The strike is copied raw, as stored, and is not rescaled by the decimal
                    // locator read below.
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreFltCap"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINNum")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsEndDat"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradCurr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim()), 0,
                                     f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdMnth")).ToString().Trim().Length);
                    f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                }
                // Close runs after the last row. If no row matched, the caller's object is exactly
                // as passed in.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        //Gets spot information on Quote
        public Int16 GetMCXSEDERGetQuoteScripDataInfo(int f_nFTCode,int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, int f_nStrikePrice,string f_strOptionType,ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Copies only the market lot, tick size and instrument name from the row matching FT
            // code, underlying id, option type, expiry and strike into the caller's object. A
            // strike of 0 selects the futures table and a positive strike the options table. The
            // option type is sent as given after cleaning, without the XX default.
            string strTableName = "";

            int nUnderlyingUniqueIdentifier = f_nUnderlyingUniqueIdentifier;
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            int nExpiryDate = f_nExpiryDate;
            int nStrikePrice = 0;

            if (f_nStrikePrice != 0)
            {
                nStrikePrice = f_nStrikePrice;
            }
           
            if (nStrikePrice == 0)
            {
                strTableName = "MCXSXDERFuturesScripMaster";
            }
            else if (nStrikePrice > 0)
            {
                strTableName = "MCXSXDEROptionsScripMaster";
            }

            // All five values are required to match. The query has no instrument name or code
            // filter, so the FT code and underlying id identify the series.
            m_strQueryString = "select * from  " + strTableName + "  where nFTCode = " + f_nFTCode + "  AND nUndUniqId = " + nUnderlyingUniqueIdentifier +
                               " and sOptionTyp like '" + strOptionType + "' and nExpDate = " + nExpiryDate + " and nStrkPrc =" + nStrikePrice;

            m_objDataReader = ((System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                // With several matching rows, each one overwrites the three fields, and the last
                // row's values remain.
                while (m_objDataReader.Read())
                {
                    // m_nMarketLot takes the nMinLot column, not nLotSize.
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot"));
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));

                    // The name is copied over the existing byte array of the caller's object, so a
                    // shorter name leaves later bytes as they were.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                     f_objGetQuoteScripDataInfo.m_btInstrumentName, 0,
                                     m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
    }
}
