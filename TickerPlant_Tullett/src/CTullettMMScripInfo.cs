using System;
using System.Data;
using System.Data.OleDb;
using TickerPlant_Common;
using System.Collections;
using System.Text;

namespace TickerPlant_Tullett
{
	/// <summary>
	/// Holds one data-layer handle, one reader slot and one cache per instance. The query methods
	/// all assign the same reader field, so one instance runs its queries one at a time: each
	/// method overwrites the field and then closes and disposes whatever it assigned.
	/// </summary>
	public class CTullettMMScripInfo
	{
		/// <summary>
		/// Each query method overwrites this field with its SQL text, so after a call it holds the
		/// last query that was run.
		/// </summary>
		private String m_strQueryString = "";
		/// <summary>
		/// Taken from the static CDataLayer.DataLayer member when the instance is built. Every
		/// query calls its ExecuteQuery and casts the result to OleDbDataReader. A null result
		/// passes through the cast and is handled by the null checks below, but a reader of any
		/// other type would make the cast throw InvalidCastException.
		/// </summary>
		private CDataLayer 	m_objDataLayer = CDataLayer.DataLayer;
		/// <summary>
		/// The one reader slot for all queries. It is valid only between the ExecuteQuery call and
		/// the Close/Dispose pair of the same method, so code must not read it outside that window.
		/// </summary>
		private OleDbDataReader m_objDataReader;
		/// <summary>
		/// The cache for the FTCode-plus-exchange-symbol lookup. Keys come from the five-argument
		/// CreateKey, and values are the same object references that callers receive. Entries are
		/// added only at the end of a successful database read and are never removed, so a row that
		/// changes in the table after it was cached is not seen again through that lookup.
		/// </summary>
		private Hashtable m_objScripInfoHashtable = new Hashtable();
		public CTullettMMScripInfo()
		{
		}
		/// <summary>
		/// Returns the largest nLstUpdTim in the table, or 0 when ExecuteQuery gives no reader or
		/// the table is empty (MAX yields NULL).
		/// </summary>
		public int GetMaxLastUpdateTime ()
		{
			// The default of 0 is what callers get when the query returns no reader or the
			// aggregate is NULL.
			int nMaxLastUpdateTime = 0;

			m_strQueryString = "select max(nLstUpdTim) as maxtime from TullettMoneyMarketScripMaster";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				// An aggregate query gives a single row, so this loop runs at most once in
				// practice. The while form also covers a reader that yields no rows at all.
				while(m_objDataReader.Read())
				{
					// MAX over an empty table returns one row holding NULL. GetInt32 would throw
					// on that value, so the NULL check leaves the default 0 in place. The column
					// must come back as a 32-bit integer, or GetInt32 throws.
					if(!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}

				// Closed and disposed here rather than left open, because the next method to run
				// reuses the same field.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return nMaxLastUpdateTime;
		}
		/// <summary>
		/// Mirror of GetMaxLastUpdateTime using MIN. The same rules apply: 0 when there is no
		/// reader, or when the table is empty and MIN is NULL.
		/// </summary>
		public int GetMinLastUpdateTime ()
		{
			// Same shape as the maximum query. An empty table also gives 0, so a caller cannot
			// tell an empty table from a real minimum of 0.
			int nMinLastUpdateTime = 0;

			m_strQueryString = "select min(nLstUpdTim) as mintime from TullettMoneyMarketScripMaster";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// The NULL guard covers the empty-table case. Without it, GetInt32 would throw
					// InvalidCastException on the NULL that MIN returns.
					if(!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return nMinLastUpdateTime;
		}
		/// <summary>
		/// Builds a three-part key joined by pipes into the ref string and returns 0. For example,
		/// segment 41, type 3 and FTCode 1234 give "41|3|1234". The cached lookup in this class
		/// uses the five-argument form instead, so a key built here never matches a cache entry.
		/// </summary>
		public static short CreateKey ( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref String f_strTulletMMScripInfoKey)
		{
			// ToString on an int uses the current culture, but a plain integer has no group
			// separators, so a value such as 1234 stays "1234".
			f_strTulletMMScripInfoKey = f_nSegmentId.ToString ( ) + "|" + f_nInstrumentType.ToString ( ) + "|" + f_nFTCode.ToString ();
			return 0;
		}
		/// <summary>
		/// Same key as the three-part form plus a fourth segment holding the exchange symbol text.
		/// That text comes from CCommonFunctions.RemoveTrailingNullChar applied to the byte array.
		/// For example, FTCode 1234 with a symbol that turns into "ABC" gives "41|3|1234|ABC". Two
		/// byte arrays that give the same text share one key.
		/// </summary>
		public static short CreateKey ( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strTulletMMScripDetailKey)
		{
			f_strTulletMMScripDetailKey = f_nSegmentId.ToString() + "|" + f_nInstrumentType.ToString() + "|" + f_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

			return 0;
		}
		/// <summary>
		/// Finds one scrip by FTCode and exchange symbol. It returns 0 and sets the ref object when
		/// it finds the scrip, either in the cache or in a table row, and returns -1 otherwise. On
		/// a cache hit the caller receives the cached instance itself, so any change the caller
		/// makes to it is seen by every later hit on that key.
		/// </summary>
		public short GetTulletMMScripInfo ( int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo )
		{
			// Used as an internal marker: 0 means nothing has been found yet, and 1 means an
			// object is ready. It also decides, inside the row loop, whether a new object is
			// built.
			short nRetVal = 0;

			String strKey = "";

			// The key is built before the FTCode check, using the same fixed segment 41 and type 3
			// that the row loop writes into the header, so the cache key and the header always
			// agree.
			if ( -1 == CreateKey ( 41, 3, f_nFTCode, f_btExchangeSymbol, ref strKey ) )
			{
				CErrorLog.WriteLog ( "TullettScripInfo.cs", " GetTulletMMScripInfo()", "CreateKey() Failed.", 24 );
				return -1;
			}

			// An FTCode of 0 is rejected and logged before the cache or the database is touched,
			// so zero codes are never cached or queried.
			if ( f_nFTCode == 0 )
			{
				CErrorLog.WriteLog ( "TullettScripInfo.cs", " GetTulletMMScripInfo()", "FTCode Zero Found ", 24 );
				return -1;
			}

			// A cache hit skips the database entirely. The values returned are the ones from the
			// first successful read for this key, even if the table has changed since then.
			if ( true == m_objScripInfoHashtable.Contains ( strKey ) )
			{
				nRetVal = 1;
				// The Hashtable stores object references, so this cast hands back the same
				// instance that was added at the end of the miss path.
				f_objTickerPlantTulletScripInfo = (CTickerPlantTullettScripInfo)m_objScripInfoHashtable [ strKey ];
			}
			else
			{
				// FTCode goes into the SQL as a bare number, and the symbol goes in quoted after
				// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute. For example, 1234
				// and "ABC" give "... where nFTCode = 1234 and sExSymbol = 'ABC'". The cache key
				// uses a different helper on the same bytes, so the query text and the key text
				// come from separate conversions.
				m_strQueryString = "select * from TullettMoneyMarketScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
				// A null reader leaves nRetVal at 0. The method then returns -1 without writing
				// anything to the error log, unlike the two failures checked above.
				if(m_objDataReader != null)
				{
					try
					{
					// If several rows match, each one is written into the same object, so the
					// values of the last row read are the ones that remain. The object is still
					// added to the cache only once.
					while(m_objDataReader.Read())
					{
						// The first row gets a new object, so an object already held in the
						// cache under another key is never refilled.
						if ( 0 == nRetVal )
						{
							f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo ();
						}
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41; // TULLETT
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3; // MONEY MARKET
						
						// Each GetOrdinal call throws IndexOutOfRangeException if the result set
						// lacks that column name. GetInt32 throws InvalidCastException when the
						// value is NULL, so every numeric column must be non-NULL for the row to
						// load.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						// Each text column is trimmed and copied into the existing fixed array,
						// with the character count used as the byte count. ASCII encoding gives
						// exactly one byte per character, and anything outside ASCII becomes '?',
						// so the counts always agree. A value longer than the target array makes
						// Buffer.BlockCopy throw. The object is new on a miss, so no tail of an
						// older, longer value is left past the copied length.
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length );
						// sExSymbol is copied from the table row, not from the caller's bytes, so
						// the stored symbol is the database's trimmed text.
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length );
						// Coupon rate and the three date fields are carried as raw 32-bit integers
						// from the table, with no conversion here. Any scaling or date format is
						// whatever the table stores.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length );
						Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length );
						// Convert.ToInt16 throws OverflowException for values outside -32768 to
						// 32767. For example, a multiplier of 40000 in the table aborts the row
						// load, the reader is closed in the finally block, and the exception
						// reaches the caller.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
						// The column must come back as a double, or GetDouble throws.
						// Convert.ToInt64 rounds to the nearest whole number and sends halves to
						// the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4. Values beyond
						// the Int64 range throw OverflowException.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
						// The update flag and the real-time flag go through the same Int16
						// narrowing as the price multiplier and throw on the same out-of-range
						// values.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

						// Set once the row has been copied in full. An exception earlier in the
						// row leaves the marker as it was, but the ref parameter already points at
						// the new, partly filled object.
						nRetVal = 1;
						// The check is needed because this runs once per matching row, and
						// Hashtable.Add throws ArgumentException when a key is added a second
						// time.
						if ( false == m_objScripInfoHashtable.Contains ( strKey ) )
						{
							m_objScripInfoHashtable.Add ( strKey, f_objTickerPlantTulletScripInfo );
						}
					}
					}
					finally
					{
						// The finally block closes the reader even when a column conversion
						// throws. The exception still propagates, so the method then neither
						// returns a code nor caches the object.
						m_objDataReader.Close();
						m_objDataReader.Dispose();
					}
				}
			}
			
			// Turns the internal marker into the public codes: 1 becomes 0 (found), and anything
			// else becomes -1.
			if ( 1 == nRetVal )
			{
				return 0;
			}

			return -1;
		}
		

		/// <summary>
		/// A thin wrapper around GetTulletMMAllInfoLinkList. It logs and returns -1 when that call
		/// reports -1, and otherwise returns 0. The rows are added to the caller's list.
		/// </summary>
		public short GetTulletMMScripInfo ( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletMMScripMaster )
		{
			if ( -1 == GetTulletMMAllInfoLinkList ( ref f_objLinkListTulletMMScripMaster, f_objTickerPlantPortFolioInfo ))
			{
				CErrorLog.WriteLog ( "TullettScripInfo.cs", " GetTulletMMScripInfo()", "GetTulletMMAllInfoLinkList() Failed.", 24 );
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Appends one new CTickerPlantTullettScripInfo per matching row to the caller's list and
		/// never clears the list first, so calling it twice on the same list adds the rows twice.
		/// The portfolio object's code symbol chooses the filter.
		/// </summary>
		public short GetTulletMMAllInfoLinkList ( ref CLINKLIST f_objLinkListTulletMMScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo )
		{
			CTickerPlantTullettScripInfo objTickerPlantTullettScripInfo;

			// All four portfolio byte arrays are converted up front, even though only one branch
			// below uses the code symbol and only the other uses the remaining three.
			String strCodeSymbol=CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			String strCountry=CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCountry);
			String strProductCode=CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btProductCode);
			String strInstrumentCodeDescription = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrumentCodeDescription);

			// The code symbol is compared with the exact, case-sensitive text "ALL". Any other
			// value, including "all", selects the prefix search.
			if (strCodeSymbol != "ALL")
			{
				// A prefix search on the long description. For example, code symbol "USD" produces
				// "sLongDesc like 'USD%'". Any % or _ inside the code symbol also works as a LIKE
				// wildcard.
				m_strQueryString = "select * from TullettMoneyMarketScripMaster where sLongDesc like '"+strCodeSymbol+"%'";
			}
			else
			{
				// Exact matches on country description, product code and instrument description.
				// These are the same three columns that the drill-down methods below list in turn.
				m_strQueryString = "select * from TullettMoneyMarketScripMaster where sCntCodDes = '" + strCountry + "' and sProdCode = '" + strProductCode + "' and sInsCodDes = '" + strInstrumentCodeDescription + "'";
			}

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				try
				{
				while(m_objDataReader.Read())
				{
					// A fresh object for every row, so no two nodes handed to AddNode share an
					// instance or its arrays.
					objTickerPlantTullettScripInfo = new CTickerPlantTullettScripInfo ();

					objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41; // TULLETT
					objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3; // MONEY MARKET
					
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length );
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length );
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

					f_objLinkListTulletMMScripMaster.AddNode ( objTickerPlantTullettScripInfo );
				}
				}
				finally
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}

			// Returns 0 whether or not any rows matched and whether or not a reader came back, so
			// the -1 check in the wrapper above depends only on this return value.
			return 0;
		}

		/// <summary>
		/// Appends every distinct trimmed symbol to the caller's list and returns 0. The list is
		/// not cleared, and an empty table or a null reader leaves it unchanged.
		/// </summary>
		public short GetTulletMMSymbol ( ref ArrayList f_strArrayList )
		{
			String strSymbol = "";

			// The parentheses around sSymbol only group the column. DISTINCT applies to the whole
			// select list, which here is that single column.
			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettMoneyMarketScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// DBNull converts to an empty string through ToString, so a NULL symbol is
					// added as "" rather than skipped.
					strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					f_strArrayList.Add ( strSymbol );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;

		}
		/// <summary>
		/// Looks up by exchange symbol only, without FTCode and without the cache, and fills the
		/// caller's object in place. It returns 0 even when no row matches; in that case the object
		/// keeps whatever it held before.
		/// </summary>
		public short GetTulletMMScripInfo ( byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo )
		{
			m_strQueryString = "select * from TullettMoneyMarketScripMaster where sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				try
				{
				while(m_objDataReader.Read())
				{
					// A new detail is filled for each row, so no bytes of an older, longer value
					// remain past each new value's length.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail = new CTickerPlantTullettScripDetail ();
					// Header fields are set on the caller's existing header object. Only the
					// detail part is replaced for each row.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41; // TULLETT
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3; // MONEY MARKET
					
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length );
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length );
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
				}
				}
				finally
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}

			return 0;
		}
		/// <summary>
		/// Loads the whole table into the caller's list, one new object per row, appended after any
		/// nodes already there. It returns 0 even when the reader is null or the table is empty.
		/// </summary>
		public short GetTulletMMScripInfo ( CLINKLIST f_objLinkListTulletMMScripMaster )
		{
			CTickerPlantTullettScripInfo objTickerPlantTullettScripInfo;

			m_strQueryString = "select * from TullettMoneyMarketScripMaster";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				try
				{
				while(m_objDataReader.Read())
				{
					objTickerPlantTullettScripInfo = new CTickerPlantTullettScripInfo ();

					objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41; // TULLETT
					objTickerPlantTullettScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3; // MONEY MARKET
					
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length );
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length );
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					objTickerPlantTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

					f_objLinkListTulletMMScripMaster.AddNode ( objTickerPlantTullettScripInfo );
				}
				}
				finally
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}

			return 0;
		}
		/// <summary>
		/// Copies a scrip object into the struct form, field by field. Every byte array in the
		/// struct is freshly allocated, so the struct never shares arrays with the object. Each
		/// source array must be at least as long as the fixed count copied from it, or
		/// Buffer.BlockCopy throws ArgumentException.
		/// </summary>
		private short ConvertClassToStructInfo ( CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo, ref tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo )
		{
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// A 12-byte array is allocated and then filled with exactly 12 bytes from the header's
			// version array, so the two lengths must stay equal.
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion = new byte [ 12 ];
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12 );
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

			// The numeric fields are plain assignments, so only the byte arrays below need
			// allocation and copying.
			f_stInfoFeedTullettScripInfo.ScripDetail.FTCode = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;
			// Each allocation size here must equal the byte count in the matching copy below. For
			// example, Symbol is allocated as 21 bytes and filled with 21 bytes, and MarketGroup
			// as 3 and 3. Changing one number without the other either throws or leaves a tail
			// that is never filled.
			f_stInfoFeedTullettScripInfo.ScripDetail.Symbol = new byte [ 21 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol = new byte [ 21 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup = new byte [ 3 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription = new byte [ 51 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode = new byte [ 4 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription = new byte [ 101 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.Stub = new byte [ 6 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription = new byte [ 101 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode = new byte [ 4 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription = new byte [ 51 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode = new byte [ 3 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription = new byte [ 51 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode = new byte [ 11 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription = new byte [ 51 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode = new byte [ 51 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription = new byte [ 101 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription = new byte [ 51 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.ISIN = new byte [ 21 ];

			// The copies take the full fixed width, not the text length, so any padding bytes in
			// the source arrays are carried into the struct as well.
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Symbol, 0, 21 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol, 0, 21 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup, 0, 3 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription, 0, 51 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode, 0, 4 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription, 0, 101 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Stub, 0, 6 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription, 0, 101 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode, 0, 4 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription, 0, 51 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode, 0, 3 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription, 0, 51 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode, 0, 11 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription, 0, 51 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode, 0, 51 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription, 0, 101 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription, 0, 51 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ISIN, 0, 21 );
			f_stInfoFeedTullettScripInfo.ScripDetail.CouponRate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate ;
			f_stInfoFeedTullettScripInfo.ScripDetail.MaturityDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate ;
			f_stInfoFeedTullettScripInfo.ScripDetail.SettlementDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate ;
			f_stInfoFeedTullettScripInfo.ScripDetail.ListingDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate ;
			// Tenor and Ratings are allocated after the date fields but follow the same rule: 21
			// and 51 bytes, each matching the count in its copy.
			f_stInfoFeedTullettScripInfo.ScripDetail.Tenor = new byte [ 21 ];
			f_stInfoFeedTullettScripInfo.ScripDetail.Ratings = new byte [ 51 ];
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Tenor, 0, 21 );
			Buffer.BlockCopy ( f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Ratings, 0, 51 );
			// The price multiplier, update flag and real-time flag were narrowed to 16 bits when
			// the row was loaded, so these assignments need no further conversion here.
			f_stInfoFeedTullettScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier ;
			f_stInfoFeedTullettScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier ;
			f_stInfoFeedTullettScripInfo.ScripDetail.FaceValue = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue ;
			f_stInfoFeedTullettScripInfo.ScripDetail.IssueCapital = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital ;
			f_stInfoFeedTullettScripInfo.ScripDetail.CreationTime = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime ;
			f_stInfoFeedTullettScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime ;
			f_stInfoFeedTullettScripInfo.ScripDetail.UpdateFlag = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag ;
			f_stInfoFeedTullettScripInfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag ;

			return 0;
		}
		/// <summary>
		/// Runs the same query as GetTulletMMSymbol and appends results the same way: distinct
		/// trimmed symbols added to the caller's list, with a return of 0 in every case.
		/// </summary>
		public short GetTullettMMSymbol ( ref ArrayList f_ArrayListSymbol )
		{
			String strSymbol = "";

			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettMoneyMarketScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					f_ArrayListSymbol.Add ( strSymbol );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		/// <summary>
		/// Lists the distinct exchange symbols stored under one symbol. Quotes in the argument are
		/// doubled by EscapeSingleQuote before the value is placed in the SQL, so a symbol
		/// containing ' still forms a valid literal.
		/// </summary>
		public short GetTullettMMSymbolDescription ( String f_strSymbol, ref ArrayList f_strArrayList )
		{
			String strExchangeSymbol = "";

			m_strQueryString = "select distinct(sExSymbol) as ExSymbol from TullettMoneyMarketScripMaster where sSymbol = '" + EscapeSingleQuote(f_strSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Values are trimmed after DISTINCT is applied, so the database decides which
					// values count as distinct before any padding is removed.
					strExchangeSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ExSymbol")).ToString().Trim();
					f_strArrayList.Add ( strExchangeSymbol );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;

		}
		/// <summary>
		/// The first step of the drill-down: it lists every distinct country description. A value
		/// picked from this list is what GetTullettMMProductCode expects as its argument.
		/// </summary>
		public short GetTullettMMCountryCode ( ref ArrayList f_nArrayList )
		{
			String strCountryCodeDescription = "";
			
			m_strQueryString = "select distinct(sCntCodDes) as CountryCodeDescr from TullettMoneyMarketScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					strCountryCodeDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("CountryCodeDescr")).ToString().Trim();
					f_nArrayList.Add ( strCountryCodeDescription );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		/// <summary>
		/// Despite the parameter name, the argument is compared with sCntCodDes, the country
		/// description column, so it must be one of the values returned by GetTullettMMCountryCode.
		/// </summary>
		public short GetTullettMMProductCode ( String f_strCountryCode, ref ArrayList f_nArrayList )
		{
			String strProductCode = "";

			m_strQueryString = "select distinct(sProdCode) as ProductCode from TullettMoneyMarketScripMaster where sCntCodDes = '" + EscapeSingleQuote(f_strCountryCode) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					strProductCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ProductCode")).ToString().Trim();
					f_nArrayList.Add ( strProductCode );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		/// <summary>
		/// The third step: it lists instrument descriptions for one country description and product
		/// code. Both arguments are escaped and matched exactly.
		/// </summary>
		public short GetTullettMMInstrumentCodeDescription ( String f_strCountryCode,String f_strProductCode, ref ArrayList f_nArrayList )
		{
			String strInstrumentCodeDescription = "";

			m_strQueryString = "select distinct(sInsCodDes) as InstCodDesc from TullettMoneyMarketScripMaster where sCntCodDes = '" + EscapeSingleQuote(f_strCountryCode) + "' and sProdCode = '" + EscapeSingleQuote(f_strProductCode) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					strInstrumentCodeDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("InstCodDesc")).ToString().Trim();
					f_nArrayList.Add ( strInstrumentCodeDescription );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		/// <summary>
		/// The last step: it lists long descriptions under all three earlier choices. The third
		/// argument is compared with sInsCodDes, so it takes an instrument description, not an
		/// instrument code. The result comes from the same column that GetTulletMMAllInfoLinkList
		/// prefix-searches when it is not given "ALL".
		/// </summary>
		public short GetTullettMMLongDescription ( String f_strCountryCode,String f_strProductCode, String f_strInstrumentCode, ref ArrayList f_nArrayList )
		{
			String strLongDesc = "";

			m_strQueryString = "select distinct(sLongDesc) as LongDescr from TullettMoneyMarketScripMaster where sCntCodDes = '" + EscapeSingleQuote(f_strCountryCode) + "' and sProdCode = '"+EscapeSingleQuote(f_strProductCode)+"' and sInsCodDes = '" + EscapeSingleQuote(f_strInstrumentCode) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// A NULL long description becomes "" and is still added to the list.
					strLongDesc = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("LongDescr")).ToString().Trim();
					f_nArrayList.Add ( strLongDesc );
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}

		/// <summary>
		/// Fills a quote-data object for one FTCode and exchange symbol, with no cache. A zero
		/// FTCode is logged and gives -1 before any query runs. Otherwise the method returns 0,
		/// even when nothing matches, and in that case the object's fields stay as they were.
		/// </summary>
		public short GetTullettGetQuoteMMScripInfo ( int f_nFTCode, byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo )
		{
			if ( f_nFTCode == 0 )
			{
				CErrorLog.WriteLog ( "TullettScripInfo.cs", " GetTullettGetQuoteMMScripInfo()", "FTCode Zero Found ", 24 );
				return -1;
			}

			m_strQueryString = "select * from TullettMoneyMarketScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				try
				{
				while(m_objDataReader.Read())
				{
					// Unlike the scrip loaders, each field here is replaced by a new array sized
					// to the trimmed text. For example, "ABC" becomes a 3-byte array with no
					// padding, so readers of these arrays must use the array length rather than a
					// fixed width.
					f_objGetQuoteScripDataInfo.m_btExchangeSymbol = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btMarketGroup = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btMarketGroupDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btInstrumentCode = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btInstrumentCodeDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btStub = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btStubDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCurrencyCode = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCurrencyCodeDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCountryCode = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCountryCodeDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btBasisCode = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btBasisCodeDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btProductCode = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btLongDescription = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btTenor = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btISIN = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
					// Only coupon rate, maturity date and listing date are taken from the numeric
					// columns. The other quote fields are not touched by this method.
					f_objGetQuoteScripDataInfo.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objGetQuoteScripDataInfo.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objGetQuoteScripDataInfo.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
				}
				}
				finally
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}

			return 0;
		}

		/// <summary>
		/// Fills the caller's scrip object from rows whose sCntCodDes equals the first argument and
		/// whose sLongDesc starts with the second argument. It returns 0 whether or not any row
		/// matched, and the last matching row decides the final values.
		/// </summary>
		public short GetTullettMMForQuickWatch ( String f_strSymbol, String f_strSymbolDescription, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo )
		{
			// The first argument is escaped with EscapeSingleQuote. The second goes through
			// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute and is followed by %,
			// which makes the comparison a prefix match.
			m_strQueryString = "select * from TullettMoneyMarketScripMaster where sCntCodDes = '" + EscapeSingleQuote(f_strSymbol) + "' and sLongDesc like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbolDescription) + "%'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				
			if(m_objDataReader != null)
			{
				try
				{
				while(m_objDataReader.Read())
				{
					// No new object or detail is created here; the row is written straight into
					// the arrays and fields the caller passed in.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41; // TULLETT
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3; // MONEY MARKET
					
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length );
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length );
					Buffer.BlockCopy ( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length );
					// The same 16-bit narrowing as in the other loaders applies here, so an
					// out-of-range multiplier or flag throws, and the finally block then closes
					// the reader.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
				}
				}
				finally
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}

			return 0;
		 
		 }

		/// <summary>
		/// Doubles every single quote so that the value can sit inside a quoted SQL literal. For
		/// example, A'B becomes A''B, and a value with no quote comes back unchanged.
		/// </summary>
		private static String EscapeSingleQuote ( String f_strValue )
		{
			// Null is returned as it is. When it is joined into the query string, it adds no text,
			// so the condition compares against ''.
			if ( f_strValue == null )
			{
				return f_strValue;
			}

			return f_strValue.Replace ( "'", "''" );
		}

}
}
