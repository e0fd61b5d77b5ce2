/*
 * Looks up rows of the BSECOMScripMaster table through CDataLayer and copies them into lists,
 * sorted lists, linked-list nodes and scrip-info objects that callers pass in by ref. Each lookup
 * builds SQL text from its arguments, runs it with ExecuteQuery, casts the result to an
 * OleDbDataReader, copies columns row by row into the caller's container and closes the reader.
 * Most lookups return SUCCESS whether or not any row matched. Several methods keep their query
 * text and reader in the fields m_strQueryString and m_objDataReader, while the portfolio,
 * expiry-list and market-eye methods use locals. The byte-array GetBSECOMScrip keeps a
 * per-instance cache keyed by CreateKey, and GetBSECOMFAOScripMasterFileInfo fills a per-symbol
 * expiry table through AddUpdateExpiryHashForMktEye.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    /// <summary>
    /// Besides the two fields used by queries, the class holds two hashtables. Nothing here removes
    /// entries from them, so they grow for as long as the instance lives.
    /// </summary>
    public class BSECOMFAOScripInfo
    {
        /// data reader member
        System.Data.OleDb.OleDbDataReader m_objDataReader;

        /// database connection
        string m_strQueryString = "";
        /// <summary>
        /// Read from CDataLayer.DataLayer when the instance is created. The methods that declare
        /// their own local data layer read the same static property again instead of using this
        /// field.
        /// </summary>
        TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

        /// hashtable to keep mkt eye expiry list
        Hashtable m_objBSECOMFAOMktEyeExpirtHashTable = new Hashtable();

         /// hashtable to keep recently used scrips. 
        Hashtable m_objScripInfoHashtable = new Hashtable();
        
        /// <summary>
        /// Get the intruments for quick watch data.
        /// </summary>
        /// <param name="f_nBSECOMSegmentId"></param>
        /// <param name="f_nBSECOMInstrumentType"></param>
        /// <param name="f_ArrayListBSECOMInstrument"></param>
        /// <returns></returns>
        public short GetBSECOMInstrumentforQuickWatchData(int f_nBSECOMSegmentId,
                                                        int f_nBSECOMInstrumentType,
                                                        ref ArrayList f_ArrayListBSECOMInstrument)
        {
            int l_nBSECOMSegmentId = f_nBSECOMSegmentId;
            int l_nBSECOMInstrumentType = f_nBSECOMInstrumentType;

            string l_strBSECOMInstrumument = "";

            // The segment id and instrument type are numbers, so they are joined straight into the
            // SQL text. Only rows with comintype 0 are read. Ordering by sinstname descending
            // decides the order in which new names are appended to the caller's list. The text
            // stays in m_strQueryString after the call.
            m_strQueryString = "select ( sinstname ) as Instrument " +
                                     "from BSECOMScripMaster " +
                                     " where nsegmentid  = " + l_nBSECOMSegmentId + 
                                     "and ninsttype = " + l_nBSECOMInstrumentType + 
                                     " and comintype = 0 order by sinstname desc ";

            l_strBSECOMInstrumument = "";

            // A null result from ExecuteQuery skips the loop. The method then still returns
            // SUCCESS and leaves the caller's list unchanged.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
         
            /// if reader is not null
            if (m_objDataReader != null)
            {
                /// loop : through all the records
                while (m_objDataReader.Read())
                {
                    // GetString throws if the column is NULL, which ends the method by exception.
                    // The name is trimmed so that padded values compare equal to unpadded ones.
                    l_strBSECOMInstrumument = m_objDataReader.GetString(m_objDataReader.GetOrdinal("Instrument")).ToString().Trim();
                    // ArrayList.Contains makes a linear, case-sensitive comparison. It skips names
                    // that repeat in the result and names the caller had already put in the list.
                    // For example, rows "B", "B", "A" read into an empty list give ["B", "A"].
                    if (!(f_ArrayListBSECOMInstrument.Contains(l_strBSECOMInstrumument))) 
                    {
                        f_ArrayListBSECOMInstrument.Add(l_strBSECOMInstrumument);
                    }
                }
                // The reader is closed and disposed before returning, so the connection's reader
                // is released even though the field still points at it.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // SUCCESS is returned even when no row matched. Callers can tell an empty result only
            // from the list itself.
            return DataLayerDefinitions.SUCCESS;

        }

        /// <summary>
        /// Collects, for one FT code, instrument and symbol, each expiry date with a contract token
        /// number into the caller's sorted list, which keeps keys in ascending order. The first row
        /// read for an expiry wins. Expiries already in the caller's list are never overwritten.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode,
                                      int f_nScripCode,
                                      string f_strInstrument,
                                      byte[] f_btSymbol,
                                      ref System.Collections.SortedList f_nSortedListExpiryDates)
        {
            string l_strINTName = "";
            string l_strSymbol = "";

            // The instrument arrives as text and the symbol as bytes. Both pass through the common
            // trailing-null helpers. Only the symbol is then passed through EscapeSingleQuote when
            // it is placed in the query.
            l_strINTName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

            // Neither like value gets a wildcard added, so each matches the whole column text,
            // apart from any wildcard characters the value itself contains. Only rows with
            // comintype 0 are read.
            m_strQueryString = "select contokenno,  nexpdate "  +
                                " from BSECOMScripMaster " +
                                "where nFTCode = " + f_nFTCode + 
                                " and sInstName like '" + l_strINTName + 
                                "' and sasssymbol like '" + EscapeSingleQuote(l_strSymbol) + "' and comintype = 0  ";

            int l_nExpDate = 0;
            int l_nScripCode = 0;
            
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            /// if reader is not null
            if (m_objDataReader != null)
            {
                /// loop : through all the records
                while (m_objDataReader.Read())
                {
                    // GetInt32 needs an integer column value. A NULL expiry throws out of the
                    // method.
                    l_nExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                    // Keying by expiry keeps one token per expiry. For example, rows (expiry 1000,
                    // token 5), (1000, 6), (900, 7) read into an empty list leave {900: 7, 1000:
                    // 5}.
                    if (!(f_nSortedListExpiryDates.ContainsKey(l_nExpDate))) 
                    {
                        l_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("contokenno"));
                        f_nSortedListExpiryDates.Add(l_nExpDate, l_nScripCode);                        
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Gets the Symbol for specified Instrument.
        /// </summary>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_ArrayListBSECOMSymbol"></param>
        /// <returns></returns>
        public short GetBSECOMSymbolforQuickWatchData(string f_strInstrument,
                                                     ref ArrayList f_ArrayListBSECOMSymbol)
        {
            // This starts out holding the instrument text, but each row's symbol overwrites it
            // before it is used.
            string l_strBSECOMSymbol = f_strInstrument ;
            // Only exact instrument-name matches with comintype 0 are returned. The name goes
            // through EscapeSingleQuote, so an apostrophe in it stays inside the literal.
            this.m_strQueryString = "select ( sasssymbol ) as Symbol " +
                                   "from BSECOMScripMaster " +
                                   " where sinstname  = '" + EscapeSingleQuote(f_strInstrument) + "'" +
                                   " and comintype = 0";

            this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(this.m_strQueryString);

            if (this.m_objDataReader != null)
            {
                while (this.m_objDataReader.Read())
                {
                    // Trimmed symbols are appended in reader order. Any symbol already present is
                    // skipped, including entries the caller put in before the call.
                    l_strBSECOMSymbol = this.m_objDataReader.GetString(this.m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    if (!(f_ArrayListBSECOMSymbol.Contains(l_strBSECOMSymbol)))
                    {
                        f_ArrayListBSECOMSymbol.Add(l_strBSECOMSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// get EXPIRY DATES for quick watch based on the option type
        /// </summary>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDatesForQuickwatch(string f_strOptionType,
                                    string f_strSymbol,
                                    bool f_bExactmatch,
                                    ref ArrayList f_nArrayExpiryDates)
        {
            int l_nExpiry = 0;

            // The option type is compared untrimmed and case-sensitively. Only "" and "N/A" are
            // mapped; a value such as " N/A" with a leading space reaches the query unchanged.
            string l_strOptionType = f_strOptionType;

            //For Cash i use XX for N/A
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // Symbol and option type are quote-escaped and compared with =, so only exact matches
            // with comintype 0 are returned.
            m_strQueryString = "select ( nexpdate ) as Expiry " +
                              " from BSECOMScripMaster " +
                              " where sasssymbol  = '" + EscapeSingleQuote(f_strSymbol) + "'" +
                              " and sopttype = '" + EscapeSingleQuote(l_strOptionType) + "'" +
                              " and comintype = 0";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            /// if reader is not null
            if (m_objDataReader != null)
            {
                /// loop : through all the records
                while (m_objDataReader.Read())
                {
                    // Expiries are boxed ints, so Contains compares them by value. For example,
                    // rows 900, 1000, 900 add [900, 1000] in that order. The list is not sorted
                    // because the query has no ORDER BY.
                    l_nExpiry = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("Expiry"));
                    if (!(f_nArrayExpiryDates.Contains(l_nExpiry)))
                    {
                        f_nArrayExpiryDates.Add(l_nExpiry);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Fills a get-quote info object with lot size, unit texts, contract, tender and delivery
        /// dates, instrument name and tick size for the contract that matches every key field
        /// given. Each row read overwrites the same fields, so with several matching rows the last
        /// one wins. With no match the object is left as it was and SUCCESS is still returned.
        /// </summary>
        public short GetBSECOMFAOGetQuoteScripDataInfo(int f_nFTCode,
                                                       int f_nScripCode,
                                                       string f_strInstrument,
                                                       string f_strSymbol,
                                                       int f_nExpiryDate,
                                                       int f_nStrikePrice,
                                                       string f_strOptionType,
                                                       ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Only the option type is trimmed after the common helper. The instrument text goes
            // into the query as the helper returns it.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            l_strOptionType = l_strOptionType.Trim();

            // After trimming, an empty or "N/A" option type becomes "XX", so such a request
            // matches rows stored with option type XX.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // A strike of 0 matches every strike through the (nstrkprice = X or 0 = X) test. For
            // example, strike 0 gives "nstrkprice = 0 or 0 = 0", which is true for every row; any
            // other strike must match exactly. FT code, expiry, instrument, symbol and contract
            // token must all match. This lookup does not filter on comintype.
            m_strQueryString = "select * from BSECOMScripMaster   " +
                " where nFTCode = " + f_nFTCode  +
                "and (nstrkprice = " + f_nStrikePrice + " or 0 = " + f_nStrikePrice + ")" +
                " and  nexpdate = " + f_nExpiryDate +
                "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') " +
                "and sinstname like '" + l_strInstrument +
                "'and sasssymbol = '" + EscapeSingleQuote(f_strSymbol) + "'" +
                "and contokenno = " + f_nScripCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The query is "select *", so every column name read here must exist in the
                    // table. GetOrdinal throws IndexOutOfRangeException for a missing name.
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTradLot"));
                    // Each text column is trimmed, ASCII-encoded and copied into the start of the
                    // caller's fixed byte buffer. ASCII encoding turns each non-ASCII character
                    // into a single '?' byte, so the byte count equals the string length used as
                    // the copy count. Bytes past that length are not cleared, so a shorter value
                    // written over a longer one keeps the old tail. A value longer than the buffer
                    // makes BlockCopy throw ArgumentException.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDeliUnit")).ToString().Trim()),
                                    0,
                                    f_objGetQuoteScripDataInfo.m_btDeliveryUnit,
                                    0,
                                    m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDeliUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("PrQuotUnit")).ToString().Trim()),
                                    0,
                                    f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit,
                                    0,
                                    m_objDataReader.GetValue(m_objDataReader.GetOrdinal("PrQuotUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim()),
                                    0,
                                    f_objGetQuoteScripDataInfo.m_btTradingUnit,
                                    0,
                                    m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnit")).ToString().Trim().Length);
                    // Contract, tender and delivery dates are copied as the integers stored in the
                    // table, without conversion.
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncontsdate"));
                    f_objGetQuoteScripDataInfo.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncontedate"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendsdate"));
                    f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendedate"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()),
                                    0,
                                    f_objGetQuoteScripDataInfo.m_btInstrumentName,
                                    0,
                                    m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelisdate"));
                    f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndeliedate"));
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Fills a ticker-plant scrip object for the contract that matches symbol, expiry,
        /// instrument, option type and a strike given as text. Every row read overwrites the same
        /// object, so the last matching row decides the result. With no match the object keeps what
        /// the caller passed and SUCCESS is still returned.
        /// </summary>
        public short GetBSECOMScrip(string f_strSymbol,
                                          int f_nExpiryDate,
                                          string f_strInstrument,
                                          string f_strOptionType,
                                          string f_strStrikePrice,
                                          ref CTickerPlantBSECOMScripInfo f_objTickerPlantBSECOMFAOScripInfo)
        {
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            l_strOptionType = l_strOptionType.Trim();
            double l_fStrkPrice = 0;
            if (f_strStrikePrice.Trim() != "")
            {
                l_fStrkPrice = Convert.ToDouble(f_strStrikePrice);
            }
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // Only the listed columns are selected, so any column read below must appear in this
            // list, or GetOrdinal throws. The symbol is quote-escaped and compared with =.
            // Instrument and option type are matched with like.
            m_strQueryString = "select ninsttype,nftcode, contokenno, nasscode, sinstname, sasssymbol, nexpdate, nstrkprice, sopttype," +
                               "prquotqty, nticksize,ndelisdate, ndeliedate, lupdattime " +
                               "from BSECOMScripMaster  " +
                               " where sasssymbol = '" + EscapeSingleQuote(f_strSymbol) +
                               "'and (nstrkprice = " + l_fStrkPrice + " or 0 = " + l_fStrkPrice + ")" +
                               " and  nexpdate = " + f_nExpiryDate +
                               "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') " +
                               "and sinstname like '" + l_strInstrument + "'and comintype = 0";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Every object this class builds gets the constant segment id 69. The
                    // instrument type comes from the row.
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("contokenno"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasscode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()),
                                          0,
                                          f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName,
                                          0,
                                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim()),
                                          0,
                                          f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol,
                                          0,
                                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim().Length);
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                    // nstrkprice is read with GetInt32, so the column must hold an integer even
                    // though the strike argument was parsed as a double.
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()),
                                          0,
                                          f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType,
                                          0,
                                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nPriceQuotationQty = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("prquotqty"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nticksize"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelisdate"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndeliedate"));
                    f_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("lupdattime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// BSEFO Code based on Symbol , Instrument.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_objLinkListBSECOMFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol,
                                                      bool f_bExactmatch,
                                                      ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {
            // No wildcard is added to the symbol, so the like test matches the whole symbol.
            // Together with INSTR, this restricts the read to FUTCOM rows of that one symbol.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            // The hashtable maps each symbol text to a sorted list of that symbol's contracts,
            // keyed by expiry. The sorted-list variable only points at whichever list the current
            // row goes into.
            SortedList<int, CTickerPlantBSECOMScripInfo> l_objSortedListTickerPlantBSECOMFAOScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
            Hashtable l_objHashTableBSECOMScripInfo = new Hashtable();
            // Despite its name, this holds only the symbol with trailing nulls removed, and it is
            // the grouping key.
            string l_strSymWithExp = "";
            int l_nInstType;
            const string INSTR = "FUTCOM";
           
                // The symbol comes from the common helper and goes into the literal as it is. Rows
                // must also have instrument name FUTCOM and comintype 0.
                m_strQueryString = "select * from BSECOMScripMaster " +
                              " where  sasssymbol like '" + l_strSymbol + "' and sinstname like '" + INSTR + "'and comintype = 0";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object is needed for each row because the object itself is stored in
                    // the grouping lists. Reusing one object would make every entry point at the
                    // last row read.
                    CTickerPlantBSECOMScripInfo l_objTickerPlantBSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                    // This first instrument-type read sits outside the try, so a failure here ends
                    // the method by exception instead of being logged. The same two fields are set
                    // again inside the try.
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));
                    // Any failure while reading one row, such as a NULL column, a buffer overflow
                    // in BlockCopy, or a duplicate expiry key in the sorted list, is logged
                    // here and only that row is skipped. The rest of the rows are still read.
                    try
                    {
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("contokenno"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasscode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName,
                                              0,
                                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim()),
                                            0,
                                            l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol,
                                            0,
                                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim().Length);
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType,
                                              0,
                                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nPriceQuotationQty = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("prquotqty"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nticksize"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelisdate"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndeliedate"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("lupdattime"));             

                        /// If ScripInfo Exists
                        if (l_objTickerPlantBSECOMFAOScripInfo != null)
                        {
                            // The key is rebuilt from the symbol bytes just copied from the row,
                            // so two rows fall into one group only when their trimmed symbol text
                            // is identical.
                            l_strSymWithExp = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                            l_nInstType = l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            // Only rows of instrument type 1 are grouped. Rows of any other type
                            // are read and then dropped, so a FUTCOM row of type 2 never reaches
                            // the caller's list.
                            if (l_nInstType == 1)
                            {
                                // For a symbol already seen, the row is added to that symbol's
                                // existing list, which stays in ascending expiry order. Writing
                                // the list back under the same key changes nothing, because it is
                                // the same reference.
                                if (l_objHashTableBSECOMScripInfo.Contains(l_strSymWithExp))
                                {
                                    /// create a sorted list
                                    l_objSortedListTickerPlantBSECOMFAOScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
                                    // get the scrip list
                                    l_objSortedListTickerPlantBSECOMFAOScripInfo = (SortedList<int, CTickerPlantBSECOMScripInfo>)l_objHashTableBSECOMScripInfo[l_strSymWithExp];                                      
                                    /// add the scrip
                                    l_objSortedListTickerPlantBSECOMFAOScripInfo.Add(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantBSECOMFAOScripInfo);
                                    /// add it to the hash table
                                    l_objHashTableBSECOMScripInfo[l_strSymWithExp] = l_objSortedListTickerPlantBSECOMFAOScripInfo;
                                }
                                else
                                {
                                    // The first row for a symbol creates that symbol's list. For
                                    // example, rows (A, 900), (A, 1000), (B, 900) give A → {900,
                                    // 1000} and B → {900}.
                                    l_objSortedListTickerPlantBSECOMFAOScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
                                    l_objSortedListTickerPlantBSECOMFAOScripInfo.Add(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate,
                                                                                 l_objTickerPlantBSECOMFAOScripInfo);
                                    l_objHashTableBSECOMScripInfo[l_strSymWithExp] = l_objSortedListTickerPlantBSECOMFAOScripInfo;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged. The partly filled object is
                        // discarded and the loop moves on to the next row.
                        CErrorLog.WriteLog("BSECOMScripInfo.cs", " GetContractTypeRecordsWithSymbol()", ex.Message, 54);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            IDictionaryEnumerator f_objHashtableEnumerator;

            // Each symbol's whole sorted list becomes one node, so the caller receives SortedList
            // objects rather than single scrips. Hashtable enumeration order is not defined, so
            // the order of nodes across symbols must not be relied on.
            f_objHashtableEnumerator = l_objHashTableBSECOMScripInfo.GetEnumerator();
            while (f_objHashtableEnumerator.MoveNext())
            {
                f_objLinkListBSECOMFAOScripMaster.AddNode((object)f_objHashtableEnumerator.Value);
            }            
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// get the contract type records sorted upon expiry.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_objLinkListBSEFOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWithSymbolPortfolio(string f_strInstrument,
                                                      string f_strSymbol,
                                                      bool f_bExactmatch, 
                                                      ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {
            /// The query string.
            string l_strQueryString = "";

            /// non class scope. due to com file
            TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

            /// non class scope. due to com file
            OleDbDataReader l_objDataReader;

            // This method works only with locals, including its own data layer and reader, so it
            // leaves m_objDataReader and m_strQueryString untouched.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            SortedList<int, CTickerPlantBSECOMScripInfo> l_objSortedListTickerPlantBSECOMScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
            Hashtable l_objHashTableBSECOMScripInfo = new Hashtable();
            string l_strSymWithExp = "";
            int l_nInstType;
           
                // The trailing % makes this a prefix match, so symbol "AB" also returns "ABC"
                // rows, and each distinct symbol found becomes its own group. The instrument name
                // is quote-escaped and matched with like. The symbol comes from the common helper.
                l_strQueryString = "select * from BSECOMScripMaster  where  " +
                                   "sasssymbol  like '" + l_strSymbol +
                                   "%' and sinstname like '" + EscapeSingleQuote(f_strInstrument) + 
                                   "' and comintype = 0";

            l_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQueryString);

            if (l_objDataReader != null)
            {
                while (l_objDataReader.Read())
                {
                    CTickerPlantBSECOMScripInfo l_objTickerPlantBSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                    // As in GetContractTypeRecordsWithSymbol, a failure on this read is outside
                    // the try and ends the method by exception.
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("ninsttype"));
                    try
                    {
                        // Compared with GetContractTypeRecordsWithSymbol, asset code, quotation
                        // quantity and delivery dates are not read here, while nbaseprice is.
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nftcode"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nScripCode = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("contokenno"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName,
                                              0,
                                              l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim()),
                                            0,
                                            l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol,
                                            0,
                                            l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim().Length);
                        // nExpDate and nexpdate name the same column. OleDbDataReader.GetOrdinal
                        // tries a case-sensitive match first and then a case-insensitive one.
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nExpDate"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nstrkprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sopttype")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType,
                                              0,
                                              l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nticksize"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBaseprice=l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nbaseprice"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("lupdattime"));               

                        /// If ScripInfo Exists
                        if (l_objTickerPlantBSECOMFAOScripInfo != null)
                        {
                            l_strSymWithExp = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                            l_nInstType = l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            // Grouping follows the same rule as GetContractTypeRecordsWithSymbol:
                            // only type 1 rows, first by symbol text and then by expiry.
                            if (l_nInstType == 1)
                            {
                                if (l_objHashTableBSECOMScripInfo.Contains(l_strSymWithExp))
                                {
                                    /// create a sorted list
                                    l_objSortedListTickerPlantBSECOMScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
                                    // get the scrip list
                                    l_objSortedListTickerPlantBSECOMScripInfo = (SortedList<int, CTickerPlantBSECOMScripInfo>)l_objHashTableBSECOMScripInfo[l_strSymWithExp];
                                    /// add the scrip
                                    l_objSortedListTickerPlantBSECOMScripInfo.Add(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantBSECOMFAOScripInfo);
                                    /// add it to the hash table
                                    l_objHashTableBSECOMScripInfo[l_strSymWithExp] = l_objSortedListTickerPlantBSECOMScripInfo;
                                }
                                else
                                {
                                    l_objSortedListTickerPlantBSECOMScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
                                    l_objSortedListTickerPlantBSECOMScripInfo.Add(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate,
                                                                                 l_objTickerPlantBSECOMFAOScripInfo);
                                    l_objHashTableBSECOMScripInfo[l_strSymWithExp] = l_objSortedListTickerPlantBSECOMScripInfo;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }  
                }
                // The reader is closed only when it was returned. An exception from a read outside
                // the try leaves the method before this point.
                l_objDataReader.Close();
                l_objDataReader.Dispose();
            }

                IDictionaryEnumerator f_objHashtableEnumerator;

                // Each symbol group becomes one node, in hashtable enumeration order.
                f_objHashtableEnumerator = l_objHashTableBSECOMScripInfo.GetEnumerator();
                while (f_objHashtableEnumerator.MoveNext())
                {
                    f_objLinkListBSECOMFAOScripMaster.AddNode((object)f_objHashtableEnumerator.Value);
                }
            return DataLayerDefinitions.SUCCESS;
        }

         
        /// <summary>
        /// Get the Contract data for Portfolio from Scrip Master
        /// </summary>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_objLinkListBSECOMFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsPortfolio(int f_nInstrumentType,
                                                     string f_strInstrument,
                                                     ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {
            /// The query string.
            string l_strQueryString = "";

            /// non class scope. due to com file
            TickerPlant_Common.CDataLayer l_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

            /// non class scope. due to com file
            OleDbDataReader l_objDataReader;

            SortedList<int, CTickerPlantBSECOMScripInfo> l_objSortedListTickerPlantBSECOMScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
            Hashtable l_objHashTableBSECOMScripInfo = new Hashtable();
            string l_strSymWithExp = "";
            
           // Selects every row whose instrument name equals the argument exactly, with comintype
           // 0. No symbol filter is applied, so the result covers every symbol of that instrument.
           l_strQueryString = "select * from BSECOMScripMaster  where    sinstname  = '" + EscapeSingleQuote(f_strInstrument) +
                                   "' and comintype = 0";
            
            // A local data layer and reader are used, so the shared fields stay as they were.
            l_objDataReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQueryString);
           
            if (l_objDataReader != null)
            {
                int l_nInstType;
                while (l_objDataReader.Read())
                {
                    // A fresh object for each row is required because the grouping lists keep
                    // references to it.
                    CTickerPlantBSECOMScripInfo l_objTickerPlantBSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("ninsttype"));
                    try
                    {
                        // Contract token and asset code are not filled here, unlike
                        // GetContractTypeRecordsWithSymbol.
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nftcode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName,
                                              0,
                                              l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol,
                                              0,
                                              l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim().Length);
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nExpDate"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nstrkprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sopttype")).ToString().Trim()),
                                              0,
                                              l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType,
                                              0,
                                              l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nticksize"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBaseprice=l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nbaseprice"));
                        l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("lupdattime"));               
		
                        /// If ScripInfo Exists
                        if (l_objTickerPlantBSECOMFAOScripInfo != null)
                        {
                            l_strSymWithExp = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                            l_nInstType = l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            // Grouping is the same as in the other two contract-type methods: only
                            // type 1 rows, by symbol and then by expiry.
                            if (l_nInstType == 1)
                            {
                                if (l_objHashTableBSECOMScripInfo.Contains(l_strSymWithExp))
                                {
                                    /// create a sorted list
                                    l_objSortedListTickerPlantBSECOMScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
                                    // get the scrip list
                                    l_objSortedListTickerPlantBSECOMScripInfo = (SortedList<int, CTickerPlantBSECOMScripInfo>)l_objHashTableBSECOMScripInfo[l_strSymWithExp];
                                    /// add the scrip
                                    l_objSortedListTickerPlantBSECOMScripInfo.Add(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantBSECOMFAOScripInfo);
                                    /// add it to the hash table
                                    l_objHashTableBSECOMScripInfo[l_strSymWithExp] = l_objSortedListTickerPlantBSECOMScripInfo;

                                }
                                else
                                {
                                    l_objSortedListTickerPlantBSECOMScripInfo = new SortedList<int, CTickerPlantBSECOMScripInfo>();
                                    l_objSortedListTickerPlantBSECOMScripInfo.Add(l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate,
                                                                                 l_objTickerPlantBSECOMFAOScripInfo);
                                    l_objHashTableBSECOMScripInfo[l_strSymWithExp] = l_objSortedListTickerPlantBSECOMScripInfo;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }  
                }
                // The reader is released after the loop. Failures on a single row were already
                // swallowed by the catch above.
                l_objDataReader.Close();
                l_objDataReader.Dispose();
            }

                IDictionaryEnumerator f_objHashtableEnumerator;

                // One node is added for each symbol group, in hashtable enumeration order.
                f_objHashtableEnumerator = l_objHashTableBSECOMScripInfo.GetEnumerator();
                while (f_objHashtableEnumerator.MoveNext())
                {
                    f_objLinkListBSECOMFAOScripMaster.AddNode((object)f_objHashtableEnumerator.Value);
                }
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Appends the distinct expiry dates for an instrument, option type and symbol to the
        /// caller's list, either for that exact symbol or for every symbol starting with it.
        /// Entries are appended without a Contains check, so values already in the caller's list
        /// can appear twice.
        /// </summary>
        public short GetExpiryDates(string f_strInstumentName, string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            /// non class scope. due to com file
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;

            /// non class scope. due to com file
            OleDbDataReader l_objDataReader;
            string l_strQueryString = "";
            // Only an empty option type becomes "XX" here. "N/A" is passed through as it is,
            // unlike in the quick-watch and scrip lookups.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // When f_bExactmatch is true the symbol must match whole. When it is false a % is
            // appended for a prefix match, so "AB" also returns expiries of "ABX". Option type and
            // symbol go in through the common helper, the instrument name through
            // EscapeSingleQuote.
            if (f_bExactmatch)
            {
                l_strQueryString = "select Distinct(nExpDate) as nExpDate from BSECOMScripMaster where sasssymbol Like '" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +
                                    "' and sopttype like '" + l_strOptionType + "' AND sinstname = '" + EscapeSingleQuote(f_strInstumentName) + "'  and comintype = 0";
            }
            else
            {
                /// Keeping % at last to get all the expiries.
                l_strQueryString = "select Distinct(nExpDate) as nExpDate from BSECOMScripMaster where sasssymbol Like '" +
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +
                                    "%' and sopttype like '" + l_strOptionType + "' AND sinstname = '" + EscapeSingleQuote(f_strInstumentName) + "'  and comintype = 0" ;
            }

            l_objDataReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQueryString);

            if (l_objDataReader != null)
            {
                while (l_objDataReader.Read())
                {
                    // DISTINCT removes repeats within one query, so no check is made here. The
                    // order follows the database, since there is no ORDER BY.
                    f_nArrayExpiryDates.Add(l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nExpDate")));
                }
                l_objDataReader.Close();
                l_objDataReader.Dispose();
            }
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Retrieves a particular Contract scrip details based on scrip key.
        /// </summary>
        /// <param name="f_nScripKey"></param>
        /// <param name="f_objTickerPlantBSEFOScripMaster"></param>
        public short GetBSECOMScrip(int f_nFTCode,
                                      int f_nScripCode,
                                      byte[] f_btInstrument,
                                      byte[] f_btSymbol,
                                      int f_nExpiryDate,
                                      int f_nStrikePrice,
                                      byte[] f_btOptionType,
                                      ref CTickerPlantBSECOMScripInfo f_objTickerPlantBSECOMScripInfo)
        {
            // This becomes 1 only on a cache hit or after at least one row is read, and at the end
            // it decides between SUCCESS and FAILURE.
            short l_nStatus = 0;
            string l_strScripKey = "";
            

            // The key is built from segment 69, instrument type 1 and every lookup argument,
            // including the scrip code, which the query does not use. For example, FT code 7,
            // scrip code 500, instrument "FUTCOM", symbol "ABC", expiry 1000, strike 0 and option
            // "XX" give "69|1|7|500|FUTCOM|ABC|1000|0|XX".
            if (DataLayerDefinitions.FAILURE == CreateKey(69,
                                                           1,
                                                           f_nFTCode,
                                                           f_nScripCode,
                                                           f_btInstrument,
                                                           f_btSymbol,
                                                           f_nExpiryDate,
                                                           f_nStrikePrice,
                                                           f_btOptionType,
                                                           ref l_strScripKey))
            {
                CErrorLog.WriteLog("BSECOMScripInfo.cs", " GetBSECOMScrip()", " CreateKey() Failed.", 54);
                return DataLayerDefinitions.FAILURE;
            }

            // The key uses the raw option bytes, while the query uses the value mapped below. An
            // empty option type and "N/A" therefore query the same rows but are cached under
            // different keys.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);

            l_strOptionType = l_strOptionType.Trim();

            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // On a hit, the cached object replaces the caller's reference, so the caller and the
            // cache share one instance. Changes the caller makes to it are seen by later lookups
            // with the same key. No database call happens on a hit.
            if (m_objScripInfoHashtable.Contains(l_strScripKey))
            {
                l_nStatus = 1;
                f_objTickerPlantBSECOMScripInfo = (CTickerPlantBSECOMScripInfo)m_objScripInfoHashtable[l_strScripKey];
            }
            else
            {
                // Here the strike must match exactly, with no 0 wildcard, and rows need comintype
                // 0. The symbol bytes are turned into text and quote-escaped.
                m_strQueryString = "select * from BSECOMScripMaster " +
                    " where nftcode = " + f_nFTCode +
                    "and nstrkprice = " + f_nStrikePrice +
                    " and  nexpdate = " + f_nExpiryDate +
                    "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "') " +
                    "and sinstname like '" + l_strInstrument +
                    "' and sasssymbol= '" + EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_btSymbol)) + "'" + " and comintype = 0";

                // This overload stores its reader in the shared field m_objDataReader.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // The caller's own object is filled in place, and that same reference is
                        // what gets cached below.
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("contokenno"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nAssetCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasscode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName,
                                          0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim()), 0, f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol,
                                            0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("stradunit")).ToString().Trim()),
                                         0, f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit,
                                         0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("stradunit")).ToString().Trim().Length);
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()),
                                              0,
                                              f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btOptionType,
                                              0,
                                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);
                        // The query is "select *", and this overload reads the widest set of
                        // columns in the class, including the asset description, units, contract,
                        // tender and maturity dates. GetOrdinal throws if any of these columns is
                        // missing.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("assdescrip")).ToString().Trim()),
                                              0,
                                              f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btAssetDescription,
                                              0,
                                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("assdescrip")).ToString().Trim().Length);
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntradlot"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nPriceQuotationQty = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("prquotqty"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("prquotunit")).ToString().Trim()),
                                              0,
                                              f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit,
                                              0,
                                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("prquotunit")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdeliunit")).ToString().Trim()),
                                              0,
                                              f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit,
                                              0,
                                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdeliunit")).ToString().Trim().Length);
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nticksize"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nBaseprice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("lupdattime"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncontsdate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ncontedate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nTenderStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendsdate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nTenderEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntendedate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndelisdate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ndeliedate"));
                        f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nmatdate"));

                        l_nStatus = 1;

                        // The first matching row adds the caller's object to the cache. Later rows
                        // in the same loop overwrite that object's fields, so with several matches
                        // the cached entry ends up holding the last row's values.
                        if (!m_objScripInfoHashtable.Contains(l_strScripKey))
                        {
                            m_objScripInfoHashtable.Add(l_strScripKey, f_objTickerPlantBSECOMScripInfo);
                        }
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // A miss that reads no rows returns FAILURE and caches nothing, so the next call with
            // the same key queries the database again.
            if (l_nStatus == 1)
            {
                return DataLayerDefinitions.SUCCESS;
            }
            else
            {
                return DataLayerDefinitions.FAILURE;
            }
        }


        /// <summary>
        /// Adds one linked-list node for each scrip-master row that matches a portfolio entry's
        /// symbol prefix, instrument, option type and optional expiry. Unlike the contract-type
        /// methods, rows are not grouped or filtered by instrument type, so each node is a single
        /// scrip object.
        /// </summary>
        public short GetBSECOMFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                          ref CLINKLIST f_objFilteredLinkList)
        {
            string l_strQueryString = "";

            /// non class scope. due to com file
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;

            /// non class scope. due to com file
            OleDbDataReader l_objDataReader;
            // Symbol, instrument and option type come from the portfolio entry's byte fields
            // through the common helper. Only the option type is trimmed afterwards.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            int l_nExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            l_strOptionType = l_strOptionType.Trim();

            // An empty or "N/A" option type is mapped to "XX" before it goes into the query.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            int l_nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 10000);

            // The symbol gets a trailing % for a prefix match, and an expiry of 0 matches every
            // expiry through the (nExpDate = X or 0 = X) test. For example, symbol "AB" with
            // expiry 0 returns all AB-prefixed rows of that instrument and option type with
            // comintype 0.
            l_strQueryString = "select ninsttype,nftcode, sinstname, sasssymbol" +
                                " , nExpDate, nstrkprice, ContokenNo, sopttype, nticksize,nbaseprice, LUpdatTime" + 
                                 " from BSECOMScripMaster " +
                                 "where sasssymbol like '" + l_strSymbol +
                                 "%' and ( nExpDate = " + l_nExpiry + " or 0 = " + l_nExpiry +  ") " +
                                 " and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType + "')" +
                                 " and sinstname like '" + l_strInstrumentName + "'" + "  and comintype = 0";
            l_objDataReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQueryString);

            if (l_objDataReader != null)
            {
                try
                {
                while (l_objDataReader.Read())
                {
                    // A fresh object is needed for each row because each node keeps a reference to
                    // it.
                    CTickerPlantBSECOMScripInfo l_objTickerPlantBSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 69;
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("ninsttype"));
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nftcode"));
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nScripCode = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("contokenno"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName, 0, l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim()), 0, l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim().Length);
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nExpDate"));
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nstrkprice"));
                    // ContokenNo is read twice, as scrip code and as contract token number, so
                    // both fields hold the same value.
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nContractTokenNo = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("ContokenNo"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nticksize"));
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBaseprice = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nbaseprice"));
                    l_objTickerPlantBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("lupdattime"));

                    // Unlike the portfolio methods above, no try/catch surrounds the reads, so a
                    // NULL column or an oversized text throws out of this method. In that case the
                    // reader is still closed, and the nodes already added stay in the caller's list.
                    f_objFilteredLinkList.AddNode(l_objTickerPlantBSECOMFAOScripInfo);
                }
                }
                finally
                {
                    l_objDataReader.Close();
                    l_objDataReader.Dispose();
                }
            }

            // SUCCESS is returned whether or not any row matched. Callers see the result only
            // through the nodes added.
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Reads the future expiries of every symbol from the scrip master for market eye.
        /// </summary>
        /// <returns></returns>
        public short GetBSECOMFAOScripMasterFileInfo()
        {
            string l_strQueryString = "";
            string l_strSymbol = "";
            int l_nExpiryDate = 0;

            CDataLayer l_objDataLayer = CDataLayer.DataLayer;

            // A result of -1 from CheckFileExists is taken to mean the scrip master is missing.
            // The method then logs and returns FAILURE without touching the expiry table.
            if (CCommonFunctions.CheckFileExists("BSECOMScripMaster") == -1)
            {
                CErrorLog.WriteLog("BSECOMScripInfo.cs", " GetBSECOMFAOScripMasterFileInfo : CheckFileExists()", "File doesn't exists.", 54);
                return DataLayerDefinitions.FAILURE;
            }

            // Every row is read, with no comintype or instrument filter in SQL. The FUTCOM test is
            // done in code below.
            l_strQueryString = "select sinstname ,sasssymbol ,nExpDate" +
                          "  from BSECOMScripMaster";

            // The reader is a local here, so this method does not overwrite m_objDataReader.
            OleDbDataReader l_objDataReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQueryString);

            if (l_objDataReader != null)
            {
                while (l_objDataReader.Read())
                {
                    // Symbol and expiry are read for every row before the instrument test, so a
                    // NULL expiry on any row, FUTCOM or not, throws out of the method.
                    l_strSymbol = l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sasssymbol")).ToString().Trim();
                    l_nExpiryDate = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("nExpDate"));
                    // The comparison is exact and case-sensitive after trimming, so a row with
                    // "futcom" is not counted.
                    if ("FUTCOM" == l_objDataReader.GetValue(l_objDataReader.GetOrdinal("sinstname")).ToString().Trim())
                    {
                        // Expiries are appended for each symbol without removing repeats, so
                        // calling this method twice on one instance adds every expiry again.
                        AddUpdateExpiryHashForMktEye(l_strSymbol, l_nExpiryDate);
                    }
                }
                l_objDataReader.Close();
                l_objDataReader.Dispose();
            }
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Gets the maximum updatetime of BSECOMScripMaster.
        /// </summary>
        /// <returns></returns>
        public int GetMaxLastUpdateTime()
        {
            string l_strQueryString = "";
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;

            // MAX without GROUP BY returns exactly one row, so the loop body runs once when the
            // reader is returned.
            l_strQueryString = "select max(LUpdatTime) as maxtime" +
                               " from BSECOMScripMaster";

            int l_nMaxLastUpdatTime = 0;
            OleDbDataReader l_objDataReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQueryString);

            if (l_objDataReader != null)
            {
                while (l_objDataReader.Read())
                {
                    // MAX over an empty table yields one row holding NULL, which is skipped, so an
                    // empty table returns 0 here.
                    if (!l_objDataReader.IsDBNull(l_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxLastUpdatTime = l_objDataReader.GetInt32(l_objDataReader.GetOrdinal("maxtime"));
                }
                l_objDataReader.Close();
                l_objDataReader.Dispose();
            }
            // 0 is also returned when ExecuteQuery gives no reader, so callers cannot tell a
            // failed query from an empty table.
            return l_nMaxLastUpdatTime;
        }

        /// <summary>
        /// fills mktEye hashtable datastructure member
        /// </summary>
        /// <param name="f_strSymbol"></param>        
        /// <param name="f_nExpiryDate"></param>
        private void AddUpdateExpiryHashForMktEye(string f_strSymbol, int f_nExpiryDate)
        {
            /// MKTEYE. Storing expiries for a symbol        
            if (!(m_objBSECOMFAOMktEyeExpirtHashTable.Contains(f_strSymbol)))
            {
                // The first expiry seen for a symbol creates that symbol's list.
                ArrayList l_objExpiryList = new ArrayList();
                l_objExpiryList.Add(f_nExpiryDate);
                m_objBSECOMFAOMktEyeExpirtHashTable.Add(f_strSymbol, l_objExpiryList);
            }
            else
            {
                // The list is a reference type, so adding to it updates the stored entry without
                // writing it back. For example, calls (A, 900), (A, 1000), (A, 900) leave A →
                // [900, 1000, 900].
                ArrayList l_objExpiryList = (ArrayList)(m_objBSECOMFAOMktEyeExpirtHashTable[f_strSymbol]);
                l_objExpiryList.Add(f_nExpiryDate);
            }
        }

        /// <summary>
        /// Creates the scrip key using segment id, instrument type, ft code and scrip code.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_strScripKey"></param>
        /// <returns></returns>
        private short CreateKey(int f_nSegmentId,
                                int f_nInstrumentType,
                                int f_nFTCode,
                                int f_nScripCode,
                                byte[] f_btInstrument,
                                byte[] f_btSymbol,
                                int f_nExpiryDate,
                                int f_nStrikePrice,
                                byte[] f_btOptionType,


                                ref string l_strScripKey)
        {
            // Fields are joined with '|' in a fixed order. Once the left side is a string, each
            // int and char is appended as text, so f_nScripCode needs no ToString. Segment and
            // instrument type are part of the key, so the same contract looked up with different
            // values of either would be cached twice.
            l_strScripKey = f_nSegmentId.ToString() + '|' +
                            f_nInstrumentType.ToString() + '|' +
                            f_nFTCode.ToString() + '|' +
                            f_nScripCode + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' +
                            f_nExpiryDate.ToString() + '|' +
                            f_nStrikePrice.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            // SUCCESS is returned unconditionally.
            return DataLayerDefinitions.SUCCESS;
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed in a quoted SQL literal.
        /// </summary>
        /// <param name="f_strValue"></param>
        /// <returns></returns>
        private static string EscapeSingleQuote(string f_strValue)
        {
            // Null is returned unchanged. Concatenating null into the query text adds nothing
            // between the quotes.
            if (f_strValue == null)
            {
                return f_strValue;
            }
            // Each apostrophe is doubled, so "A'B" becomes "A''B", which SQL reads back as A'B
            // inside a quoted literal.
            return f_strValue.Replace("'", "''");
        }
    }
}
