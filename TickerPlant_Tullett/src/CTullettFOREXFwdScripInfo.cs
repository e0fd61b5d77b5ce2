/*
 * Reads rows of the TullettForexFWDScripMaster table through CDataLayer and turns them into scrip
 * info objects, GetQuote data, linked-list nodes or lists of distinct column values. Every
 * row-to-object method copies the same set of columns, trimming each text value and encoding it as
 * ASCII into byte buffers, and stamps the message header with segment 41 and instrument type 1.
 * The lookup by FTCode and exchange symbol keeps a per-instance Hashtable keyed by CreateKey, so a
 * repeat request for the same pair skips the database. All methods share one query-string field
 * and one reader field, which each call overwrites and, on its normal path, closes before
 * returning, so calls on one instance must run one after another. The distinct-value methods
 * narrow step by step over country description, product code and instrument code description,
 * which are the same columns the portfolio filter and quick watch queries match on.
 */
using System;
using System.Data.OleDb;
using TickerPlant_Common;
using System.Collections;
using System.Text;

namespace TickerPlant_Tullett
{
	/// <summary>
	/// Reads Tullett FOREX forward scrip master information from the database.
	/// </summary>
	public class CTullettFOREXFwdScripInfo
	{
		#region "Variables"
		/// <summary>
		/// Holds the SQL text of the most recent query. Every querying method overwrites it just
		/// before calling ExecuteQuery, so its value only ever reflects the last call on this
		/// instance.
		/// </summary>
		private string m_strQueryString="";
		/// <summary>
		/// Reader shared by every method and reassigned by each query. On the normal path each
		/// method closes and disposes the reader it opened before returning, so one method's reader
		/// is never still in use when the next call replaces the field, provided calls do not
		/// overlap.
		/// </summary>
		private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Every query in this class goes through this data layer's ExecuteQuery. The result is
        /// cast to OleDbDataReader: a null result is handled as "no rows", and a non-null object of
        /// another type makes the cast throw InvalidCastException.
        /// </summary>
        private CDataLayer m_objDataLayer =  CDataLayer.DataLayer;
        /// <summary>
        /// Cache for the FTCode and exchange-symbol lookup, keyed by the four-part string from
        /// CreateKey. Only that lookup reads it or adds to it, nothing removes entries, and it
        /// lives as long as this instance, so each distinct pair is queried from the database at
        /// most once per instance.
        /// </summary>
        private System.Collections.Hashtable m_objScripInfoHashtable;
		#endregion


        #region Constructor
        /// <summary>
        /// Only the cache is created here, and the other fields have initializers. No query runs
        /// until a method is called, so constructing an instance does not touch the database.
        /// </summary>
        public CTullettFOREXFwdScripInfo()
		{
            m_objScripInfoHashtable = new System.Collections.Hashtable();
        }    
        #endregion

        #region Escape SQL Literal
        /// <summary>
        /// Doubles single quotes so that the value can be placed inside a quoted SQL literal
        /// </summary>
        /// <param name="f_strValue">Value to escape</param>
        /// <returns>string</returns>
        private static string EscapeSqlLiteral(string f_strValue)
        {
            // A null value stays null. When that null is concatenated into a query, C# string
            // concatenation treats it as empty, so the literal comes out as '' and matches only
            // empty strings, never NULL column values.
            if (f_strValue == null)
                return null;

            // Each single quote is doubled so that the value cannot end the surrounding quoted
            // literal early. For example, A'B becomes A''B, which the SQL parser reads back as the
            // three-character value A'B.
            return f_strValue.Replace("'", "''");
        }
        #endregion

        #region Get Maximum Last Update Time For Scrips
        /// <summary>
		/// This function returns the maximum last update time from the Tullett Scrip Master
		/// </summary>
		/// <returns>int</returns>
		public int GetMaxLastUpdateTime()
		{
			// A caller cannot tell a true maximum of 0 from an empty table or a null reader,
			// because all three cases return 0.
			int l_nMaxUpdateTime = 0;	
			// MAX over an empty table yields a single NULL row, which is skipped. The 0 default
			// is then returned, as when no reader comes back.
			m_strQueryString = "select max(nLstUpdTim) as maxtime from TullettForexFWDScripMaster";
			// ExecuteQuery must return either an OleDbDataReader or null for this cast to succeed.
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if (m_objDataReader != null)
			{
				// An aggregate query gives exactly one row, so this loop body runs at most once.
				// GetInt32 does no conversion, so the provider must report the column as a 32-bit
				// integer.
				while(m_objDataReader.Read())
				{
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						l_nMaxUpdateTime= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				} //end while
				// Closing here releases the shared reader before any other method reuses the
				// field.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return l_nMaxUpdateTime;
		}	
		#endregion
        
        #region Get Minimum Last Update Time For Scrips
        /// <summary>
        /// This function returns the minimum last update time from the Tullett Scrip Master
        /// </summary>
        /// <returns>int</returns>
        public int GetMinLastUpdateTime()
        {
            // Starts at 0 and is replaced only by a non-NULL minimum, so a result of 0 can mean
            // either a real minimum or no data.
            int l_nMinUpdateTime = 0;
            // MIN over an empty table also yields a single NULL row, which is skipped. The 0
            // default is then kept, as when no reader is returned.
            m_strQueryString = "select min(nLstUpdTim) as mintime from TullettForexFWDScripMaster";
            // Uses the same column as GetMaxLastUpdateTime, so when the table has rows the two
            // results bound the update times it holds.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // The single aggregate row is read once. GetInt32 requires the column to be typed
                // as a 32-bit integer.
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        l_nMinUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                } //end while
                // The reader is released before returning so that the shared field is free for the
                // next query.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return l_nMinUpdateTime;
        }	
        #endregion
        
        #region Create ScripInfoKey
		/// <summary>
		/// Joins the three numbers with '|' in the order given. For example, (41, 1, 1234) gives
		/// "41|1|1234". The string is passed back through the ref parameter, and the return value
		/// is always 0. Swapping the arguments gives a different key, so every caller must pass
		/// them in the same order.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string  f_strTulletFOREXScripInfoKey)
		{       
			f_strTulletFOREXScripInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();

			return 0;
		}
        #endregion

        #region Create ScripKey
        /// <summary>
        /// Builds the same three-part prefix, then adds '|' and the exchange-symbol text from
        /// CCommonFunctions.RemoveTrailingNullChar. For example, (41, 1, 1234, symbol S) gives
        /// "41|1|1234|S". The same FTCode with a different symbol gives a separate key, so each
        /// cache entry stands for one pair. The return value is always 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strTulletFOREXScripKey)
		{

			f_strTulletFOREXScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

			return 0;
		}
        #endregion

        #region GetTulletFOREXFwdScripInfo(Given Segment ID , Instrument Type , FTCode , ExSymbol)

        /// <summary>
        /// This function returns structure containing Tullett Scrip Master Information 
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objTickerPlantTulletScripInfo">Structure containing Tullett Scrip information</param>
        /// <returns>0 if the scrip is found, -1 otherwise</returns>
        public short GetTulletFOREXFwdScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Stays 0 until there is a cache hit or a row is read. It then decides between the
            // final 0 and -1 returns, and the first-row check inside the loop also uses it.
            short l_nScripFound = 0;

            string l_strTickerPlantScripKey = "";
            // The key is built with segment 41 and instrument type 1, the same values later
            // written into the header of each object this method builds, so a cached object always
            // agrees with its key.
            if (-1 == CreateKey(41, 1, f_nFTCode, f_btExchangeSymbol, ref l_strTickerPlantScripKey))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFwdScripInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            // This check runs after the key is built but before the cache and the database are
            // used, so an FTCode of 0 never reaches either one. The method logs the case, returns
            // -1 and leaves the caller's object untouched.
            if (0 == f_nFTCode)
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFwdScripInfo()", "FTCode Zero Found ", 24);
                return -1;
            }

            // Hashtable compares string keys by value, so an equal key built on a later call finds
            // the entry. On a hit no query runs, which means later changes to that row in the
            // table are not seen again for this pair while this instance lives.
            if (m_objScripInfoHashtable.Contains(l_strTickerPlantScripKey))
            {
                l_nScripFound = 1;
                // The cast holds because this method is the only one that adds entries, and it
                // only adds CTickerPlantTullettScripInfo objects.
                f_objTickerPlantTulletScripInfo = (CTickerPlantTullettScripInfo)m_objScripInfoHashtable[l_strTickerPlantScripKey];
            }
            else
            {
                // Both conditions must hold. nFTCode is compared as an unquoted number, and
                // sExSymbol as a quoted literal produced from the byte array by
                // RemoveTrailingNullCharAndHandleSingleQoute. With FTCode 1234 the text begins
                // "select * from TullettForexFWDScripMaster where nFTCode = 1234 and sExSymbol =
                // '".
                m_strQueryString = "select * from TullettForexFWDScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                // A null reader skips the whole block, so the method returns -1, just as it does
                // when the query finds no rows.
                if (m_objDataReader != null)
                {
                    // The finally closes and disposes the reader even when a column read throws.
                    // The exception still reaches the caller, and a row that fails before the Add
                    // below puts nothing in the cache.
                    try
                    {
                    while (m_objDataReader.Read())
                    {
                        // The first row gets a new object, so an object already held in the
                        // cache under another key is never refilled.
                        if (0 == l_nScripFound)
                        {
                            f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
                        }
                        // The header values are fixed constants here rather than values read from
                        // the row. They are kept equal to the segment and type used in the cache
                        // key.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        // Columns are found by name through GetOrdinal, so their position in the
                        // table does not matter. A renamed or missing column, however, makes
                        // GetOrdinal throw IndexOutOfRangeException.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // The trimmed text is copied into the existing fixed-size byte buffer. The
                        // copy length is the string length, which equals the byte count because
                        // the ASCII encoding writes one byte per character; a non-ASCII character
                        // becomes '?'. A value longer than the buffer makes BlockCopy throw
                        // ArgumentException. Bytes beyond the copied length are left as they were,
                        // which on the new object of a miss are zero.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        // A NULL in any text column gives "" because DBNull.ToString() returns an
                        // empty string, so BlockCopy copies zero bytes and the buffer keeps its
                        // earlier contents.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        // Unlike the aggregate readers, these integer reads have no IsDBNull
                        // check, so each of these columns must hold a non-NULL 32-bit integer for
                        // the row to load.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
                        // Convert.ToInt16 throws OverflowException outside -32768..32767. For
                        // example, a stored 100 becomes 100, while 40000 fails and stops the row.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        // GetDouble needs the column to come back as a double. Convert.ToInt64
                        // rounds to the nearest whole number with ties going to even, so 2.5
                        // becomes 2 and 3.5 becomes 4; a value beyond the Int64 range throws
                        // OverflowException.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        // The same Int16 range applies to both flag columns, so a stored value
                        // above 32767 throws here before the row is marked as found.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

                        // This is set for each row, so reading even one row makes the method
                        // report 0.
                        l_nScripFound = 1;
                        //Search info in Hash table and insert new info if not found
                        if (!m_objScripInfoHashtable.Contains(l_strTickerPlantScripKey))
                        {
                            m_objScripInfoHashtable.Add(l_strTickerPlantScripKey, f_objTickerPlantTulletScripInfo);
                        }
                    } //end while
                    }
                    finally
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
            }

            // A value of 1 comes only from a cache hit or at least one row read. In every other
            // case the method returns -1 and leaves the ref argument as the caller passed it.
            if (1 == l_nScripFound)
                return 0;

            return -1;
        }
        #endregion

        #region GetTulletFOREXFwdScripInfo(Given Country Code | Product Code | Instruemt Code Desc)

        /// <summary>
        /// This function fills the list with Tullett Scrip Master Information for the given portfolio filter
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Portfolio information used as filter</param>
        /// <param name="f_objLinkListTulletFOREXFwdScripMaster">Linklist</param>
        /// <returns>short</returns>
        public short GetTulletFOREXFwdScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletFOREXFwdScripMaster)
        {
            // Passes the same two arguments on in the callee's order. The list goes by ref, but
            // the callee only calls AddNode on it, so the caller keeps the same list object, which
            // now holds the added nodes.
            if (-1 == GetTulletFOREXFwdAllInfoLinkList(ref f_objLinkListTulletFOREXFwdScripMaster, f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFwdScripInfo()", "GetTulletFOREXFwdAllInfoLinkList() Failed.", 24);
                return -1;
            }

            return 0;
        }
        #endregion

        #region GetTulletFOREXFwdAllInfoLinkList(Given Country Code | Product Code | Instruemt Code Desc)

        /// <summary>
        /// This function fills the list with Tullett Scrip Master Information for the given portfolio filter
        /// </summary>
        /// <param name="f_objLinkListTulletFOREXFwdScripMaster">Linklist</param>
        /// <param name="f_objTickerPlantPortFolioInfo">Portfolio information used as filter</param>
        /// <returns>short</returns>
        public short GetTulletFOREXFwdAllInfoLinkList(ref CLINKLIST f_objLinkListTulletFOREXFwdScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            CTickerPlantTullettScripInfo l_objTickerPlantTullettScripInfo;
            // The code symbol goes through RemoveTrailingNullCharAndHandleSingleQoute, while the
            // other three values go through RemoveTrailingNullChar and then EscapeSqlLiteral. All
            // four are built before the branch, even though each branch uses only some of them.
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strCountry = EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCountry));
            string l_strproduct = EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btProductCode));
            string l_strinstrumentCodeDescription = EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrumentCodeDescription));            
            // The comparison with "ALL" is ordinal and case-sensitive, so "all" takes the prefix
            // branch. Any other value filters sLongDesc by prefix: for example, "EUR" gives like
            // 'EUR%'. Any % or _ in the value also acts as a LIKE wildcard, and an empty value
            // matches every row whose sLongDesc is not NULL.
            if (l_strCodeSymbol != "ALL")
            {
                m_strQueryString = "select * from TullettForexFWDScripMaster where sLongDesc like '" + l_strCodeSymbol + "%'";
            }
            else
            {
                // With "ALL", a row must match all three text values exactly. These are the same
                // three columns that the country, product and instrument-description list methods
                // below narrow over. A null from the conversion becomes an empty literal and
                // matches only empty strings.
                m_strQueryString = "select * from TullettForexFWDScripMaster where sCntCodDes = '" + l_strCountry + "' and sProdCode = '" + l_strproduct + "' and sInsCodDes = '" + l_strinstrumentCodeDescription + "'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // Each row gets a fresh object, so list nodes never share buffers and no bytes
                // carry over from an earlier row. The header is fixed to segment 41 and type 1, as
                // in the cached lookup.
                while (m_objDataReader.Read())
                {
                    l_objTickerPlantTullettScripInfo = new CTickerPlantTullettScripInfo();
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    // The columns are read in the same order and with the same conversions as in
                    // the FTCode lookup, so the same rules apply: text is trimmed, ASCII-encoded
                    // and copied into fixed buffers, and a value longer than its buffer makes
                    // BlockCopy throw.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // These integer columns must be non-NULL 32-bit values, since GetInt32 neither
                    // converts nor checks for NULL.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
                    // A value outside the Int16 range throws OverflowException here, which leaves
                    // the reader open and the list holding only the rows added so far.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    // The double is rounded to the nearest integer with ties to even, so 7.5 gives
                    // 8 and 6.5 gives 6.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                    // Nodes are appended in the order the reader returns rows, and the query has
                    // no ORDER BY, so that order is whatever the provider gives. The list is not
                    // cleared first, so nodes from earlier calls stay in front.
                    f_objLinkListTulletFOREXFwdScripMaster.AddNode(l_objTickerPlantTullettScripInfo);

                } //end while
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 whether rows matched or the reader was null. The caller can learn how many
            // rows came back only by looking at the list.
            return 0;
        }
        #endregion
        
        #region GetTulletFOREXFwdSymbol

        /// <summary>
        /// This function returns all the symbols from the scrip master
        /// </summary>
        /// <param name="f_strArrayList"></param>
        /// <returns></returns>
        public short GetTulletFOREXFwdSymbol(ref ArrayList f_strArrayList)
		{
			string l_strSymbol = "";			
			// DISTINCT is applied to the raw column and Trim happens afterwards, so "ABC" and "ABC
			// " come back as two rows that both add "ABC". A NULL symbol adds "", because
			// DBNull.ToString() is empty.
			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettForexFWDScripMaster  ";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			

			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					// Appends to the caller's list without clearing it first, so the list must be
					// non-null and may already hold entries from earlier calls.
					f_strArrayList.Add(l_strSymbol);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// Always returns 0, including when no reader comes back, in which case the list is
			// unchanged.
			return 0;
		}
        #endregion
        
        #region GetTulletFOREXFwdScripInfo()

        /// <summary>
        /// This function returns Scrip Info for GetQuote
        /// </summary>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objTickerPlantTulletScripInfo">Ticker Plant Scrip Info</param>
        /// <returns></returns>
        public short GetTulletFOREXFwdScripInfo(byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {            
            // Only the exchange symbol is filtered on, so every row with that symbol is read,
            // whatever its FTCode.
            m_strQueryString = "select * from TullettForexFWDScripMaster where sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // Each row overwrites the same object, so with several rows the last one wins, and
                // with none the object stays as it was passed in. Buffers are filled in place, so
                // bytes past a shorter new text remain: an earlier "ABCDEF" overwritten by "XY"
                // reads "XYCDEF".
                while (m_objDataReader.Read())
                {
                    // Set again on every row with the same constants used by the other builders,
                    // so the header does not depend on the data.
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // These integer reads need non-NULL Int32 columns; a NULL stops the method
                    // with an exception before the reader is closed.
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                } //end while
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // 0 carries no found or not-found meaning here. Whether a row matched can only be seen
            // from the object's fields.
            return 0;
        }
        #endregion

        #region GetTulletFOREXFwdScripInfo()

        /// <summary>
        /// This function gives the list containing all Scrip Master Information. 
        /// </summary>
        /// <param name="f_objLinkListTulletFOREXFwdScripMaster">Linklist</param>
        /// <returns>short</returns>
        public short GetTulletFOREXFwdScripInfo(CLINKLIST f_objLinkListTulletFOREXFwdScripMaster)
        {
            // There is no WHERE clause, so one node is built for every row in the table. The work
            // and memory grow with the table's size.
            m_strQueryString = "select * from TullettForexFWDScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each node gets its own new object, so nodes never share buffers and none of
                    // them inherits bytes from a previous row.
                    CTickerPlantTullettScripInfo l_objTickerPlantTullettScripInfo = new CTickerPlantTullettScripInfo();
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    // The column set, trimming, ASCII encoding and fixed-buffer copies match the
                    // other builders, so a change to the table layout has to be made in each of
                    // them.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    // GetInt32 requires each of these columns to be a non-NULL 32-bit integer.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
                    // Values outside -32768..32767 throw OverflowException during the Int16
                    // conversion, for the multiplier and both flag columns alike.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    // Rounding goes to the nearest integer with ties to even; for example, 1000.5
                    // gives 1000 and 1001.5 gives 1002.
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
                    l_objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                    // The list is passed by value, but AddNode changes the caller's own list
                    // object. Rows are appended in reader order, after any nodes already present.
                    f_objLinkListTulletFOREXFwdScripMaster.AddNode(l_objTickerPlantTullettScripInfo);
                } //end while
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when no reader came back, so an empty list is the only sign that
            // nothing was read.
            return 0;
        }
        #endregion

        #region GetTullettForexFWDSymbol

        /// <summary>
        /// This function returns all the symbols from the scrip master
        /// </summary>
        /// <param name="f_ArrayListSymbol"></param>
        /// <returns></returns>
        public short GetTullettForexFWDSymbol(ref ArrayList f_ArrayListSymbol)
		{
			string l_strSymbol = "";			
			// Runs the same distinct query as GetTulletFOREXFwdSymbol and fills the given list in
			// the same way: values are trimmed after DISTINCT and appended without clearing the
			// list.
			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettForexFWDScripMaster  ";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			

			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					// A NULL symbol is added as "", because DBNull.ToString() returns an empty
					// string.
					f_ArrayListSymbol.Add(l_strSymbol);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion 
		
		#region GetTullettForexFWDCountry
	
		/// <summary>
		/// This function returns all the country code descriptions from the scrip master
		/// </summary>
		/// <param name="f_nArrayList"></param>
		/// <returns></returns>
		public short GetTullettForexFWDCountryCode(ref ArrayList  f_nArrayList)
		{
			string l_strCountryCodeDescr = "";			
			// Lists the values held in sCntCodDes, which is the column that the product,
			// instrument-description, long-description and quick watch filters compare against.
			m_strQueryString = "select distinct(sCntCodDes) as CountryCodeDescr from TullettForexFWDScripMaster  ";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			

			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Trim runs after DISTINCT, so descriptions that differ only in surrounding
					// spaces show up as equal entries in the list.
					l_strCountryCodeDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("CountryCodeDescr")).ToString().Trim();
					f_nArrayList.Add(l_strCountryCodeDescr);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion 
		
		#region GetTullettForexFWDProduct
	
		/// <summary>
		/// This function returns all the product codes for the given country from the scrip master
		/// </summary>
		/// <param name="f_strCountryCode"></param>
		/// <param name="f_nArrayList"></param>
		/// <returns></returns>
		public short GetTullettForexFWDProductCode(string f_strCountryCode ,ref ArrayList  f_nArrayList)
		{
			string l_strProductCode = "";			
			// The country description must equal sCntCodDes exactly after quote doubling. A null
			// argument becomes '' and matches only empty descriptions, because NULL = '' is not
			// true in SQL.
			m_strQueryString = "select distinct(sProdCode) as ProductCode from TullettForexFWDScripMaster where sCntCodDes = '"+EscapeSqlLiteral(f_strCountryCode)+"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			

			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Each distinct product code for that country is appended, trimmed, to the end
					// of the caller's list.
					l_strProductCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ProductCode")).ToString().Trim();
					f_nArrayList.Add(l_strProductCode);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion 
		
		#region GetTullettForexFWDInstrumentCodeDescription
	
		/// <summary>
		/// This function returns all the instrument code descriptions for the given country and product from the scrip master
		/// </summary>
		/// <param name="f_strCountryCode"></param>
		/// <param name="f_strProductCode"></param>
		/// <param name="f_nArrayList"></param>
		/// <returns></returns>
		public short  GetTullettForexFWDInstrumentCodeDescription (string f_strCountryCode ,string f_strProductCode , ref ArrayList f_nArrayList)
		{
			string l_strInstCodDesc;
			// Adds the product filter to the country filter. Both values are escaped and compared
			// exactly, so a value with a trailing space does not match unless the stored text has
			// the same trailing space.
			m_strQueryString = "select distinct(sInsCodDes) as InstCodDesc from TullettForexFWDScripMaster where sCntCodDes = '"+EscapeSqlLiteral(f_strCountryCode)+"' and sProdCode = '"+EscapeSqlLiteral(f_strProductCode)+"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			

			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Values come back trimmed and are appended after whatever the list already
					// holds.
					l_strInstCodDesc = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("InstCodDesc")).ToString().Trim();
					f_nArrayList.Add(l_strInstCodDesc);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion 
        
       
		#region GetTullettForexFWDLongDescription
	
		/// <summary>
		/// This function returns all the long descriptions for the given country, product and instrument code description from the scrip master
		/// </summary>
		/// <param name="f_strCountryCode"></param>
		/// <param name="f_strProductCode"></param>
		/// <param name="f_strInstrumentCode"></param>
		/// <param name="f_nArrayList"></param>
		/// <returns></returns>
		public short  GetTullettForexFWDLongDescription (string f_strCountryCode ,string f_strProductCode ,string f_strInstrumentCode, ref ArrayList  f_nArrayList)
		{
			string l_strLongDescr;

            // This is the same three-way exact filter used by the "ALL" branch of
            // GetTulletFOREXFwdAllInfoLinkList. The third argument is compared with sInsCodDes,
            // the instrument code description column.
            m_strQueryString = "select distinct(sLongDesc) as LongDescr from TullettForexFWDScripMaster where sCntCodDes = '" + EscapeSqlLiteral(f_strCountryCode) + "' and sProdCode = '" + EscapeSqlLiteral(f_strProductCode) + "' and sInsCodDes = '" + EscapeSqlLiteral(f_strInstrumentCode) + "'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			
			
			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// The long descriptions collected here come from the same column that the
					// quick watch lookup and the non-ALL portfolio filter match by prefix.
					l_strLongDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("LongDescr")).ToString().Trim();
					f_nArrayList.Add(l_strLongDescr);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion 
        
       
		#region GetTullettForexFWDSymbolDescription
	
		/// <summary>
		/// This function returns all the exchange symbols for the given symbol from the scrip master
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short  GetTullettForexFWDSymbolDescription (string  f_strSymbol , ref ArrayList  f_strArrayList)
		{
			string l_strExSymbol = "";			
			// Exact match on sSymbol after quote doubling. For example, a symbol with one quote,
			// A'B, is sent as 'A''B'.
			m_strQueryString = "select distinct(sExSymbol) as ExSymbol from TullettForexFWDScripMaster where sSymbol = '"+EscapeSqlLiteral(f_strSymbol)+"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);			

			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Distinct exchange symbols for that symbol are appended, trimmed; NULLs are
					// added as "".
					l_strExSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ExSymbol")).ToString().Trim();
					f_strArrayList.Add(l_strExSymbol);		
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion
		
		#region GetTullettForexFWDForQuickWatch
	
		/// <summary>
		/// This function returns the scrip information for quick watch for the given country and description
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strSymbolDescription"></param>
		/// <param name="f_objTickerPlantTulletScripInfo"></param>
		/// <returns></returns>
		public short  GetTullettForexFWDForQuickWatch (string f_strSymbol ,string f_strSymbolDescription, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			// Every exception in this block is absorbed; the reader is closed and -1 is returned.
			// The caller's object may be partly filled in that case.
			try
			{
				// The first argument is compared with sCntCodDes and the second is used as a
				// prefix of sLongDesc. EscapeSqlLiteral doubles quotes but leaves % and _ alone,
				// and LIKE treats those as wildcards. For example, ("X", "EUR") gives sCntCodDes =
				// 'X' and sLongDesc like 'EUR%'.
				m_strQueryString = "select * from TullettForexFWDScripMaster where sCntCodDes = '" + EscapeSqlLiteral(f_strSymbol) + "' and sLongDesc like '" + EscapeSqlLiteral(f_strSymbolDescription) + "%'";
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);		
	
				if (m_objDataReader != null)
				{
                    // Every matching row overwrites the same caller object, so the last row
                    // returned wins. With no rows the object is left untouched, and the method
                    // still returns 0.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        // Buffers are filled in place, so a shorter text leaves the bytes from an
                        // earlier fill past its end, just as in the other in-place builders.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        // A NULL in any of these integer columns throws. The catch below turns
                        // that into -1, with the fields set before the failure left in place.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
                        // An Int16 overflow here is also absorbed by the catch and reported as -1.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        // The double is rounded to the nearest Int64 with ties to even; for
                        // example, 12.5 gives 12.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
			}
			catch(Exception )
			{
				if (m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
				// -1 is reached only through an exception. A query that matches nothing returns 0.
				return -1;
			}
			return 0;
		}
		#endregion    
        
        #region GetTullettGetQuoteFOREXFwdScripInfo(Given FTCode , Exchange symbol)

        /// <summary>
        /// This function returns structure containing Subset of  Tullett Scrip Master Information 
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objGetQuoteScripDataInfo">Structure containing the GetQuote scrip information</param>
        /// <returns>short</returns>
        public short GetTullettGetQuoteFOREXFwdScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref  CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // An FTCode of 0 is rejected before any query runs: the method logs the case, returns
            // -1 and leaves the caller's object as it was.
            if (0 == f_nFTCode)
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTullettGetQuoteFOREXFwdScripInfo()", "FTCode Zero Found ", 24);
                return -1;
            }

            // Uses the same two-part filter as the cached lookup, but this method neither reads
            // from nor adds to the cache, so every call queries the database.
            m_strQueryString = "select * from TullettForexFWDScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    // Each field gets a new array sized to its trimmed text, replacing the
                    // previous array instead of copying into it. There is therefore no buffer
                    // limit and no leftover bytes: "EURUSD" gives a 6-byte array, and a non-ASCII
                    // character becomes '?'. Fields not assigned here keep whatever the caller's
                    // object already held.
                    f_objGetQuoteScripDataInfo.m_btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btMarketGroup = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btMarketGroupDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btInstrumentCode = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btInstrumentCodeDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btStub = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btStubDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btCurrencyCode = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btCurrencyCodeDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btCountryCode = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btCountryCodeDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btBasisCode = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btBasisCodeDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btProductCode = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim());
                    // With several matching rows each field is replaced again, so every array ends
                    // up holding the last row's text.
                    f_objGetQuoteScripDataInfo.m_btLongDescription = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btTenor = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim());
                    f_objGetQuoteScripDataInfo.m_btISIN = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                    // These three integer columns must be non-NULL Int32 values, because GetInt32
                    // does no conversion.
                    f_objGetQuoteScripDataInfo.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
                    f_objGetQuoteScripDataInfo.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objGetQuoteScripDataInfo.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when no row matched or the reader was null, so a miss shows only as
            // the object's fields being left unchanged.
            return 0;

        }
        #endregion

    }
}
