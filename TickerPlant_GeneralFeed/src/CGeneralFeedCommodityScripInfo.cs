/*
 * Reads scrip master data for the general feed commodity segment and the mandi tables through the
 * shared CDataLayer. It turns the rows into plain lists, DataTables or
 * CTickerPlantGeneralFeedScripInfo records. Every query method builds its SQL in m_strQueryString,
 * runs it, walks the reader held in the shared m_objDataReader field to the end, then closes and
 * disposes it, so one instance runs one query at a time. Caller text reaches the SQL only through
 * EscapeSqlValue, which doubles single quotes, or BuildSqlInList, which turns a comma list into
 * quoted literals for IN clauses. The mandi methods narrow step by step from category to
 * commodity, variety, state, mandi and source, and "All" in any letter case drops the filter.
 * Lookups by FT code and symbol are cached in a Hashtable keyed by CreateKey, while all other
 * lookups go to the database every time.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// Holds one cache and a few scratch fields that every method reuses. Most methods return a
    /// short status of 0 on every path; only the FT code lookup reports a miss, as -1.
    /// </summary>
    public class CGeneralFeedCommodityScripInfo
    {
        /// <summary>
        /// Cache of scrip records, keyed by the four-part string from the CreateKey overload that
        /// takes a symbol. Only the FT code lookup fills it, and nothing in this class removes
        /// entries, so once a record is loaded it stays for the life of the instance.
        /// </summary>
        Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Scratch SQL text; each method overwrites it before running its query, so after a call it
        /// holds the last query sent.
        /// </summary>
        string m_strQueryString = "";
        /// <summary>
        /// Data layer taken once from CDataLayer.DataLayer when the object is built. ExecuteQuery
        /// results are cast to OleDbDataReader and ExecuteQueryWithAdapter results to DataSet.
        /// </summary>
        CDataLayer m_objDataLayer      = CDataLayer.DataLayer;
        /// <summary>
        /// Reader for the query now being walked. Each method assigns it, reads to the end, then
        /// closes and disposes it before returning, so between calls the field holds a closed
        /// reader.
        /// </summary>
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// Last DataTable returned by a GetMandiSourceScripInfo overload. If a later query yields
        /// no DataSet or no tables, that call returns this earlier table, or the empty initial one,
        /// in place of a fresh result.
        /// </summary>
        DataTable m_objDataTable = new DataTable();

        /// <summary>
        /// Makes one value fit inside a single-quoted SQL literal by doubling each single quote, so
        /// O'Neil becomes O''Neil. Null becomes the empty string, which gives the literal ''. LIKE
        /// wildcards such as % and _ pass through unchanged.
        /// </summary>
        private static string EscapeSqlValue(string f_strValue)
        {
            return f_strValue == null ? "" : f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into a SQL IN list of quoted literals. A single pass tracks
        /// whether the scanner is inside single quotes. Outside quotes, commas split items and
        /// whitespace is dropped; inside quotes, every character is kept and a doubled quote stands
        /// for one quote. Each item is then escaped again and wrapped in quotes. Example: the input
        /// 'A''B', C ,D yields the items A'B, C and D and the output 'A''B','C','D'.
        /// </summary>
        private static string BuildSqlInList(string f_strValues)
        {
            // Null returns an empty string, so the caller's IN () ends up with no values. An empty
            // but non-null string still goes through the loop and yields ''.
            if (f_strValues == null)
                return "";

            // Items collected so far, in input order; duplicates are kept.
            ArrayList l_objItems = new ArrayList();
            System.Text.StringBuilder l_objItem = new System.Text.StringBuilder();
            // True between an opening and a closing quote. An unmatched quote leaves it true to
            // the end of the input, so the rest of the text, commas included, lands in one item.
            bool l_bInQuotes = false;

            // The index is advanced inside the body when a doubled quote is consumed, which is why
            // this is an indexed loop and not a foreach.
            for (int i = 0; i < f_strValues.Length; i++)
            {
                char c = f_strValues[i];
                if (c == '\'')
                {
                    // Inside quotes, two quotes in a row stand for one literal quote: append it
                    // and skip the second so it doesn't toggle the state. Outside quotes, a
                    // doubled quote toggles in and straight back out and adds nothing, so '' on
                    // its own yields an empty item.
                    if (l_bInQuotes && i + 1 < f_strValues.Length && f_strValues[i + 1] == '\'')
                    {
                        l_objItem.Append('\'');
                        i++;
                    }
                    else
                    {
                        // A quote that is not part of a doubled pair opens or closes a quoted run
                        // and is not copied. A quote in the middle of an unquoted word also opens
                        // a run: ab'c,d' gives the single item abc,d and the output 'abc,d'.
                        l_bInQuotes = !l_bInQuotes;
                    }
                }
                else if (!l_bInQuotes && c == ',')
                {
                    // A comma outside quotes ends the current item. The buffer is reset by setting
                    // its length to 0, not by creating a new builder.
                    l_objItems.Add(l_objItem.ToString());
                    l_objItem.Length = 0;
                }
                else if (l_bInQuotes || !char.IsWhiteSpace(c))
                {
                    // Unquoted whitespace is dropped anywhere in an item, not only at the ends, so
                    // an unquoted New Delhi becomes NewDelhi. Quote a value to keep its inner
                    // spaces.
                    l_objItem.Append(c);
                }
            }
            // The last item has no comma after it, so it is added here. This also means an empty
            // input yields one empty item and a trailing comma yields an extra empty item, each
            // rendered as ''.
            l_objItems.Add(l_objItem.ToString());

            System.Text.StringBuilder l_objList = new System.Text.StringBuilder();
            foreach (string l_strItem in l_objItems)
            {
                // Commas go only between items, so the output has no leading or trailing
                // separator.
                if (l_objList.Length > 0)
                    l_objList.Append(',');
                // Items were unescaped during parsing, so they are escaped again here: A'B becomes
                // 'A''B'.
                l_objList.Append('\'').Append(EscapeSqlValue(l_strItem)).Append('\'');
            }
            return l_objList.ToString();
        }

        /// <summary>
        /// Returns the largest nLstUpTm in GeneralFeedCommodityScripMaster. It returns 0 when the
        /// table is empty, because MAX then yields one NULL row, or when the data layer returns no
        /// reader. The aggregate gives a single row, so the loop reads it once.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;

            m_strQueryString = "select max(nLstUpTm) as maxtime from GeneralFeedCommodityScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 needs a non-null value, hence the IsDBNull check. It also needs the
                    // database to report the aggregate as a 32-bit integer.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                // Close and Dispose run only when a reader was returned; every reader-based method
                // below follows the same pattern.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }
        /// <summary>
        /// Same as GetMaxLastUpdateTime but with MIN. An empty table also returns 0, so a result of
        /// 0 does not tell an empty table from a real minimum of 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinLastUpdateTime = 0;

            m_strQueryString = "select min(nLstUpTm) as mintime from GeneralFeedCommodityScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdateTime;
        }

        /// <summary>
        /// Fills the two ref strings with the trimmed sSourceSNm and sLongDescr of rows whose
        /// sSource equals the given source. When several rows match, each overwrites the previous
        /// values, so the last row read wins. When none match, both refs keep what the caller
        /// passed in. The method returns 0 either way, so the only sign of a miss is unchanged
        /// refs.
        /// </summary>
        public short GetGeneralFeedCommoditySourceShortName(string f_strSource,ref  string f_strSourceShortName, ref string f_strSourceLongName)
        {
            // The source is escaped as one literal and compared for equality, so a comma in it is
            // part of the value.
            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sSource = '" + EscapeSqlValue(f_strSource) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetValue followed by ToString turns a DBNull into an empty string, so a null
                    // column comes back as "" instead of throwing.
                    f_strSourceShortName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim();
                    f_strSourceLongName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
        /// <summary>
        /// Builds the three-part key segment|instrument|FT code from the default string forms of
        /// the integers; for example 5, 7 and 1234 give "5|7|1234". Returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strGeneralFeedCommodityScripInfoKey)
        {
            f_strGeneralFeedCommodityScripInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Four-part key: the three numbers as above, then '|', then the text
        /// CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. With 5, 7 and
        /// 1234, the key starts "5|7|1234|". This is the form used for m_objScripInfoHashtable.
        /// Returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strGeneralFeedCommodityScripdetailKey)
        {
            f_strGeneralFeedCommodityScripdetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString()+'|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Appends to the caller's list each distinct trimmed sUnderNm among rows whose sInst
        /// equals the instrument, then sorts the whole list. The list is not cleared first: names
        /// already in it are kept and not added twice. The Contains check compares strings exactly,
        /// so case variants count as different names.
        /// </summary>
        public short GetGeneralFeedCommodityUnderlyingName(string f_strInstrument, ref ArrayList f_objArrayList)
        {
            string l_strUnderlyingName = "";

            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sInst = '" + EscapeSqlValue(f_strInstrument) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    // Trimming happens before the Contains check, so values that differ in the
                    // table only by surrounding spaces collapse into one entry.
                    l_strUnderlyingName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim();

                    if (!f_objArrayList.Contains(l_strUnderlyingName))
                    {
                        f_objArrayList.Add(l_strUnderlyingName); 
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

                // The sort runs only when a reader came back. ArrayList.Sort uses the default
                // comparer, which orders strings culture-aware, and entries the caller added
                // earlier are sorted together with the new ones.
                f_objArrayList.Sort();
            }

            return 0;
        }

        /// <summary>
        /// Appends the distinct trimmed sLongDescr of rows whose sUnderNm equals the given name, in
        /// the order the database returns them. Unlike the underlying-name method, this list is not
        /// sorted.
        /// </summary>
        public short GetGeneralFeedCommoditySymbolFromUnderlying(string f_strUnderlying, ref ArrayList f_objArrayList)
        {
            string l_strLongDescription = "";

            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sUnderNm = '" + EscapeSqlValue(f_strUnderlying) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strLongDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();
                    if (!f_objArrayList.Contains(l_strLongDescription))
                    {
                        f_objArrayList.Add(l_strLongDescription); 
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            return 0;
        }

        /// <summary>
        /// Collects every distinct trimmed sInst in the whole table into the caller's list and
        /// sorts it. The query reads all columns of all rows, though only sInst is used. Returns 0.
        /// </summary>
        public short GetGeneralFeedCommodityInstrumentName(ref ArrayList f_strInstrumentNameList)
        {
            string l_strInstrumentName = "";

            m_strQueryString = "select * from GeneralFeedCommodityScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    l_strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();

                    if (!f_strInstrumentNameList.Contains(l_strInstrumentName))
                    {
                        f_strInstrumentNameList.Add(l_strInstrumentName); 
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
                
                f_strInstrumentNameList.Sort();
            }
            return 0;
        }

        public short GetGeneralFeedCommodityInstrumentName(string f_strDescription, ref string f_strInstrumentName)
        {
            return 0;
        }

        public short GetGeneralFeedInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
        {
            return 0;
        }

        /// <summary>
        /// Builds one CTickerPlantGeneralFeedScripInfo for each row whose sInst equals the
        /// instrument and appends it to the caller's CLINKLIST. The list grows by the number of
        /// matching rows and earlier nodes stay. Every column is copied into the scrip detail: text
        /// columns as ASCII bytes, numbers as ints. Returns 0 whether or not any row matched.
        /// </summary>
        public short GetGeneralFeedCommodityScripInfo(string f_strInstrument, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedCommodityScripMaster)
        {
            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sInst = '" + EscapeSqlValue(f_strInstrument) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Created inside the loop so that each node is a separate object. Moving this
                    // line out of the loop would leave every node pointing at one record that
                    // holds the last row.
                    CTickerPlantGeneralFeedScripInfo objTickerPlantGeneralFeedCommodityScripInfo = new CTickerPlantGeneralFeedScripInfo();

                    // Segment and instrument type come from the ATCommon enums, not from the row,
                    // so every record built here carries the same header values.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ATCommon.ASegment.GENERALFEEDCOMMODITY;
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ATCommon.AInstrument.GENERALFEEDCOMMODITY;
                    // The integer columns read with GetInt32 must be non-null and must be reported
                    // as 32-bit integers; a NULL or any other type makes GetInt32 throw.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    
                    // Every text column follows the same pattern: trim, encode as ASCII, and copy
                    // that many bytes to the start of the fixed destination array. ASCII gives one
                    // byte per character, and non-ASCII characters become '?', so the string
                    // length equals the byte count. The trimmed text must not be longer than the
                    // destination array, or Buffer.BlockCopy throws. Bytes past the copied text
                    // keep whatever the new object already held.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    // An empty or NULL column becomes "", which copies zero bytes and leaves that
                    // buffer as it was when the object was built.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                    // sInst is copied from the row even though rows were selected by it, so the
                    // buffer holds the database's trimmed spelling, not the caller's argument.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMarketType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
                    // Strike price is stored as the raw integer from nStkPrice; no scaling happens
                    // here.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    // The columns from nExpDate through nTendEndDt are copied as raw integers, in
                    // whatever encoding the table uses.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
                    // nPrcMulti is narrowed to a short with Convert.ToInt16. Values outside -32768
                    // to 32767 throw OverflowException instead of wrapping.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
                    // nIssueCap is read as a 32-bit integer and widened to double. The column must
                    // be an integer type, or GetInt32 throws InvalidCastException.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSubCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btGrade, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
                    // sMandiNm here is a column of GeneralFeedCommodityScripMaster, a different
                    // table from the MandiScripMaster used by the mandi list methods.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMandiName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLocation, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCountryName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
                    // Related segment and instrument type are read from the row, unlike the header
                    // values set above.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    
                    // nLstUpTm is the same column that GetMaxLastUpdateTime and
                    // GetMinLastUpdateTime aggregate.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    // The update flag is stored exactly as read; this class does not interpret it.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));

                    // The node is added after every field is set. The linked list keeps this
                    // reference, so later changes to the object show through the list.
                    f_objLinkListGeneralFeedCommodityScripMaster.AddNode(objTickerPlantGeneralFeedCommodityScripInfo);

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends each distinct trimmed sCategory from MandiScripMaster to the caller's list, with
        /// no filter and no sort. Nothing checks for repeats, so two calls with the same list add
        /// the categories twice.
        /// </summary>
        public short GetGeneralMandiScripInfo(string f_strInstrument, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            // DISTINCT is applied by the database to the raw column, so values that differ only in
            // padding come back as separate rows and may become equal after Trim.
            m_strQueryString = "select distinct sCategory from MandiScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim());

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends distinct commodity names for the given categories. The CommodityName argument is
        /// parsed as a list of categories, not commodities: BuildSqlInList turns it into an IN list
        /// on scategory. A null argument throws at ToUpper. Results are trimmed but neither
        /// de-duplicated nor sorted.
        /// </summary>
        public short GetMandiCommodityScripInfo(string CommodityName, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            // Comparing both sides upper-cased makes "all", "ALL" and "All" equivalent. The whole
            // string is compared, so "All,Spices" is treated as a list and the literal 'All'
            // becomes one of the IN values.
            if (CommodityName.ToUpper() != "All".ToUpper())
            {
                // A caller can pass several categories either as 'Spices','Pulses' or as
                // Spices,Pulses; both give IN ('Spices','Pulses').
                m_strQueryString = "select distinct sCommodity from MandiScripMaster where scategory in (" + BuildSqlInList(CommodityName) + ")";
            }
            else
            {
                // With no filter, the whole table is scanned for distinct commodities.
                m_strQueryString = "select distinct sCommodity from MandiScripMaster";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommodity")).ToString().Trim());

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Appends upper-cased, de-duplicated varieties. When a category list is given, both the
        /// category and commodity arguments go through BuildSqlInList, and commodity is matched
        /// against UPPER(scommodity). Under a case-sensitive collation, the commodity values
        /// therefore need to be upper case to match.
        /// </summary>
        public short GetCompositeMandiVarietyScripInfo(string f_Category, string f_Commodity, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            if (f_Category.ToUpper() != "All".ToUpper())
            {
                m_strQueryString = "select distinct sVariety from MandiScripMaster where scategory in (" + BuildSqlInList(f_Category) + ") and UPPER(scommodity) in(" + BuildSqlInList(f_Commodity) + ")";
            }
            else
            {
                // With "All" as the category, f_Commodity is treated as one value, not a list: it
                // is escaped whole and compared for equality, so a comma in it is part of the
                // value.
                m_strQueryString = "select distinct sVariety from MandiScripMaster where UPPER(scommodity) = '" + EscapeSqlValue(f_Commodity) + "'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each name is upper-cased before the Contains check, so Basmati and BASMATI
                    // from different rows collapse into one entry. Entries the caller already had
                    // are matched only in their exact form.
                    if (!f_objLinkListGeneralFeedCommodityScripMaster.Contains(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sVariety")).ToString().Trim().ToUpper()))
                    {
                        f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sVariety")).ToString().Trim().ToUpper());
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Like GetMandiCommodityScripInfo but upper-cases each name. DISTINCT runs in SQL before
        /// the upper-casing and no Contains check follows, so Wheat and WHEAT from different rows
        /// both arrive as WHEAT.
        /// </summary>
        public short GetCompositeMandiCommodityScripInfo(string CommodityName, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            if (CommodityName.ToUpper() != "All".ToUpper())
            {
                m_strQueryString = "select distinct sCommodity from MandiScripMaster where scategory in (" + BuildSqlInList(CommodityName) + ")";
            }
            else
            {
                m_strQueryString = "select distinct sCommodity from MandiScripMaster";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Upper-casing comes after Trim, and the result list is not checked for
                    // repeats.
                    f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCommodity")).ToString().Trim().ToUpper());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Appends trimmed varieties for the given category and commodity lists, in their stored
        /// case and with no de-duplication.
        /// </summary>
        public short GetMandiVarietyScripInfo(string f_Category, string f_Commodity, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            if (f_Category.ToUpper() != "All".ToUpper())
            {
                m_strQueryString = "select distinct sVariety from MandiScripMaster where scategory in (" + BuildSqlInList(f_Category) + ") and scommodity in(" + BuildSqlInList(f_Commodity) + ")";
            }
            else
            {
                // Both filters are dropped in this branch, commodity included, so every variety in
                // the table is returned.
                m_strQueryString = "select distinct sVariety from MandiScripMaster";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sVariety")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Third step of the mandi narrowing: states for the category, commodity and variety lists,
        /// each parsed by BuildSqlInList and combined with AND. As in the other steps, only the
        /// category is checked for "All". When the category is not "All", a commodity or variety of
        /// "All" is matched as the literal text 'All'.
        /// </summary>
        public short GetMandiStateScripInfo(string f_Category, string f_Commodity, string f_Variety, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            if (f_Category.ToUpper() != "All".ToUpper())
            {
                m_strQueryString = "select distinct sState from MandiScripMaster where scategory in (" + BuildSqlInList(f_Category) + ") and scommodity in(" + BuildSqlInList(f_Commodity) + ") and sVariety in (" + BuildSqlInList(f_Variety) + ")";
            }
            else
            {
                m_strQueryString = "select distinct sState from MandiScripMaster";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Values are trimmed and appended in the order returned, with no
                    // de-duplication in code.
                    f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sState")).ToString().Trim());

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fourth step: mandi names filtered by the category, commodity, variety and state lists.
        /// The column name smandiname appears both in the query and in GetOrdinal, so renaming the
        /// column means changing both.
        /// </summary>
        public short GetMandiNameScripInfo(string f_Category, string f_Commodity, string f_Variety, string f_State, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
        {
            if (f_Category.ToUpper() != "All".ToUpper())
            {
                m_strQueryString = "select distinct smandiname from MandiScripMaster where scategory in (" + BuildSqlInList(f_Category) + ") and scommodity in(" + BuildSqlInList(f_Commodity) + ") and svariety in (" + BuildSqlInList(f_Variety) + ") and sstate in (" + BuildSqlInList(f_State) + ")";
            }
            else
            {
                m_strQueryString = "select distinct smandiname from MandiScripMaster";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objLinkListGeneralFeedCommodityScripMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("smandiname")).ToString().Trim());
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fifth step, returned as a DataTable instead of a list: distinct niscomp and ssource
        /// pairs for the five filter lists, ordered by niscomp then ssource. The "All" branch
        /// orders by ssource only. The result is also kept in m_objDataTable, so a later call on
        /// this instance whose query yields nothing returns this same table again.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_Category, string f_Commodity, string f_Variety, string f_State, string f_Mandi)
        {

            if (f_Category.ToUpper() != "All".ToUpper())
            {
                // Only f_Category is dereferenced before this line, so the other four arguments
                // may be null. BuildSqlInList turns a null into an empty string, and the SQL then
                // contains IN ().
                m_strQueryString = "select distinct niscomp,ssource from MandiScripMaster where scategory in (" + BuildSqlInList(f_Category) + ") and scommodity in(" + BuildSqlInList(f_Commodity) + ") and svariety in (" + BuildSqlInList(f_Variety) + ") and sstate in (" + BuildSqlInList(f_State) + ") and smandiname in(" + BuildSqlInList(f_Mandi) + ") order by niscomp,ssource asc";
            }
            else
            {
                m_strQueryString = "select distinct niscomp,ssource from MandiScripMaster order by ssource asc";
            }
            // The new DataSet is replaced by the data layer's result on the next line. A null
            // result, or one with no tables, leaves m_objDataTable unchanged.
            DataSet dsMandiSource = new DataSet();
            dsMandiSource = (DataSet)m_objDataLayer.ExecuteQueryWithAdapter(m_strQueryString);
            if (dsMandiSource != null && dsMandiSource.Tables.Count > 0)
            {
                // Only the first table is used; any further tables in the DataSet are ignored.
                m_objDataTable = dsMandiSource.Tables[0];
            }
            return m_objDataTable;
        }

        /// <summary>
        /// Lists distinct ssymbol values for one source. The source is escaped whole and placed
        /// inside IN ('...'), so unlike the list-taking methods, a comma here is part of a single
        /// value. "All" in any letter case returns every symbol, and a null argument throws at
        /// ToUpper.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_strMandiSource)
        {
            if (f_strMandiSource.ToUpper() != "All".ToUpper())
            {
                m_strQueryString = "select distinct ssymbol from MandiScripMaster where ssource in ('" + EscapeSqlValue(f_strMandiSource) + "')";
            }
            else
            {
                m_strQueryString = "select distinct ssymbol from MandiScripMaster";
            }
            DataSet dsMandiSource = new DataSet();
            dsMandiSource = (DataSet)m_objDataLayer.ExecuteQueryWithAdapter(m_strQueryString);
            if (dsMandiSource != null && dsMandiSource.Tables.Count > 0)
            {
                m_objDataTable = dsMandiSource.Tables[0];
            }
            return m_objDataTable;
        }

        /// <summary>
        /// Final lookup: distinct sdesc for an exact match on all six values. Each value is escaped
        /// and quoted as a single literal.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_Category, string f_Commodity, string f_Variety, string f_State, string f_Mandi, string f_strMandiSource)
        {
            // There is no "All" branch and no list splitting, so each argument must be exactly one
            // stored value; "All" or a comma list is compared as plain text.
            m_strQueryString = "select distinct sdesc from MandiScripMaster where ssource ='" + EscapeSqlValue(f_strMandiSource) + "' and smandiname='" + EscapeSqlValue(f_Mandi) + "' and scategory ='" + EscapeSqlValue(f_Category) + "' and  scommodity='" + EscapeSqlValue(f_Commodity) + "' and sVariety='" + EscapeSqlValue(f_Variety) + "' and sstate='" + EscapeSqlValue(f_State) + "'";
            DataSet dsMandiSource = new DataSet();
            dsMandiSource = (DataSet)m_objDataLayer.ExecuteQueryWithAdapter(m_strQueryString);
            if (dsMandiSource != null && dsMandiSource.Tables.Count > 0)
            {
                m_objDataTable = dsMandiSource.Tables[0];
            }
            return m_objDataTable;
        }
        /// <summary>
        /// Private variant of the instrument lookup that also narrows by symbol prefix with LIKE
        /// 'symbol%'. It appends one record per row to the given list. The list is passed by value,
        /// but nodes still go into the caller's object.
        /// </summary>
        private short GetCommodityScripInfo(string f_strInstrument, string f_strSymbol, CLINKLIST f_objLINKLIST)
        {
            // EscapeSqlValue only doubles quotes, so % or _ inside the symbol act as LIKE
            // wildcards; a symbol of G_LD matches GOLD as well as longer symbols starting GOLD.
            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sInst = '" + EscapeSqlValue(f_strInstrument) + "' and sSymbol like '" + EscapeSqlValue(f_strSymbol) + "%'";
            
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // One new record per row, as in the linked-list lookup above, keeps each node
                    // a separate object.
                    CTickerPlantGeneralFeedScripInfo objTickerPlantGeneralFeedCommodityScripInfo = new CTickerPlantGeneralFeedScripInfo();

                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ATCommon.ASegment.GENERALFEEDCOMMODITY;
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ATCommon.AInstrument.GENERALFEEDCOMMODITY;
                    // The column-to-field mapping from here to AddNode matches the other three
                    // blocks that copy a row into a scrip record. A column change has to be made
                    // in all four.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMarketType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
                    // Same narrowing as elsewhere: Convert.ToInt16 throws for multipliers above
                    // 32767 or below -32768.
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSubCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btGrade, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMandiName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLocation, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCountryName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()), 0, objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                    // The method returns 0 whether or not any row matched; the caller sees matches
                    // only as new nodes.
                    f_objLINKLIST.AddNode(objTickerPlantGeneralFeedCommodityScripInfo);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }
            return 0;
        }

        /// <summary>
        /// Looks up one scrip by FT code and symbol and serves repeat requests from
        /// m_objScripInfoHashtable. On a cache miss, the row is copied into the object the caller
        /// passed by ref, and that same object is stored in the cache. On a hit, the ref is
        /// replaced by the cached object. Either way the caller and the cache share one instance,
        /// so changes the caller makes to it change the cached record too. Returns 0 when found and
        /// -1 when no row matched.
        /// </summary>
        public short GetGeneralFeedCommodityScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedCommodityScripInfo)
        {
            // FT code 0 is refused before any key is built or query run, so no cache entry or
            // query is ever made for it.
            if (f_nFTCode == 0)
            {
                // The log entry names GeneralFeedScripInfo.cs and this method at FATAL level. The
                // method then returns without touching the ref argument.
                CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " GetGeneralFeedCommodityScripInfo()", "FTCode Zero Found ", ALogLevel.FATAL);

                return (int)AReturnValue.FAIL;
            }

            // Set to 1 by a cache hit or by at least one matching row; it decides between the 0
            // and -1 returns at the end.
            short nRetVal = 0;
            string strKey = "";

            // The key includes the symbol, so different symbols under one FT code get separate
            // cache entries; for FT code 1234 the key reads segment|instrument|1234|symbol.
            if (AReturnValue.FAIL == (CreateKey((int)ATCommon.ASegment.GENERALFEEDCOMMODITY, (int)ATCommon.AInstrument.GENERALFEEDCOMMODITY, f_nFTCode, f_btSymbol, ref strKey)))
            {
                CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " CGeneralFeedCommodityScripInfo()", "create key failed ", ALogLevel.FATAL);
                return (int)AReturnValue.FAIL;
            }
            // A hit skips the database entirely, so changes made to the table after the first load
            // are not seen by later lookups for the same key on this instance.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nRetVal = 1;
                // The caller's variable is pointed at the cached object; the object the caller
                // passed in is left untouched.
                f_objTickerPlantGeneralFeedCommodityScripInfo = (CTickerPlantGeneralFeedScripInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                // The symbol text comes from
                // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute, while the key above
                // uses RemoveTrailingNullChar. The FT code is an int and goes into the SQL
                // unquoted.
                m_strQueryString = "select * from GeneralFeedCommodityScripMaster where nFTCode = " + f_nFTCode + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {

                        // Writes straight into the caller's object, which must not be null. If the
                        // query returns several rows, each overwrites the same object and the last
                        // one remains.
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ATCommon.ASegment.GENERALFEEDCOMMODITY;
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ATCommon.AInstrument.GENERALFEEDCOMMODITY;
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMarketType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSubCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btGrade, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMandiName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLocation, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCountryName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                        f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                        // Marks a hit for the return value. Only rows actually read reach this
                        // line, so an empty result leaves nRetVal at 0, nothing is cached, and the
                        // next call for the same key queries again.
                        nRetVal = 1;
                        // Hashtable.Add throws on a duplicate key, so this check stops a second
                        // Add when several rows match. The entry refers to the same object that
                        // later rows keep overwriting.
                        if (!m_objScripInfoHashtable.Contains(strKey))
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantGeneralFeedCommodityScripInfo);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Turns the flag into the method's result: 0 when found in the cache or the database,
            // -1 when no row matched. The earlier failure paths return AReturnValue.FAIL cast to
            // int instead.
            if (nRetVal == 1)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Fills the caller's object from rows whose sInst equals the instrument and whose
        /// sLongDescr, not sSymbol, equals the text from the byte array. Nothing is cached here,
        /// and the method always returns 0, so the only sign of a miss is an object left as it was
        /// passed. With several matches, the last row read wins.
        /// </summary>
        public short GetGeneralFeedCommodityScripInfo(string f_strInstrument, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedCommodityScripInfo)
        {
            // Only the instrument goes through EscapeSqlValue. The symbol bytes become text
            // through CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute before being
            // placed between quotes.
            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sInst = '" + EscapeSqlValue(f_strInstrument) + "' and sLongDescr = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ATCommon.ASegment.GENERALFEEDCOMMODITY;
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ATCommon.AInstrument.GENERALFEEDCOMMODITY;
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btInstrument, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMarketType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
                    // The narrowing to short applies here too, so an out-of-range nPrcMulti throws
                    // OverflowException partway through filling the caller's object.
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
                    // Issue capital goes from a 32-bit integer to double. The column must be an
                    // integer type, or GetInt32 throws InvalidCastException.
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btSubCategory, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btGrade, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btMandiName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btLocation, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCountryName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()), 0, f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    f_objTickerPlantGeneralFeedCommodityScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                }

                // The reader is closed after the loop whether or not any row matched.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Collects every distinct trimmed sUnderNm in the whole table into the caller's list and
        /// sorts it. Unlike GetGeneralFeedCommodityUnderlyingName, there is no instrument filter.
        /// Existing entries are kept and take part in the sort.
        /// </summary>
        public short GetLIBORUnderlyingName(ref ArrayList f_strUnderlyingNameList)
        {
            string l_strUnderlyingName = "";

            m_strQueryString = "select * from GeneralFeedCommodityScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    // Trimmed before the Contains check, so padded and unpadded spellings collapse
                    // into one entry.
                    l_strUnderlyingName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim();

                    if (!f_strUnderlyingNameList.Contains(l_strUnderlyingName))
                    {
                        f_strUnderlyingNameList.Add(l_strUnderlyingName); 
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

                // The sort runs only when a reader came back, so if the query fails the list keeps
                // its earlier order.
                f_strUnderlyingNameList.Sort();
            }

            return 0;
        }
        /// <summary>
        /// Appends the distinct trimmed sLongDescr values for one sUnderNm, in database order and
        /// unsorted. Its query and loop are the same as
        /// GetGeneralFeedCommoditySymbolFromUnderlying.
        /// </summary>
        public short GetLIBORLongDesc(string f_strUnderlyingName, ref ArrayList f_strLongDescList)
        {
            string l_strLongDescList = "";

            m_strQueryString = "select * from GeneralFeedCommodityScripMaster where sUnderNm = '" + EscapeSqlValue(f_strUnderlyingName) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strLongDescList = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();
                    // The exact-match Contains check keeps repeats out of the list, both across
                    // rows and against entries the caller already had.
                    if (!f_strLongDescList.Contains(l_strLongDescList))
                    {
                        f_strLongDescList.Add(l_strLongDescList); 
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            return 0;
        }

    }
}
