/*
 * Reads the FIMMDABenchmarkIndexScripMaster table through the shared CDataLayer and turns its rows
 * into the shapes callers need: strings, ArrayLists, DataTable rows, CTickerPlantPortFolioInfo
 * items and CTickerPlantFIMMDAScripInfo records with fixed byte buffers. Most methods follow one
 * path: they build SQL text into m_strQueryString, run it through ExecuteQuery, read the
 * OleDbDataReader row by row into ref parameters, then close and dispose the reader. The query
 * text and the reader live in instance fields, so calls on one instance must not overlap. The
 * overload that looks up by FT code and symbol keeps the records it finds in a Hashtable keyed by
 * CreateKey, so repeated lookups skip the database. The bond search formats maturities through
 * ConvertToDateTime.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Text;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// Its only state is the four fields below, so one instance can serve many queries one after
    /// another. The scrip cache grows with each distinct key that is found and is kept for the life
    /// of the instance.
    /// </summary>
    public class CFIMMDABenchmarkIndexScripInfo
    {
        /// <summary>
        /// Text of the last SQL statement built. Each query method overwrites it before calling
        /// ExecuteQuery, so it reflects only the most recent call.
        /// </summary>
        private string m_strQueryString="";
        /// <summary>
        /// Taken from CDataLayer.DataLayer once, when the instance is built. Every query in this
        /// class goes through its ExecuteQuery, and the result is cast to OleDbDataReader.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Reader shared by all query methods. Each method assigns a fresh reader, reads it to the
        /// end, then closes and disposes it, so a second call that starts before the first finishes
        /// would replace the reader the first call is still reading.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache of scrip records keyed by CreateKey strings such as "26|1|1234|ABC". Only the FT
        /// code and symbol overload of GetFIMMDABenchmarkIndexScripInfo fills it, and no method
        /// here removes entries.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Nothing to set up here: the field initializers already fetch the data layer and create
        /// the empty cache.
        /// </summary>
        public CFIMMDABenchmarkIndexScripInfo()
        {

        }

        /// <summary>
        /// Escapes single quotes in a value used inside an SQL string literal.
        /// </summary>
        private static string EscapeSqlValue(string f_strValue)
        {
            // A null value passes straight through. When it is concatenated into a query it
            // becomes an empty string, so the condition compares against ''.
            if (f_strValue == null)
            {
                return f_strValue;
            }
            // Each single quote is doubled so it stays inside the literal: A'B becomes A''B, which
            // SQL reads back as A'B.
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the value if it is a plain number, otherwise "0".
        /// </summary>
        private static string ToSqlNumber(string f_strValue)
        {
            // Used only for the maturity bounds in the bond search, so that those values always
            // reach the SQL as bare numbers.
            double dblValue;
            // Accepts only an optional leading sign, digits and one decimal point, read with the
            // invariant culture. " 1234 " gives "1234" and "-12.5" stays as it is, while "1,234",
            // "1e5", "12ab" and null all give "0".
            if (f_strValue != null &&
                double.TryParse(f_strValue.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                    CultureInfo.InvariantCulture, out dblValue))
            {
                // The trimmed text is returned rather than the parsed double, so the value lands
                // in the SQL exactly as typed, with no reformatting by double.ToString.
                return f_strValue.Trim();
            }
            return "0";
        }

        /// <summary>
        /// Get max last update time from FIMMDABenchmarkIndexScripMaster.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 when the reader is null or the table is empty. MAX over no rows yields one
            // NULL row, which the IsDBNull check skips.
            int nMaxLastUpdTime = 0;
            m_strQueryString = "select max(nlstupdtim) as maxtime from FIMMDABenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The aggregate returns a single row, so the loop body runs at most once. GetInt32
                // needs the column to come back as a 32-bit integer.
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // The reader is closed and disposed here so that the next query on this instance
                // starts with the shared field free.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdTime;
        }

        /// <summary>
        /// Get Min last update time from FIMMDABenchmarkIndexScripMaster.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            // Same as GetMaxLastUpdateTime but with MIN. An empty table or a null reader again
            // gives 0, so a 0 result can mean either no rows or a stored value of 0.
            int nMinLastUpdTime = 0;
            m_strQueryString = "select min(nlstupdtim) as mintime from FIMMDABenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdTime;
        }

        /// <summary>
        /// GetFIMMDABenchmarkISIN
        /// </summary>
        public short GetFIMMDABenchmarkISIN(ref ArrayList f_objArrFimmdaISINNo)
        {
            // Every row's ISIN is appended with duplicates kept and no trimming. The caller's list
            // is not cleared first, so earlier entries stay ahead of the new ones.
            m_strQueryString = "select sisin from FIMMDABenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The query selects sisin but this lookup asks for sISIN.
                    // OleDbDataReader.GetOrdinal falls back to a case-insensitive match, so both
                    // name the same column. GetString throws on a NULL ISIN.
                    f_objArrFimmdaISINNo.Add(m_objDataReader.GetString(m_objDataReader.GetOrdinal("sISIN")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 on every path, including when the reader is null and nothing was added.
            return 0;
        }

        /// <summary>
        /// Get ISIN For given Symbol
        /// </summary>
        public short GetFIMMDABenchmarkISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // Matches on the short description column sshtsymdes, not sSymbol; the Data variant
            // below uses sSymbol. When several rows match, each overwrites f_strISIN, so the last
            // row read wins. With no match the caller's value is left as passed.
            m_strQueryString = "select sISIN from FIMMDABenchmarkIndexScripMaster where sshtsymdes= '" + EscapeSqlValue(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetValue followed by ToString turns a NULL into an empty string instead of
                    // throwing, as GetString would.
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().
                        Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Get ISIN For given Symbol
        /// </summary>
        public short GetFIMMDABenchmarkISINForSymbolData(string f_strSymbol, ref string f_strISIN)
        {
            // Same lookup as GetFIMMDABenchmarkISINForSymbol but keyed on sSymbol. The last
            // matching row wins, a miss leaves f_strISIN unchanged, and the return is 0 either
            // way.
            m_strQueryString = "select sISIN from FIMMDABenchmarkIndexScripMaster where ssymbol= '" + EscapeSqlValue(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().
                        Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Get Index Related Symbols
        /// </summary>
        public short GetFIMMDABenchmarkIndexAndSymbol(string f_strISIN, ref ArrayList f_objArrTickerPlantPortFolioInfo)
        {
            // Each row for the ISIN becomes one CTickerPlantPortFolioInfo, appended to the
            // caller's list and carrying the index name and short description as ASCII bytes.
            m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster where sisin= '" + EscapeSqlValue(f_strISIN) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object is made for every row, so each list entry owns its own byte
                    // arrays.
                    CTickerPlantPortFolioInfo objTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                    String strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
                    String strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sshtsymdes")).ToString().Trim();
                    // ASCII encoding gives one byte per character, and characters outside ASCII
                    // become '?'. The arrays are exactly as long as the trimmed text, with no
                    // padding or trailing null.
                    objTickerPlantPortFolioInfo.m_btIndexName = ASCIIEncoding.ASCII.GetBytes(strIndexName);
                    // The short description from sshtsymdes goes into m_btSymbolDetailInfo, not
                    // the sSymbol column.
                    objTickerPlantPortFolioInfo.m_btSymbolDetailInfo = ASCIIEncoding.ASCII.GetBytes(strSymbol);
                    f_objArrTickerPlantPortFolioInfo.Add(objTickerPlantPortFolioInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// This method is used to get FIMMDA FTCode and Symbol
        /// </summary>
        public short GetFIMMDABenchmarkFTCodeAndSymbol(string f_strISIN, int f_nRequetType, ref int f_nFTCode, ref string f_strSymbol)
        {
            // Request types 1 and 2 look up the ISIN among rows whose index name is exactly
            // GOI(D). Type 1 keeps index ids starting with P, and type 2 keeps those starting with
            // Y.
            if (f_nRequetType == 1)
            {
                m_strQueryString = "select nFTCode, sSymbol from FIMMDABenchmarkIndexScripMaster where sISIN = '" + EscapeSqlValue(f_strISIN) + "' and sindexname ='GOI(D)' and sindxid like 'P%'";
            }
            else if (f_nRequetType == 2)
            {
                m_strQueryString = "select nFTCode, sSymbol from FIMMDABenchmarkIndexScripMaster where sISIN = '" + EscapeSqlValue(f_strISIN) + "' and sindexname ='GOI(D)' and sindxid like 'Y%'";
            }

            else if (f_nRequetType == 3)
            {
                // Type 3 reads the first argument as a symbol and matches it against sSymbol, with
                // no index filter.
                m_strQueryString = "select nFTCode, sSymbol from FIMMDABenchmarkIndexScripMaster where sSymbol = '" + EscapeSqlValue(f_strISIN) + "'";
            }


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Both outputs are overwritten for each row, so with several matches the last row
                // supplies the FT code and symbol. No match leaves both as passed. GetInt32 throws
                // if nFTCode is NULL.
                while (m_objDataReader.Read())
                {
                    f_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }        
        /// <summary>
        /// Creates Script Key
        /// </summary>
        /// <param name="f_nSegmentId">Segment Id</param>
        /// <param name="f_nInstrumentType">Char Instrument Type</param>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btSymbol">Script Symbol</param>
        /// <param name="f_strFIMMDABenchmarkIndexScripKey">Fimmda Scrip Key</param>
        /// <returns>0 on Success</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strFIMMDABenchmarkIndexScripKey)
        {
            // Joins the four parts with '|' in a fixed order. Segment 26, instrument type 1, FT
            // code 1234 and symbol bytes whose text from CCommonFunctions.RemoveTrailingNullChar
            // is ABC give "26|1|1234|ABC". Keys already in the scrip cache were built this way, so
            // any change to the order or separator must keep them matching.
            f_strFIMMDABenchmarkIndexScripKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

            // Returns 0 on every path.
            return 0;
        }

        /// <summary>
        /// GetFIMMDABenchmarkIndexSymbol
        /// </summary>
        public short GetFIMMDABenchmarkIndexSymbol(ref ArrayList f_strArrayList)
        {
            // Appends each distinct sSymbol, trimmed, to the caller's list without clearing the
            // list first.
            m_strQueryString = "select distinct(sSymbol) as sSymbol from FIMMDABenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).
                        ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// The benchmark bonds' symbols: the symbols of the master rows whose ISIN has a bond schedule (the rows the
        /// bond search lists), each once.
        /// </summary>
        public short GetFIMMDABenchmarkBondSymbol(ref ArrayList f_strArrayList)
        {
            // The subquery limits the results to ISINs present in BondScheduleInfo. The filtered
            // branch of the bond search applies the same condition.
            m_strQueryString = "select distinct(sSymbol) as sSymbol from FIMMDABenchmarkIndexScripMaster where sisin in (select sIsin from BondScheduleInfo)";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Values are trimmed after DISTINCT is applied by the database, and the
                    // caller's list is appended to, not replaced.
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).
                        ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Get FIMMDABenchmarkIndexSymbol by index name
        /// </summary>
        public short GetFIMMDABenchmarkIndexSymbol(string f_strIndexName, ref ArrayList f_strArrayList)
        {
            // The distinct values come from sshtsymdes but are aliased sSymbol, so the list holds
            // short descriptions. The ordinal lookup below must use the alias.
            m_strQueryString = "select distinct(sshtsymdes) as sSymbol from FIMMDABenchmarkIndexScripMaster where sIndexName = '" + EscapeSqlValue(f_strIndexName) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).
                        ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// GetChartTitle
        /// </summary>
        public short GetChartTitle(string f_strSymbol,ref string f_strSymbolInfo)
        {
            // Returns the long description sSymblDesc for a symbol. The last matching row wins,
            // and a miss leaves f_strSymbolInfo as passed.
            m_strQueryString = "select sSymblDesc from FIMMDABenchmarkIndexScripMaster where sSymbol = '" + EscapeSqlValue(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strSymbolInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Like GetChartTitle, but returns the short description sshtsymdes. The last matching row
        /// wins, a miss leaves the output unchanged, and the result is 0 on every path.
        /// </summary>
        public short GetFIMMDASpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            m_strQueryString = "select sshtsymdes  from FIMMDABenchmarkIndexScripMaster where sSymbol = '" + EscapeSqlValue(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strSymbolInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sshtsymdes")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// GetFIMMDABenchmarkIndexName
        /// </summary>
        public short GetFIMMDABenchmarkIndexName(ref ArrayList f_strArrayList)
        {
            // Lists each distinct index name, appended to the caller's list. The alias sIndexNm is
            // the name GetOrdinal must use below.
            m_strQueryString = "select distinct(sIndexName) as sIndexNm from FIMMDABenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexNm")).
                        ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }        

        /// <summary>
        /// GetFIMMDABenchmarkBondSearch
        /// </summary>
        public short GetFIMMDABenchmarkBondSearch(string f_strFilters, ref DataTable f_strArrayListSymbol)
        {
            
            // The filter is a '|'-separated string read by position. Field 1 is the index group, 2
            // the description pattern, 3 the coupon rate, 4 and 7 two maturity ranges each written
            // low~high, 5 the search mode and 6 an ISIN. Fewer than eight fields throws
            // IndexOutOfRangeException.
            string strFilter = f_strFilters;
            string[] strArrFilter = strFilter.Split(new Char[] { '|' });
            string strIndxName = strArrFilter[1];
            string strSymblDesc = strArrFilter[2];
            string strCoupnRate = strArrFilter[3];
            string strMatDate = strArrFilter[4];
            // Splitting on '~' gives the two bounds of a range. A field without '~' yields one
            // element, and the maturity clause below then throws when it reads element 1.
            string[] strArrMatDate = strArrFilter[4].Split(new Char[] { '~' });
            string strSisin = strArrFilter[7];
            string[] strArrMatSisin = strArrFilter[7].Split(new Char[] { '~' });
            // Maps the caller's group names to stored index names. ALL becomes the pattern %%,
            // which LIKE matches against any name; CG becomes GOI(D), SG becomes SDL(D) and
            // Corp.Bonds becomes CBATS. Any other text is used as given, so it may carry its own
            // wildcards.
            if (strIndxName == "ALL")
            {
                strIndxName = "%%";
            }
            else if (strIndxName == "CG")
            {
                strIndxName = "GOI(D)";
            }
            else if (strIndxName == "SG")
            {
                strIndxName = "SDL(D)";
            }
            else if (strIndxName == "Corp.Bonds")
            {
                strIndxName = "CBATS";
            }
            // Field 5 equal to "0" selects the filtered search. Any other value looks up the
            // single ISIN in field 6 and ignores the other filters.
            if (strArrFilter[5] == "0")
            {
                // Keeps only daily rows with a positive coupon and drops index ids matching the
                // three Y patterns; for example, Y10 and AY1 are both dropped. The description is
                // compared through UPPER, so the caller must send an upper-case pattern with its
                // own wildcards, such as %GOI%.
                m_strQueryString = "select *  from FIMMDABenchmarkIndexScripMaster.dbf where" +
                    " sfrequency = 'Daily' and sindxid not like '%_Y%' and sindxid not like 'Y_%'" +
                    " and sindxid not like '%Y(%' and ncoupnrate > 0 and sindexname like '" + EscapeSqlValue(strIndxName) +
                    "' and sisin in (select sIsin from BondScheduleInfo.dbf) " +
                    "and UPPER(sSymblDesc) like '" +
                    EscapeSqlValue(strSymblDesc) + "'";
                // "0~0" in field 4 means no maturity filter. Otherwise rows are kept whose
                // nMatdate lies strictly inside either range. With field 4 as 100~200 and field 7
                // as 5000~9000, rows with 100<nMatdate<200 or 5000<nMatdate<9000 match. The
                // parentheses keep the OR from escaping the earlier AND conditions.
                if (strMatDate != "0~0")
                {
                    m_strQueryString = m_strQueryString + "and (nMatdate > " + ToSqlNumber(strArrMatDate[0]) + " and" +
                        " nMatdate < " + ToSqlNumber(strArrMatDate[1]) + " or" +
                        " nMatdate > " + ToSqlNumber(strArrMatSisin[0]) + " and" +
                        " nMatdate < " + ToSqlNumber(strArrMatSisin[1]) + ")";
                }
                if (strCoupnRate != "%%")
                {
                    m_strQueryString = m_strQueryString + "and nCoupnRate = " + ((Convert.ToDouble(strCoupnRate))*10000).ToString();
                }
            }
            else
            {
                // ISIN mode applies the same daily, positive-coupon and index-id conditions plus
                // an exact ISIN match. The bond-schedule and index-name conditions do not apply
                // here.
                m_strQueryString = "select *  from FIMMDABenchmarkIndexScripMaster.dbf where" +
                   " sfrequency = 'Daily' and sindxid not like '%_Y%' and sindxid not like 'Y_%'" +
                   " and sindxid not like '%Y(%' and ncoupnrate > 0" +
                   " and sIsin = '" + EscapeSqlValue(strArrFilter[6]) + "'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    // The DataTable must already have at least six columns. Each row gets the
                    // source name, ISIN, description, coupon, maturity text and instrument token,
                    // in that order.
                    DataRow objSymbolRow = f_strArrayListSymbol.NewRow();
                    string strInstrumentToken = "";
                    objSymbolRow[0] = "FIMMDA";
                    objSymbolRow[1] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().Trim();
                    objSymbolRow[2] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim();
                    // Reverses the scaling used in the query: a stored 72600 becomes "7.26".
                    // Dividing by 10000.0 keeps the fraction that integer division would drop.
                    objSymbolRow[3] = ((Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nCoupnRate"))))/10000.0).ToString().Trim();
                    // The maturity text depends on the index name, because ConvertToDateTime adds
                    // GOI values as minutes and all others as seconds.
                    objSymbolRow[4] = ConvertToDateTime(Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nMatdate"))),
                                                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sindexname")).ToString().Trim());
                    // The token has the same segment|type|FT code|symbol shape as CreateKey, but
                    // takes the segment and instrument type from the row's own nSegmentid and
                    // nInsttype columns.
                    strInstrumentToken = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nSegmentid")).
                                         ToString().Trim() + '|' +
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nInsttype")).
                                         ToString().Trim() + '|' +
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nftcode")).
                                         ToString().Trim() + '|' +
                                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).
                                         ToString().Trim();
                    objSymbolRow[5] = strInstrumentToken;
                    f_strArrayListSymbol.Rows.Add(objSymbolRow);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 on every path; the number of rows added shows in the table itself.
            return 0;
        }

        /// <summary>
        /// Turns a stored count into DDMMMYYYY text counted from midnight on 1 January 1980. For
        /// GOI index names the count is added as minutes, otherwise as seconds. With 1440 and
        /// GOI(D) the result is 02JAN1980, and 86400 with SDL(D) also gives 02JAN1980. The month
        /// abbreviation comes from the current culture and is then upper-cased. Any exception,
        /// including a null index name or a result outside the DateTime range, returns an empty
        /// string.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds, string f_strIndexName)
        {
            try
            {
                // DateTime.Parse uses the current culture. 01/01 reads as 1 January whether the
                // culture puts the day or the month first.
                string strDateTime = "01/01/1980 00:00:00";
                System.DateTime objDate = System.DateTime.Parse(strDateTime);

                double nMinutes = Convert.ToDouble(f_dblSeconds);
                string strIndexDateTime = "";

                // Contains is case-sensitive, so only names holding upper-case GOI, such as
                // GOI(D), take the minutes path.
                if (f_strIndexName.Contains("GOI"))
                {
                    System.DateTime objIndexDate = objDate.AddMinutes(nMinutes);
                    strIndexDateTime = objIndexDate.ToString("ddMMMyyyy").ToUpper();
                }
                else
                {
                    strIndexDateTime = objDate.AddSeconds(nMinutes).ToString("ddMMMyyyy").ToUpper();
                }
                string strDateTimeUpdated = strIndexDateTime.Trim();
                return strDateTimeUpdated;
            }
            catch (Exception)
            {
                // The caller then gets an empty maturity cell instead of an exception, so the bond
                // search carries on with the remaining rows.
                return "";
            }

           
        }

        /// <summary>
        /// GetFIMMDABenchMarkIndexNameFTCode
        /// </summary>
        public short GetFIMMDABenchMarkIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            // When the index name has several distinct FT codes, each row overwrites the output
            // and the last one read is returned. A miss leaves f_nFTCode as passed.
            m_strQueryString = "select distinct nFTCode from FIMMDABenchmarkIndexScripMaster where sIndexName = '" + EscapeSqlValue(f_strIndexName) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nFTCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// GetFIMMDABenchmarkIndexGetQuoteScripInfo
        /// </summary>
        public short GetFIMMDABenchmarkIndexGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // The FT code goes in as a number. The symbol bytes pass through
            // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute before they are quoted.
            m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster " +
                " where nFTCode = " + f_nFTCode + " and sSymbol = '" +
                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Only m_nCouponRate of the caller's object is filled, still in the stored
                    // integer scale used by the bond search (72600 rather than 7.26). The last
                    // matching row wins.
                    f_objGetQuoteScripDataInfo.m_nCouponRate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Get FIMMDA Scripmaster for ExtractorFIMMDA to load data.
        /// </summary>
        public short GetFIMMDABenchmarkIndexScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListFIMMDABenchmarkIndexScripMaster)
        {
            CTickerPlantFIMMDAScripInfo objTickerPlantFIMMDAScripInfo;
            // The index name and symbol come from the portfolio item's byte arrays through
            // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute and are placed into the
            // SQL as returned.
            string strIndexName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btIndexName);
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // An empty index name searches by symbol prefix alone, an empty symbol by exact index
            // name alone, and when both are present the two are combined. With both empty the
            // first branch runs, and LIKE '%' matches every non-null symbol.
            if (strIndexName.Trim().ToString() == "")
            {
                m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster" +
                   " where sSymbol like '" + strSymbol + "%'";
            }
            else if (strSymbol.Trim() == "")
            {
                m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster" +
                   " where sIndexName = '" + strIndexName + "'";
            }
            else
            {
                m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster" +
                   " where sIndexName = '" + strIndexName + "' and sSymbol like '" + strSymbol + "%'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new record is made for every row, so every list node owns its own buffers.
                    // The header segment and instrument type are set to 26 and 2 on every record.
                    objTickerPlantFIMMDAScripInfo = new CTickerPlantFIMMDAScripInfo();
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 26;
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode =
                     m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // Each string column is trimmed, ASCII-encoded and copied into the start of
                    // its byte array. Buffer.BlockCopy throws ArgumentException if the trimmed
                    // text is longer than the target array, and bytes past the copied length keep
                    // whatever the new object held.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSource, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btTenor, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btFrequency, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btISIN, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // Maturity values from 1 to 999,999,999 (fewer than ten digits) are multiplied
                    // by 60. Zero, negative values and values of 1,000,000,000 or more are stored
                    // unchanged; for negative values Log10 gives NaN, which fails the < 9 test.
                    // For example, 20,000,000 becomes 1,200,000,000, while 1,500,000,000 stays as
                    // it is.
                    if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 &&
                        Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9)
                    {
                        // Widening to Int64 before multiplying keeps the product exact:
                        // 999,999,999 × 60 = 59,999,999,940 would not fit in a 32-bit int.
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate = 
                            Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))*60;
                    }
                    else
                    {
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                       m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nCouponRate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    // Convert.ToInt16 throws OverflowException if nPrcMulti is outside -32768 to
                    // 32767.
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier =
                       Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime =
                         m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));
                    // Nodes are added in reader order, and the caller's list is not cleared first.
                    f_objLinkListFIMMDABenchmarkIndexScripMaster.AddNode(objTickerPlantFIMMDAScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Get FIMMDA ScripInfo from database or From Hashtable.
        /// </summary>
        public short GetFIMMDABenchmarkIndexScripInfo(int f_nFTCode,
            byte[] f_btSymbol, ref CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
        {
            // nRetVal starts at 0 and becomes 1 on a cache hit or once a row is read. The final
            // check turns it into the 0 or -1 result.
            string strFIMMDABenchmarkKey = "";
            short nRetVal = 0;
            // An FT code of 0 is logged and refused with -1 before any key is built or query run.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("FIMMDAScripInfo.cs", " GetFIMMDABenchmarkIndexScripInfo()",
                "FTCode Zero Found ", 25);
                return -1;
            }
            // The key uses segment 26 and instrument type 1 together with the FT code and symbol
            // text, for example "26|1|1234|ABC".
            if (-1 == CreateKey(26, 1
                , f_nFTCode, f_btSymbol, ref strFIMMDABenchmarkKey))
            {
                CErrorLog.WriteLog("FIMMDAScripInfo.cs", " GetFIMMDABenchmarkIndexScripInfo()",
                " CreateKey() Failed.", 25);
                return -1;
            }

            // A cache hit hands back the stored record without touching the database.
            if (m_objScripInfoHashtable.Contains(strFIMMDABenchmarkKey))
            {
                nRetVal = 1;
                f_objTickerPlantFIMMDAScripInfo = (CTickerPlantFIMMDAScripInfo )m_objScripInfoHashtable[strFIMMDABenchmarkKey];
            }
            else
            {
                // On a miss the database is queried by FT code and symbol, with the symbol passed
                // through CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute.
                m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster" +
                    " where nFTCode = " + f_nFTCode + " and sSymbol = '" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // Only the first row creates a new record. nRetVal is set to 1 after it,
                        // so any further rows overwrite fields of that same record.
                        if (nRetVal == 0)
                        {
                            f_objTickerPlantFIMMDAScripInfo = new CTickerPlantFIMMDAScripInfo();
                        }
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 26;
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode =
                         m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // A new object is filled on a miss, so no bytes of an older value remain
                        // in these buffers.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSource, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btTenor, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btFrequency, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0,
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btISIN, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        // Same maturity rule as the portfolio loader: values from 1 to 999,999,999
                        // are multiplied by 60, and all others are kept as stored.
                        if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 &&
                        Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9)
                        {
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                                Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                        }
                        else
                        {
                            f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                           m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        }
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nCouponRate =
                            m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier =
                           Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime =
                             m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));
                        nRetVal = 1;
                        // The key goes in once, with the first row's record. Later rows fill that
                        // same record, so the cached entry ends up holding the last row read.
                        if (!m_objScripInfoHashtable.ContainsKey(strFIMMDABenchmarkKey))
                        {
                            m_objScripInfoHashtable.Add(strFIMMDABenchmarkKey,
                                f_objTickerPlantFIMMDAScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Returns 0 for a hit or a found row, and -1 when the database had no match or
            // returned no reader. In those -1 cases the caller's object is left as passed.
            if (nRetVal == 1)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Get FIMMDA Index Scrip Info for Quickwatch
        /// </summary>
        public short GetFIMMDABenchmarkIndexForQuickWatch(string f_strInstrumentType, string f_strSymbol,
            ref CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
        {
            // The symbol argument is matched against the short description sShtsymdes, and the
            // query always filters on nInstType = 2.
            string strShortDesc = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster where nInstType = " +
                2 + " AND sShtsymdes='" + strShortDesc + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Every row replaces the caller's reference with a new record, so the last
                    // matching row wins. With no match the caller's object stays as passed, and
                    // the method still returns 0.
                    f_objTickerPlantFIMMDAScripInfo = new CTickerPlantFIMMDAScripInfo();
                    f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 26;
                    f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode =
                     m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSource, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btTenor, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btFrequency, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0,
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btISIN, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 &&
                        Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9)
                    {
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                                Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))*60;
                    }
                    else
                    {
                        f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                       m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nCouponRate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier =
                       Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime =
                         m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;

        }

        /// <summary>
        /// GetFIMMDABenchmarkSymbolFromDesc
        /// </summary>
        public short GetFIMMDABenchmarkSymbolFromDesc(string f_strSymbolShortDesc, ref string f_strSymbol)
        {
            // No database lookup takes place: the short description is copied to the output
            // unchanged, and the result is always 0.
            f_strSymbol = f_strSymbolShortDesc;
            return 0;
        }

        /// <summary>
        /// Get FIMMDA ScripMaster information.
        /// </summary>
        public short GetFIMMDABenchmarkIndexScripInfo(CLINKLIST f_objLinkListFIMMDABenchmarkIndexScripMaster)
        {
            // Loads the whole table, turning each row into a new record appended to the caller's
            // list in reader order, with the same field mapping as the portfolio loader.
            m_strQueryString = "select * from FIMMDABenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantFIMMDAScripInfo objTickerPlantFIMMDAScripInfo = new CTickerPlantFIMMDAScripInfo();
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 26;
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode =
                     m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSource, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btTenor, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btFrequency, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0,
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btISIN, 0,
                        m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // The cast to long does not change the Log10 result here. The same range of 1
                    // to 999,999,999 is multiplied by 60.
                    if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 &&
                        Math.Floor(Math.Log10((long)(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))))) < 9)
                    {
                        objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                            Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))*60;
                    }
                    else
                    {
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate =
                   m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nCouponRate =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    // nPrcMulti is read as Int32 and narrowed with Convert.ToInt16, as the other
                    // loaders do.
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier =
                       Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime =
                         m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));
                    // The caller's list receives every row of the table. Nothing here limits the
                    // count or skips duplicates.
                    f_objLinkListFIMMDABenchmarkIndexScripMaster.AddNode(objTickerPlantFIMMDAScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Gets the symbols
        /// </summary>
        public short GetFIMMDABenchmarkSymbols(ref Hashtable f_objHashTableSymbols)
        {
            return 0;
        }
    }
}
