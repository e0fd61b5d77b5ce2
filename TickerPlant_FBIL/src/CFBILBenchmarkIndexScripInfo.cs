/*
 * Reads rows of the FBILBenchmarkIndexScripMaster table through CDataLayer and turns them into
 * what the rest of the ticker plant consumes: strings and ArrayLists for pickers, a DataTable for
 * bond search, CTickerPlantPortFolioInfo entries, and CTickerPlantFBILScripInfo messages that go
 * into a CLINKLIST or back to the caller. Every query method follows one path: it builds SQL text
 * into m_strQueryString, runs it, reads every row, then closes and disposes the reader held in
 * m_objDataReader. Both fields are shared by all methods, so one call must finish before the next
 * begins on the same instance. Single-scrip lookups by FTCode and symbol are memoised in
 * m_objScripInfoHashtable under the key CreateKey builds. Most Int16 methods return 0 whether or
 * not a row matched, so callers detect a miss by whether the output argument changed.
 */
using System;
using System.Text;
using System.Data.OleDb;
using TickerPlant_Common;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Globalization;





namespace TickerPlant_FBIL
{
    /// <summary>
    /// Holds only the current query text, the current reader and the scrip cache. Each instance
    /// therefore has its own cache: two instances query the same table but never share cached
    /// CTickerPlantFBILScripInfo objects.
    /// </summary>
    public class CFBILBenchmarkIndexScripInfo
    {

        #region Privates

        /// <summary>
        /// Every query method overwrites this just before execution, so it only ever holds the text
        /// of the most recent query.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Taken from CDataLayer.DataLayer when the instance is constructed. Every query goes
        /// through its ExecuteQuery, whose result is cast to OleDbDataReader, so a result of any
        /// other type raises InvalidCastException at the cast.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Shared by all methods: each one assigns it, reads it to the end, then closes and
        /// disposes it before returning normally.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache for the FTCode-and-symbol overload of GetFBILBenchmarkIndexScripInfo, keyed by the
        /// CreateKey string (segment S, instrument I, FTCode 123 and symbol ABC give
        /// "S|I|123|ABC"). Entries are only added, never removed, and the stored objects are the
        /// same references handed back to callers.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        #endregion

        #region Interface Implementation
       




        /// <summary>
        /// Returns the largest nlstupdtim in the table, or 0 when the reader is null or the maximum
        /// is NULL. The aggregate yields a single row, so the loop runs at most once. GetInt32
        /// requires the value to come back as a 32-bit integer.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {

            int l_nTime = 0;

            m_strQueryString = "select max(nlstupdtim) as maxtime from FBILBenchmarkIndexScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // A null reader skips reading entirely and leaves the 0 fallback as the result.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table still returns one row, whose maxtime is NULL. The
                    // IsDBNull check keeps the 0 fallback instead of letting GetInt32 throw.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nTime;
        }


        /// <summary>
        /// Mirrors GetMaxLastUpdateTime using MIN, so the pair gives the range of nlstupdtim
        /// values. Because both fall back to 0, a minimum of 0 can mean either that there are no
        /// rows or that a stored value is 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {

            int l_nTime = 0;

            m_strQueryString = "select min(nlstupdtim) as mintime from FBILBenchmarkIndexScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {


                while (m_objDataReader.Read())
                {
                    // This is the same NULL guard as in the maximum, because MIN over no rows also
                    // returns a single NULL.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        l_nTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nTime;
        }

        /// <summary>
        /// Appends every sisin value to the caller's list without clearing it first, so repeated
        /// calls accumulate duplicates. GetString throws if a value is NULL or not text. The list
        /// is always filled in place, and the method returns 0.
        /// </summary>
        public Int16 GetFBILBenchmarkISIN(ref ArrayList f_objArrFimmdaISINNo)
        {
            m_strQueryString = "select sisin from FBILBenchmarkIndexScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The query names the column sisin and the read asks for sISIN.
                    // OleDbDataReader.GetOrdinal first tries a case-sensitive match and then a
                    // case-insensitive one, which lets the mixed-case names used throughout this
                    // class resolve.
                    f_objArrFimmdaISINNo.Add(m_objDataReader.GetString(m_objDataReader.GetOrdinal("sISIN")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Looks up the ISIN by short description (sshtsymdes). If several rows match, the last one
        /// read wins. If none match, or the reader is null, f_strISIN keeps whatever the caller
        /// passed in.
        /// </summary>
        public Int16 GetFBILBenchmarkISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            m_strQueryString = "select sISIN from FBILBenchmarkIndexScripMaster where sshtsymdes= '" + HandleSingleQuote(f_strSymbol) + "'";
           

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetValue(...).ToString() turns a NULL into an empty string instead of
                    // throwing. Trim strips surrounding whitespace, the same treatment every text
                    // read in this class applies.
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().Trim();

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public Int16 GetFBILBenchmarkISINForSymbolData(string f_strSymbol, ref string f_strISIN)
        {
            // Does the same lookup as GetFBILBenchmarkISINForSymbol but matches on the ssymbol
            // column instead of the short description. The two methods can return different ISINs
            // for the same input text.
            m_strQueryString = "select sISIN from FBILBenchmarkIndexScripMaster where ssymbol= '" + HandleSingleQuote(f_strSymbol) + "'";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().Trim();

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }



        /// <summary>
        /// Adds one CTickerPlantPortFolioInfo per row carrying the given ISIN, with the index name
        /// and the short description as byte arrays. The list is appended to, not cleared, and no
        /// match adds nothing.
        /// </summary>
        public Int16 GetFBILBenchmarkIndexAndSymbol(string f_strISIN, ref ArrayList f_objArrTickerPlantPortFolioInfo)
        {
            m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where sisin= '" + HandleSingleQuote(f_strISIN) + "'";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantPortFolioInfo l_objCTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                    String l_strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
                    String l_strSymbolName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sshtsymdes")).ToString().Trim();
                    // Encoding.ASCII replaces any non-ASCII character with '?'. The resulting
                    // arrays are exactly as long as the trimmed text, with no padding after it.
                    l_objCTickerPlantPortFolioInfo.m_btIndexName = Encoding.ASCII.GetBytes(l_strIndexName);
                    l_objCTickerPlantPortFolioInfo.m_btSymbolDetailInfo = Encoding.ASCII.GetBytes(l_strSymbolName);

                    f_objArrTickerPlantPortFolioInfo.Add(l_objCTickerPlantPortFolioInfo);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }



        /// <summary>
        /// Resolves an FTCode and symbol. Request type 1 keeps rows for the given ISIN whose
        /// sindexname is 'GOI(D)' and whose sindxid starts with P. Type 2 is the same with a Y
        /// prefix. Type 3 treats f_strISIN as a symbol and matches sSymbol. The last matching row
        /// wins, and both outputs stay untouched when nothing matches.
        /// </summary>
        public Int16 GetFBILBenchmarkFTCodeAndSymbol(string f_strISIN, int f_nRequetType, ref int f_nFTCode, ref string f_strSymbol)
        {
            // LIKE 'P%' is a prefix test: sindxid 'P10' matches, while 'XP1' does not.
            if (f_nRequetType == 1)
                m_strQueryString = "select nFTCode, sSymbol from FBILBenchmarkIndexScripMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "' and sindexname ='GOI(D)' and sindxid like 'P%'";
            else if (f_nRequetType == 2)
                m_strQueryString = "select nFTCode, sSymbol from FBILBenchmarkIndexScripMaster where sISIN = '" + HandleSingleQuote(f_strISIN) + "' and sindexname ='GOI(D)' and sindxid like 'Y%'";
            else if (f_nRequetType == 3)
                m_strQueryString = "select nFTCode, sSymbol from FBILBenchmarkIndexScripMaster where sSymbol = '" + HandleSingleQuote(f_strISIN) + "'";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws on a NULL nFTCode, unlike the ToString-based read of
                    // sSymbol, which yields an empty string.
                    f_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Builds the key segment|instrument|FTCode|symbol, taking the symbol text that
        /// CCommonFunctions.RemoveTrailingNullChar produces from the byte buffer. For example,
        /// segment S, instrument I, FTCode 123 and a buffer holding ABC give "S|I|123|ABC". It is
        /// static, needs no instance, and always returns 0.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,Byte [] f_btSymbol, ref string f_strFBILBenchmarkIndexScripKey)
        {
            // Adding a char to a string concatenates, so each '|' becomes a literal separator.
            // This holds only because the leftmost operand is already a string; starting with an
            // int plus '|' would add numerically instead.
            f_strFBILBenchmarkIndexScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Populating symbol into arraylist
        /// </summary>
        /// <param name="f_strArrayList">array list containing symbol</param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexSymbol(ref ArrayList f_strArrayList)
        {
            // DISTINCT removes repeated codes within one call, but the caller's list is appended
            // to, so values already in it are not deduplicated against the new ones.
            m_strQueryString = "select distinct(sSymbol) as sSymbol from FBILBenchmarkIndexScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim());
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Populating symbol for specific index 
        /// </summary>
        /// <param name="f_strIndexName">specific index</param>
        /// <param name="f_strArrayList">array list containing symbol</param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexSymbol(string f_strIndexName, ref ArrayList f_strArrayList)
        {
            // Despite the alias, this overload returns the distinct ssymbldesc descriptions for
            // the named index, not the sSymbol codes the other overload returns. The alias lets
            // the read below use the same column name as that overload.
            m_strQueryString = "select distinct(ssymbldesc) as sSymbol from FBILBenchmarkIndexScripMaster where sIndexName = '" + HandleSingleQuote(f_strIndexName) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim());
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// populating symbol information
        /// </summary>
        /// <param name="f_strSymbol">Symbol</param>
        /// <param name="f_strSymbolInfo">Symbol Information</param>
        /// <returns></returns>
       
        public Int16 GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            //symbol name
            m_strQueryString = "select sSymblDesc from FBILBenchmarkIndexScripMaster where sSymbol = '" + HandleSingleQuote(f_strSymbol) + "'";
            // When several rows share the symbol, the description of the last one read becomes the
            // title. With no rows, f_strSymbolInfo is left as passed in.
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
        /// Does the same lookup as GetChartTitle but returns the short description (sshtsymdes) for
        /// the symbol. The last row read wins, and the output is unchanged on a miss.
        /// </summary>
        public Int16 GetFBILSpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            //symbol name
            m_strQueryString = "select sshtsymdes  from FBILBenchmarkIndexScripMaster where sSymbol = '" + HandleSingleQuote(f_strSymbol) + "'";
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
        /// populating index name
        /// </summary>
        /// <param name="f_strArrayList">index name</param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexName(ref ArrayList f_strArrayList)
        {
            // Aliased as sIndexNm, which is the name the read below must use. It returns the
            // stored sIndexName values, not the short codes (ALL, CG, SG, Corp.Bonds) that
            // GetFBILBenchmarkBondSearch accepts.
            m_strQueryString = "select distinct(sIndexName) as sIndexNm from FBILBenchmarkIndexScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strArrayList.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexNm")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Populate the given data into datagrid
        /// </summary>
        /// <param name="f_strFilters">Search filter</param>
        /// <param name="f_strArrayListSymbol">return search result to this table</param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkBondSearch(string f_strFilters, ref DataTable f_strArrayListSymbol)
        {

            // The filter is a '|'-separated string with at least eight fields: 1 index code, 2
            // description pattern, 3 coupon, 4 first maturity range 'from~to', 5 search mode, 6
            // ISIN, 7 second maturity range. Field 0 is not read. Fewer fields throw
            // IndexOutOfRangeException here. A range lacking '~' throws when the range clause is
            // built.
            string[] l_dblFilterData = f_strFilters.Split('|');
            string l_strIndxName = l_dblFilterData[1];
            string l_strSymbol = l_dblFilterData[2];
            string l_strCoupon = l_dblFilterData[3];
            string l_strQuery = l_dblFilterData[4];

            // Both ranges are split whether or not they are used. The halves are only read when
            // the mode is "0" and field 4 is not exactly "0~0".
            string[] l_strtempQueryString = l_dblFilterData[4].Split('~');

            string[] l_strtempISINQueryString = l_dblFilterData[7].Split('~');

            #region Index Name
            // Maps the short index codes to sindexname values. ALL becomes %%, which LIKE matches
            // against any non-null name. Any other code passes through unchanged and is used as
            // the LIKE pattern itself.
            if (l_strIndxName == "ALL")
            {
                l_strIndxName = "%%";
            }
            else if (l_strIndxName == "CG")
            {
                l_strIndxName = "GOI(D)";
            }
            else if (l_strIndxName == "SG")
            {
                l_strIndxName = "SDL(D)";
            }
            else if (l_strIndxName == "Corp.Bonds")
            {
                l_strIndxName = "CBATS";
            }

            #endregion

            // Mode "0" searches by index, description pattern, optional maturity ranges and
            // optional coupon, and also requires the ISIN to appear in BondScheduleInfo. Any other
            // mode value ignores all of those and matches the exact ISIN from field 6.
            if (l_dblFilterData[5] == "0")
            {
                // UPPER(sSymblDesc) is compared with the caller's pattern exactly as given. The
                // pattern must therefore already be upper case and must carry its own wildcards,
                // for example '%ABC%'.
                m_strQueryString = "select *  from FBILBenchmarkIndexScripMaster.dbf where sfrequency = 'Daily' and sindxid not like '%_Y%' and sindxid not like 'Y_%' and sindxid not like '%Y(%' and ncoupnrate > 0 and sindexname like '" + HandleSingleQuote(l_strIndxName) + "' and sisin in (select sIsin from BondScheduleInfo.dbf) and UPPER(sSymblDesc) like '" + HandleSingleQuote(l_strSymbol) + "'";
                if (l_strQuery != "0~0")
                {
                    // AND binds tighter than OR, so this reads (nMatdate strictly between the
                    // first pair) or (strictly between the second pair). The outer parentheses
                    // stop that OR from escaping the rest of the WHERE clause. Each bound passes
                    // through GetNumericValue, so a non-numeric bound becomes 0.
                    m_strQueryString = m_strQueryString + "and (nMatdate > " + GetNumericValue(l_strtempQueryString[0]) + " and nMatdate < " + GetNumericValue(l_strtempQueryString[1]) + "or nMatdate > " + GetNumericValue(l_strtempISINQueryString[0]) + " and nMatdate < " + GetNumericValue(l_strtempISINQueryString[1]) + ")";
                }
                if (l_strCoupon != "%%")
                {
                    m_strQueryString = m_strQueryString + "and nCoupnRate = " + (Convert.ToDouble(l_strCoupon) * 10000).ToString();
                }
            }
            else
            {
                // The ISIN mode still applies the Daily, positive-coupon and sindxid NOT LIKE
                // filters. An ISIN whose rows fail them therefore returns nothing, even though it
                // is in the table.
                m_strQueryString = "select *  from FBILBenchmarkIndexScripMaster.dbf where sfrequency = 'Daily' and sindxid not like '%_Y%' and sindxid not like 'Y_%' and sindxid not like '%Y(%' and ncoupnrate > 0 and sIsin = '" + HandleSingleQuote(l_dblFilterData[6]) + "'";
            }
            // The DataTable is passed by ref but is filled in place: rows already present are
            // kept, and the new matches are appended after them.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each match becomes one row, filled by position. The table must have at least
                    // six columns: source tag, ISIN, description, coupon, maturity text and
                    // instrument string.
                    DataRow dr = f_strArrayListSymbol.NewRow();

                    string l_strInstrumentData = "";

                    dr[0] = "FBIL";
                    dr[1] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIsin")).ToString().Trim();
                    dr[2] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim();
                    // Reverses the filter's scaling, so a stored 75000 shows as 7.5.
                    // Convert.ToInt32 throws if nCoupnRate is NULL.
                    dr[3] = (Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nCoupnRate")))/10000.0).ToString().Trim();
                    // The index name decides how the maturity number is read: ConvertToDateTime
                    // treats it as minutes for GOI names and as seconds otherwise.
                    dr[4] = ConvertToDateTime(Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nMatdate"))), m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sindexname")).ToString().Trim());
                    // Uses the same segment|instrument|FTCode|symbol order as CreateKey, so
                    // splitting on '|' recovers the ids. Here the symbol comes from the trimmed
                    // column, not from a byte buffer.
                    l_strInstrumentData = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nSegmentid")).ToString().Trim() + '|' + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nInsttype")).ToString().Trim() + '|' + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nftcode")).ToString().Trim() + '|' + m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    dr[5] = l_strInstrumentData;
                    // NewRow only creates a detached row with the table's schema; Rows.Add is what
                    // attaches it.
                    f_strArrayListSymbol.Rows.Add(dr);
                      
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Function to convert the minutes (GOI) or seconds since 1-1-1980 to Date
        /// </summary>
        /// <param name="f_dblSeconds">Minutes or seconds which passed since 1-1-1980</param>
        /// <returns></returns>
        private String ConvertToDateTime(double f_dblSeconds, string f_strIndexName)
        {
            // Adds f_dblSeconds to midnight on 1 January 1980, as minutes when the index name
            // contains GOI and as seconds otherwise, then formats it as day, abbreviated month and
            // year in upper case. For example, 1440 with a GOI name gives 02JAN1980, and 86400
            // with any other name gives the same date. Any exception, such as a date beyond
            // DateTime's range or a null name, yields an empty string.
            try
            {
                // Day and month are both 1, so DateTime.Parse lands on 1 January whichever order
                // the current culture expects. The month abbreviation in the output still follows
                // the current culture.
                string l_strSeconds = "01/01/1980 00:00:00";
                DateTime dt = DateTime.Parse(l_strSeconds);
                double temp = Convert.ToDouble(f_dblSeconds);

                string l_strDate = "";

                // Contains is case-sensitive, so only an upper-case GOI selects minutes.
                if (f_strIndexName.Contains("GOI"))
                {
                    DateTime dt1 = dt.AddMinutes(temp);
                    l_strDate = dt1.ToString("ddMMMyyyy").ToUpper();
                }
                else{
                    l_strDate = dt.AddSeconds(temp).ToString("ddMMMyyyy").ToUpper(); }

                return l_strDate.Trim();
            }

            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: A'B becomes
        /// A''B. Null becomes an empty string instead of throwing.
        /// </summary>
        private static string HandleSingleQuote(string f_strValue)
        {
            if (f_strValue == null)
            {
                return "";
            }
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// When the text parses as a double under the invariant culture with float style (sign,
        /// decimal point, exponent), this returns the trimmed original text, not a reformatted
        /// number. Anything else, including null, becomes "0". For example, " 19800 " gives
        /// "19800", "1e3" gives "1e3", and "abc" gives "0".
        /// </summary>
        private static string GetNumericValue(string f_strValue)
        {
            double l_dblValue;
            if (f_strValue != null && double.TryParse(f_strValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out l_dblValue))
            {
                return f_strValue.Trim();
            }
            return "0";
        }

        /// <summary>
        /// This function is required for QuickRealTime & ChartInfo (TickerPlant)
        /// </summary>
        /// <param name="f_strIndexName"></param>
        /// <param name="f_nFTCode"></param>
        /// <returns></returns>
        public Int16 GetFBILBenchMarkIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            // DISTINCT still allows several FTCodes for one index. Each row overwrites f_nFTCode,
            // so the last one read wins, in whatever order the provider returns them. With no
            // rows, the caller's value is kept.
            m_strQueryString = "select distinct nFTCode from FBILBenchmarkIndexScripMaster where sIndexName = '" + HandleSingleQuote(f_strIndexName) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        public Int16 GetFBILBenchmarkIndexGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Fills only m_nCouponRate of the caller's object from the row matching the FTCode and
            // symbol. The object must already exist, because a matching row with a null reference
            // throws NullReferenceException. No match leaves the object as it was.
            m_strQueryString = "select * from FBILBenchmarkIndexScripMaster  where nFTCode = " + f_nFTCode + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objGetQuoteScripDataInfo.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// This function is required for quick watch
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListFBILBenchmarkIndexScripMaster"></param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListFBILBenchmarkIndexScripMaster)
        {
            CTickerPlantFBILScripInfo l_objTempTickerPlantFBILScripInfo;

            String l_strIndexName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btIndexName);
            String l_strSymbolShortDescription = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);


            // Picks one of three WHERE clauses from the portfolio entry's buffers: symbol prefix
            // only, index name only, or both. With both empty, the first branch runs and LIKE '%'
            // matches every non-null description. Matching is a prefix test against
            // upper(ssymbldesc), so the code-symbol buffer must already be upper case.
            if (l_strIndexName.Trim().ToString() == "")
            {
                m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where upper(ssymbldesc) like '" + l_strSymbolShortDescription + "%'";
            }
            else if (l_strSymbolShortDescription.Trim() == "")
            {
                m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where sIndexName = '" + l_strIndexName + "'";
            }
            else
            {
                m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where sIndexName = '" + l_strIndexName + "' and upper(ssymbldesc) like '" + l_strSymbolShortDescription + "%'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A fresh object is made for each row because each one becomes its own list
                    // node, with the FBIL segment and instrument ids set in its header.
                    l_objTempTickerPlantFBILScripInfo = new CTickerPlantFBILScripInfo();
                    l_objTempTickerPlantFBILScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_SEGMENTS.FBIL;
                    l_objTempTickerPlantFBILScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_INSTRUMENTS.FBIL;

                    l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // Each BlockCopy writes trimmed ASCII text into the start of a preallocated
                    // buffer. ASCII gives one byte per character, so the string length equals the
                    // byte count. The destination must be at least that long or BlockCopy throws
                    // ArgumentException, and bytes past the copied text are left as they were.
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // Values from 1 to 999,999,999 (floor(log10) below 9, so fewer than ten
                    // digits) are multiplied by 60, the same factor that separates
                    // ConvertToDateTime's minute and second readings. Zero and ten-digit values
                    // are stored unchanged. For example, 25,000,000 becomes 1,500,000,000, while
                    // 1,500,000,000 stays as it is. The product is formed in Int64, so it cannot
                    // overflow.
                    if
                        (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0
                        && (int)(Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))))) < 9)
                    {
                        l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;

                    }
                    else
                    {
                        l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    // Convert.ToInt16 throws OverflowException when nPrcMulti lies outside -32768
                    // to 32767.
                    l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    l_objTempTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));

                    // Nodes are added in the order the reader returns rows, because the query has
                    // no ORDER BY.
                    f_objLinkListFBILBenchmarkIndexScripMaster.AddNode(l_objTempTickerPlantFBILScripInfo);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// To Populate the Scrip Information
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_objTickerPlantFBILScripInfo"></param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantFBILScripInfo f_objTickerPlantFBILScripInfo)
        {

            // A zero FTCode is logged and rejected with -1 before any key is built or query run. A
            // cache hit returns the stored object itself, so any change the caller makes to it
            // also changes the cached entry. The result is 0 when a record was cached or read and
            // -1 otherwise. A miss that finds no rows caches nothing, so the next call for that
            // key queries again.
            String l_strFBILBenchmarkIndexScripKey = "";
            Int16 l_nReturnValue = 0;

            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("FBILScripInfo.cs", " GetFBILBenchmarkIndexScripInfo()", "FTCode Zero Found ", (short)ENUM_ERROR_LAYER.DAL_LAYER);
                return -1;
            }

            // The key is built from the FBIL segment and instrument enums plus the arguments, not
            // from table columns, so it is known before any query runs.
            if (-1 == CFBILBenchmarkIndexScripInfo.CreateKey((int)ENUM_SEGMENTS.FBIL, (int)ENUM_INSTRUMENTS.FBIL, f_nFTCode, f_btSymbol, ref l_strFBILBenchmarkIndexScripKey))
            {
                CErrorLog.WriteLog("FBILScripInfo.cs", " GetFBILBenchmarkIndexScripInfo()", " CreateKey() Failed.", (short)ENUM_ERROR_LAYER.CONTROL_LAYER);
                return -1;
            }

            // On a Hashtable, Contains performs the same key test as the ContainsKey used when
            // adding.
            if (m_objScripInfoHashtable.Contains(l_strFBILBenchmarkIndexScripKey))
            {
                // Setting the flag here both skips the query and makes the final check return 0.
                l_nReturnValue = 1;
                f_objTickerPlantFBILScripInfo = (CTickerPlantFBILScripInfo)m_objScripInfoHashtable[l_strFBILBenchmarkIndexScripKey];
            }
            else
            {

                // On a miss, a new object is filled, cached and handed back to the caller.
                m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where nFTCode = " + f_nFTCode + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
                // The key and the query derive the symbol text through two different
                // CCommonFunctions helpers. Any change to how one trims the buffer must be matched
                // in the other, or cached keys and queried rows stop lining up.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // Only the first row allocates a new object, and l_nReturnValue becomes 1
                        // right after it. Any further rows overwrite that same object, so the last
                        // row's values are what the caller and the cache end up holding.
                        if (l_nReturnValue == 0)
                        {
                            f_objTickerPlantFBILScripInfo = new CTickerPlantFBILScripInfo();
                        }
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_SEGMENTS.FBIL;
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_INSTRUMENTS.FBIL;

                        f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        if
                            (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0
                            && (int)(Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))))) < 9)
                        {
                            f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                        }
                        else
                        {
                            f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        }
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));
                        l_nReturnValue = 1;

                        // The guard stops Hashtable.Add from throwing ArgumentException on the
                        // second and later rows, which reach this point with the key already added
                        // by the first.
                        if (false == m_objScripInfoHashtable.ContainsKey(l_strFBILBenchmarkIndexScripKey))
                        {
                            m_objScripInfoHashtable.Add(l_strFBILBenchmarkIndexScripKey, f_objTickerPlantFBILScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

            }
            // Translates the internal found flag into the public convention: 0 for found, -1 for
            // not found.
            if (l_nReturnValue == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Quick watch
        /// </summary>
        /// <param name="f_strInstrumentType"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_objTickerPlantFBILScripInfo"></param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexForQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantFBILScripInfo f_objTickerPlantFBILScripInfo)
        {

            // Matches rows of the FBIL instrument type whose ssymbldesc equals the processed text
            // exactly. Each matching row replaces the caller's reference with a new object, so the
            // last row wins. The method returns 0 even when nothing matched, leaving the reference
            // unchanged, and it neither reads nor fills the scrip cache.
            string symbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

           
            // The cast puts the enum's numeric value into the SQL text; concatenating the enum
            // itself would insert its name instead.
            m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where nInstType = " + (Int32)ENUM_INSTRUMENTS.FBIL + " AND ssymbldesc='" + symbol + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantFBILScripInfo = new CTickerPlantFBILScripInfo();

                    f_objTickerPlantFBILScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_SEGMENTS.FBIL;
                    f_objTickerPlantFBILScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_INSTRUMENTS.FBIL;

                    // GetInt32 throws on NULL or non-integer data, so nFTCode, nMatDate,
                    // nCoupnRate, nPrcMulti and nlstupdtim must be populated for every matching
                    // row.
                    f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btIndexIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // Applies the same maturity scaling as the other loaders: values with fewer
                    // than ten digits are multiplied by 60.
                    if
                        (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0
                        && (int)(Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))))) < 9)
                    {
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                    }
                    else
                    {
                        f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantFBILScripInfo.m_objTickerPlantFBILScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }



        public Int16 GetFBILBenchmarkSymbolFromDesc(String f_strSymbolShortDesc, ref String f_strSymbol)
        {
            // Returns the input unchanged as the symbol, without any table lookup.
            f_strSymbol = f_strSymbolShortDesc;
            return 0;
        }

        /// <summary>
        /// Send the full list for the pre raad
        /// </summary>
        /// <param name="f_objLinkListFBILBenchmarkIndexScripMaster"></param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkIndexScripInfo(CLINKLIST f_objLinkListFBILBenchmarkIndexScripMaster)
        {

            // Loads every row of the table, unfiltered, one new CTickerPlantFBILScripInfo per row,
            // built exactly as in the portfolio-filtered overload. The list is not passed by ref:
            // rows reach the caller's instance through AddNode, and nothing is put into the scrip
            // cache.
            m_strQueryString = "select * from FBILBenchmarkIndexScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantFBILScripInfo l_objTempTickerPlantFBILSCripInfo = new CTickerPlantFBILScripInfo();

                    l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)ENUM_SEGMENTS.FBIL;
                    l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)ENUM_INSTRUMENTS.FBIL;

                    l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtsymdes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btIndexName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btIndexIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxId")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btFrequency, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFrequency")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // A zero maturity stays zero because the != 0 test runs first and
                    // short-circuits, so Log10 is never called on 0, which would give negative
                    // infinity.
                    if
                        (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0
                        && (int)(Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))))) < 9)
                    {
                        l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                    }
                    else
                    {
                        l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    l_objTempTickerPlantFBILSCripInfo.m_objTickerPlantFBILScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nlstupdtim"));


                    // Node order follows the reader's row order, because this query has no ORDER
                    // BY either.
                    f_objLinkListFBILBenchmarkIndexScripMaster.AddNode(l_objTempTickerPlantFBILSCripInfo);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }


            return 0;
        }


        /// <summary>
        /// populating  symbols
        /// </summary>
        /// <param name="f_objHashTableSymbols"></param>
        /// <returns></returns>
        public Int16 GetFBILBenchmarkSymbols(ref Hashtable f_objHashTableSymbols)
        {
            return 0;
        }

        #endregion







    }
}
