/*
 * Reads the GeneralFeedMoneyMarketsScripMaster table through the CDataLayer object and turns its
 * rows into lookup lists, single values and CTickerPlantGeneralFeedScripInfo records. Every method
 * follows the same steps: it builds SQL text in m_strQueryString, runs it with ExecuteQuery, walks
 * the reader kept in m_objDataReader and then closes it. Because of that shared reader, calls on
 * one instance must not overlap. The record builders copy each text column into a fixed byte array
 * as trimmed ASCII, read each numeric column with GetInt32, and stamp the header with the
 * money-markets segment and instrument type. The lookup by FTCode and symbol caches the records it
 * fills in m_objScripInfoHashtable, so repeat requests skip the database. Apart from that lookup,
 * which returns -1 when nothing is found, the short-returning methods return 0 whether or not any
 * row matched, and their results come back through ref parameters and lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using TickerPlant_Common;

namespace TickerPlant_GeneralFeed
{
	/// <summary>
	/// Each instance has its own cache and reader slot, but gets its data layer from the static
	/// CDataLayer.DataLayer member when it is created, so every instance sends its queries to
	/// whatever that member returned at that moment.
	/// </summary>
	public class CGeneralFeedMoneyMarketsScripInfo
	{
		#region Private Data Members
		
		/// <summary>
		/// Holds the SQL text of the most recent call only. Every query method overwrites it before
		/// executing, so it never describes an earlier call.
		/// </summary>
		private string m_strQueryString				= "";
		/// <summary>
		/// The field initializer reads this once per instance, at construction. Every query in the
		/// class goes through its ExecuteQuery.
		/// </summary>
		private CDataLayer m_objDataLayer			= CDataLayer.DataLayer;
		/// <summary>
		/// One reader slot is reused by every method. Each call replaces it with its own query's
		/// reader and closes it before returning, so two calls running at the same time on one
		/// instance would read or close each other's reader.
		/// </summary>
		private OleDbDataReader m_objDataReader		  ;
		/// <summary>
		/// Only the FTCode-and-symbol lookup uses this cache. Its keys come from the four-argument
		/// CreateKey and its values are the records filled on a database hit. Nothing here removes
		/// entries, so a cached record stays for the life of the instance even if the table row
		/// changes later.
		/// </summary>
		Hashtable m_objScripInfoHashtable			= new Hashtable();
		
		#endregion
		#region GeneralFeedMoneyMarketsScripMaster Functions
	
		/// <summary>
		/// Returns the largest nLstUpTm in the table. Over zero rows MAX yields NULL, which the
		/// IsDBNull test skips, so an empty table or a null reader gives 0. Example: rows holding
		/// 100 and 250 return 250.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			// The default of 0 is what the caller gets when there is no reader or the aggregate is
			// NULL.
			int lnReturnValue =0;
			
			
			m_strQueryString = "select max(nLstUpTm) as maxtime from GeneralFeedMoneyMarketsScripMaster";
			// ExecuteQuery's result is cast to OleDbDataReader. A reader of another type would
			// make this cast throw InvalidCastException, and a null result is treated as having no
			// data at all.
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				// An aggregate without GROUP BY returns exactly one row, so this loop runs at most
				// once.
				while (m_objDataReader.Read())
				{
					// GetInt32 would throw InvalidCastException on DBNull, so the NULL check must
					// stay in front of it. The column must also really be a 32-bit integer,
					// because GetInt32 does not convert other types.
					if(!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						lnReturnValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				// Close and Dispose run only on the non-null path; a null reader has nothing to
				// release.
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return lnReturnValue;
		}
		/// <summary>
		/// Mirror of GetMaxLastUpdateTime using MIN. An empty table also returns 0, so from the
		/// result alone a caller cannot tell an empty table from a real minimum of 0. Example: rows
		/// holding 100 and 250 return 100.
		/// </summary>
		public int GetMinLastUpdateTime()
		{
			int lnReturnValue =0;
			
			
			m_strQueryString = "select min(nLstUpTm) as mintime from GeneralFeedMoneyMarketsScripMaster";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					// Same NULL guard as in the maximum query: MIN over no rows is NULL, and
					// reading that with GetInt32 would throw.
					if(!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						lnReturnValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return lnReturnValue;
		}

		/// <summary>
		/// Finds rows whose sSource equals the given source and writes their trimmed sSourceSNm and
		/// sLongDescr into the two ref strings. If several rows match, each one overwrites the
		/// last, so the last row read wins. With no match, both ref strings keep whatever the
		/// caller passed in. The return value is always 0.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsSourceShortName(string f_strSource,ref string f_strSourceShortName,ref string f_strSourceLongName)
		{	
			// EscapeSingleQuote doubles the quotes in the source before it goes between single
			// quotes. A null source is sent as an empty literal rather than causing an exception.
			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sSource = '" + EscapeSingleQuote(f_strSource) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					// GetValue(...).ToString() turns a database NULL into an empty string, because
					// DBNull's ToString yields empty. NULL text columns therefore come back as
					// empty strings instead of failing.
					f_strSourceShortName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim();		
					f_strSourceLongName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();		

				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return 0 ;
		}
		/// <summary>
		/// Builds the three-part cache key by joining segment id, instrument type and FTCode with
		/// '|'. For example, segment 5, type 2 and FTCode 101 give "5|2|101". The char separators
		/// join as text because the left operand is already a string. Always returns 0; the key
		/// itself comes back through the ref parameter.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string  f_strGeneralFeedMoneyMarketsScripInfoKey)
		{
			f_strGeneralFeedMoneyMarketsScripInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Same key with the symbol added as a fourth '|' field, after
		/// CCommonFunctions.RemoveTrailingNullChar converts the byte array. For example, 5, 2, 101
		/// and symbol bytes reading ABC give "5|2|101|ABC". The FTCode lookup uses this form, so
		/// records that differ only in symbol get separate cache entries.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btSymbol,ref string  f_strGeneralFeedMoneyMarketsScripdetailKey)
		{
			f_strGeneralFeedMoneyMarketsScripdetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			
			return 0;
		}


		/// <summary>
		/// Adds each distinct trimmed sLongDescr of the given instrument to the caller's list; it
		/// reads the sLongDescr column, not sSymbol. Entries already in the list are kept and not
		/// added again, new ones go in the order they are first seen, and the list is not sorted.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsSymbol(string f_strInstrument,ref ArrayList f_objArrayList)
		{	
			string lstrSymbol = "" ;
			
			// The instrument is quote-doubled and matched with =, so only rows with exactly that
			// sInst value are read.
			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					lstrSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();		
					// ArrayList.Contains compares strings with Equals, which is ordinal and
					// case-sensitive. Each check scans the whole list, so the cost grows with the
					// square of the number of distinct values.
					if(false == f_objArrayList.Contains(lstrSymbol))
					{
						f_objArrayList.Add(lstrSymbol);	
					}
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return 0 ;
		}

		/// <summary>
		/// Collects every distinct trimmed sInst in the whole table into the caller's list, then
		/// sorts the list. Values already in the list count as present, and the sort also reorders
		/// those earlier entries.
		/// </summary>
		public short GetGeneralFeedInstrumentName(ref ArrayList f_strInstrumentNameList)
		{	
			string lstrInstrumentName = "" ;

			// No WHERE clause: every row is read just to collect the instrument column, so the
			// work grows with the size of the table.
			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					lstrInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();					
					// A duplicate instrument is skipped, so each name appears once no matter how
					// many scrips share it.
					if(false == f_strInstrumentNameList.Contains(lstrInstrumentName))
					{
						f_strInstrumentNameList.Add(lstrInstrumentName) ;
					}
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
				// Sort runs only when a reader came back; with a null reader the list is returned
				// as it was, unsorted. ArrayList.Sort uses the default comparer, which orders
				// strings by the current culture.
				f_strInstrumentNameList.Sort();
			}
			return 0 ;
		}

		/// <summary>
		/// Finds the sInst of the row whose sLongDescr equals the description. The description is
		/// passed through CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute, not
		/// EscapeSingleQuote. The last matching row read decides the result. With no match the ref
		/// string keeps its incoming value, and the return is 0 in both cases.
		/// </summary>
		public short GetGeneralFeedInstrumentName(string f_strDescription,ref string f_strInstrumentName)
		{	
			m_strQueryString = "select sInst from GeneralFeedMoneyMarketsScripMaster where sLongDescr = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strDescription) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					// Each matching row overwrites the result, so with duplicate descriptions the
					// last row read wins. Which row that is depends on the database, since the
					// query has no ORDER BY.
					f_strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();					
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return 0 ;
		}

		/// <summary>
		/// Same pattern, matched on an exact sSymbol. The instrument of the last matching row goes
		/// into the ref string, and a missing symbol leaves it unchanged. A caller can detect a
		/// miss only by comparing the result with the value it passed in.
		/// </summary>
		public short GetGeneralFeedInstrumentNameFromSymbol(string f_strSymbol,ref string f_strInstrumentName)
		{	
			// The symbol is quote-doubled and compared with =, so a partial symbol matches nothing
			// here, unlike the prefix search in the list loader below.
			m_strQueryString = "select sInst from GeneralFeedMoneyMarketsScripMaster where sSymbol = '" + EscapeSingleQuote(f_strSymbol) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					f_strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();					
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return 0 ;
		}
		/// <summary>
		/// Fills the caller's linked list with one new record per distinct symbol of the given
		/// instrument. When the portfolio entry's m_btCodeSymbol is not empty, only symbols that
		/// start with it are included. Rows come back ordered by sSymbol, so rows sharing a symbol
		/// arrive together and only the first of each run is added. The reader is closed in a
		/// finally block, so a bad column value still releases it. Returns 0, including when
		/// nothing matched.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsScripInfo(string f_strInstrument,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedMoneyMarketsScripMaster)
		{

			
			CTickerPlantGeneralFeedScripInfo lobjTickerPlantGeneralFeedScripInfo ;
			// CCommonFunctions.RemoveTrailingNullChar turns the code-symbol bytes into a string.
			// The empty test below then chooses between a prefix filter and the whole instrument.
			string	lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			// Holds the symbol of the last record added. It starts empty, so a first row whose own
			// sSymbol is empty compares equal and is not added.
			string	lstrRetSymbol="" ;	
			short	lshReturnValue = 0;
			
			if(lstrSymbol != "")
			{
				// Prefix search: symbol AB becomes sSymbol like 'AB%' and matches AB, ABC or AB1.
				// EscapeSingleQuote doubles quotes only, so a % or _ inside the symbol keeps its
				// LIKE wildcard meaning.
				m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "' and sSymbol like '" + EscapeSingleQuote(lstrSymbol) + "%' order by sSymbol";
			}
			else
			{
				// With no code symbol, every row of the instrument is returned. The order by
				// sSymbol is kept because the de-duplication below depends on equal symbols being
				// next to each other.
				m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "'  order by sSymbol";
			}
			
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				// The try/finally covers the whole reading loop, so an exception from any column
				// read still reaches the Close and Dispose calls below.
				try
				{
				while (m_objDataReader.Read())
				{					
					// A new record is created for every row, so values copied from one row cannot
					// leak into another. Records for rows dropped as duplicates are simply
					// discarded.
					lobjTickerPlantGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();

					// The header's segment and instrument type are not read from the table; both
					// are fixed to the money-markets values, so every record built here carries
					// the same two header values.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= CScripMaster.enumSourceId.GENERALFEED_MONEYMARKETS; 
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	= CScripMaster.enumInstrument.INSTTYP_MONEYMARKET;
	
					// GetInt32 throws InvalidCastException on a NULL or a non-32-bit value. Every
					// numeric column read this way must therefore be non-NULL in each matching
					// row, or the load stops at that row.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					
					// Each text column is trimmed, encoded as ASCII and block-copied into its
					// fixed byte array from offset 0. For ordinary characters ASCII gives one byte
					// each, with non-ASCII characters becoming '?', so the string length serves as
					// the byte count. A value longer than the destination array makes
					// Buffer.BlockCopy throw ArgumentException. Each column is read and trimmed
					// twice, once for the bytes and once for the length.
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSource							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()),0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName					,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
					// The symbol copied here is the same text that the de-duplication test at the
					// end of the loop reads back.
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol					,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription					,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortDescription					,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerName						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btInstrument						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSeries							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMarketType						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
					// The strike price is stored as the raw 32-bit integer from the table; no
					// scaling or conversion is applied here.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btOptionType						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					
					// The eight date fields that follow are copied as raw integers. This class
					// does no date conversion, so their meaning comes from whatever wrote the
					// table.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nListingDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
					
					// The ISIN is copied like the other text columns, so an empty or NULL value
					// leaves the array as the new record created it.
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim())			,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btISIN								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					// The coupon rate is a raw integer, stored without any decimal scaling.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCouponRate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim())			,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTenor								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btRatings								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator					,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
					// Convert.ToInt16 narrows the 32-bit multiplier. A value outside -32768 to
					// 32767 throws OverflowException, which ends the whole load after the finally
					// block closes the reader.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nContributorCode			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRegionCode				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCityCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRegularLot				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTickSize					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
					// Issue capital is read as Int32 and widened to double. The widening is exact
					// for every int, but the range is still capped at the Int32 limits by the read
					// itself.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital				= Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCategory								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSubCategory							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btGrade									,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim())			,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit				,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMandiName								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLocation								,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCountryName							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
					// The related segment id and related instrument type are copied unchanged;
					// nothing here checks them against the fixed header values set above.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCreationTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
					// nLstUpTm is the same column GetMaxLastUpdateTime and GetMinLastUpdateTime
					// aggregate, so each record carries the timestamp those methods compare
					// against.
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
					lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));

					// Duplicates are removed by run: the row's trimmed sSymbol is compared with
					// the last symbol added. For rows ordered AAA, AAA, BBB, the first AAA is
					// added, the second equals lstrRetSymbol and is dropped, and BBB is added. The
					// comparison is ordinal and case-sensitive.
					if(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() != lstrRetSymbol)
					{
						f_objLinkListGeneralFeedMoneyMarketsScripMaster.AddNode(lobjTickerPlantGeneralFeedScripInfo);
						// The value is read back through RemoveTrailingNullChar from the byte
						// array just filled, not taken from the column string; the next row's
						// comparison uses this value.
						lstrRetSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
					}
				}
				}
				finally
				{
				// Runs even when a read or copy above throws, so the reader is released before the
				// exception moves on. Nodes added before the failing row stay in the caller's
				// list.
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
				}
			}	
			// Always 0: the variable is never changed, so an empty result and a full one return
			// the same value.
			return lshReturnValue;
		}
		/// <summary>
		/// Adds a new record for every row matching the instrument and the exact symbol to the
		/// given list, with no de-duplication and no ordering. The list is changed through the
		/// reference passed in, so no ref is needed. Returns 0 even when no row matches.
		/// </summary>
		private short GetMoneyMarketsScripInfo(string f_strInstrument,string f_strSymbol,CLINKLIST f_objLINKLIST)
		{
            CTickerPlantGeneralFeedScripInfo lobjTickerPlantGeneralFeedMoneyMarketsScripInfo;
			// Both values are quote-doubled and compared with =, so the symbol must match exactly,
			// unlike the LIKE prefix used by the public list loader.
			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "' and sSymbol = '" + EscapeSingleQuote(f_strSymbol) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{	
					// A separate record per row, so every node added below is an independent
					// object.
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo = new CTickerPlantGeneralFeedScripInfo();

					// Same fixed header as the other loaders: the money-markets segment and
					// instrument type, not values from the row.
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CScripMaster.enumSourceId.GENERALFEED_MONEYMARKETS;
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CScripMaster.enumInstrument.INSTTYP_MONEYMARKET;

					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Same trimmed-ASCII copy into a fixed array. A column longer than its array
					// makes BlockCopy throw ArgumentException, and that exception leaves the
					// method with earlier nodes already in the list.
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSource						   ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSymbol						   ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btLongDescription				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btShortDescription				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btIssuerName					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btInstrument					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSeries						   ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btMarketType					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
					// The strike price and the integer columns below must be non-NULL 32-bit
					// values, or GetInt32 throws InvalidCastException at that row.
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btOptionType						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nListingDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
					
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btISIN						,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCouponRate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btTenor							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btRatings							,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator		  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
					// Convert.ToInt16 throws OverflowException for a multiplier outside the short
					// range; records added before that row remain in the list.
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier		= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nContributorCode		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRegionCode			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCityCode			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRegularLot			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTickSize				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nFaceValue			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
					// The issue capital widens from Int32 to double with no loss, as in the public
					// list loader.
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital			= Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCategory						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSubCategory					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btGrade						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim())		,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit		  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btMandiName						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btLocation							  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCountryName					,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCompanyName					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim())	,0,lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCreationTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
					lobjTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));

					// Every matching row is added, so duplicate rows in the table produce
					// duplicate nodes in the list.
					f_objLINKLIST.AddNode(lobjTickerPlantGeneralFeedMoneyMarketsScripInfo);
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			
			return 0;
		}

		/// <summary>
		/// Resolves one record by FTCode and symbol, first from m_objScripInfoHashtable and
		/// otherwise from the database, and caches a record filled from the table. Returns 0 when
		/// the record comes from the cache or the table, and -1 for a zero FTCode or when no row
		/// matches. The fields are written into the object the caller supplies; none is created
		/// here.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsScripInfo(int f_nFTCode,byte[] f_btSymbol,ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedMoneyMarketsScripInfo)
		{

		// A zero FTCode is logged and rejected before any key is built, so such requests never
		// reach the cache or the database.
		if(f_nFTCode == 0)
		{
			CErrorLog.WriteLog("GeneralFeedScripInfo.cs"," GetGeneralFeedMoneyMarketsScripInfo()","FTCode Zero Found ", CErrorLog.NO_LEVEL_ERROR);
			return -1;
		}


		// Set to 1 on a cache hit or after a row is read; at the end it alone decides between 0
		// and -1.
		short lshStatus = 0;
		string lstrHashKey ="";

		
		// The key joins the money-markets segment and instrument ids, the FTCode and the symbol,
		// so the same FTCode with different symbols maps to separate entries.
		if(-1 == CreateKey(CScripMaster.enumSourceId.GENERALFEED_MONEYMARKETS,CScripMaster.enumInstrument.INSTTYP_MONEYMARKET, f_nFTCode,f_btSymbol,ref lstrHashKey))
		{
			CErrorLog.WriteLog("GeneralFeedScripInfo.cs"," CGeneralFeedMoneyMarketsScripInfo()","create key failed ",CErrorLog.NO_LEVEL_ERROR);	
			return -1;		
		}

			if(m_objScripInfoHashtable.Contains(lstrHashKey)== true)
			{
				// On a cache hit there is no database access, so a table change made after the
				// first load is not seen through this path.
				lshStatus = 1;
				// The ref parameter is set to the stored entry, replacing whatever object the
				// caller passed in.
				f_objTickerPlantGeneralFeedMoneyMarketsScripInfo = ((CTickerPlantGeneralFeedScripInfo)m_objScripInfoHashtable[lstrHashKey]);

			}
			else
			{
				// On a cache miss the FTCode is appended as a number and the symbol bytes are
				// turned into text by CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute,
				// then compared exactly with sSymbol.
				m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where nFTCode = " + f_nFTCode + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					// Fields are written straight into the caller's object. Text copies overwrite
					// only as many bytes as the new value has, so a reused object keeps any longer
					// earlier text beyond that point.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId			  = CScripMaster.enumSourceId.GENERALFEED_MONEYMARKETS;
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CScripMaster.enumInstrument.INSTTYP_MONEYMARKET;

					
					// The FTCode read back from the row equals the argument, because the query
					// filtered on it.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim())		 ,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSource					 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim())		 ,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSymbol					 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btLongDescription		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btShortDescription		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btIssuerName				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim())		 ,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btInstrument				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim())	 ,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSeries					 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim())		 ,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btMarketType				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btOptionType				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nListingDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
					
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btISIN						 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCouponRate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btTenor						 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btRatings						 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator   ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
					// Convert.ToInt16 throws OverflowException for a multiplier outside the short
					// range, and the exception leaves the method before anything is cached.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier	= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nContributorCode	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRegionCode		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCityCode		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRegularLot		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTickSize		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nFaceValue		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
					// Issue capital widens from Int32 to double with no loss.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital	= Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCategory			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSubCategory		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btGrade				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit	 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btMandiName				 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btLocation					 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCountryName			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCompanyName			 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency		 ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCreationTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
					// Success is marked only after every field has been read without error, so a
					// record that failed partway is never counted as found.
					lshStatus = 1;

					// The Contains check stops Hashtable.Add from throwing ArgumentException on a
					// duplicate key. The value stored is the argument as filled above.
					if(m_objScripInfoHashtable.Contains(lstrHashKey)== false)
					{
					m_objScripInfoHashtable.Add(lstrHashKey,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo);
					}
					
					// Only the first matching row is used. The break leaves the loop, so later
					// rows with the same FTCode and symbol are ignored.
					break;
				}
				// Reached both after the break and when no row matched, so the reader is closed
				// either way.
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
		}
			// Status 0 means neither the cache nor the table produced a record. That is returned
			// as -1 without logging, unlike the zero-FTCode case.
			if(lshStatus ==1)
				return 0;

			return -1;
		}
		/// <summary>
		/// Fills the caller's record from a row whose instrument matches and whose sLongDescr
		/// equals the byte array named f_btSymbol, so the bytes are compared with the description
		/// column, not sSymbol. Returns 0 whether or not a row matched, and nothing is cached.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsScripInfo(string f_strInstrument,byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedMoneyMarketsScripInfo)
		{
			// The instrument is quote-doubled by EscapeSingleQuote, and the bytes are turned into
			// text by CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute.
			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "' and sLongDescr = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				// There is no break, so if several rows match, each overwrites the one before.
				// Because the byte copies cover only the new text length, a shorter later value
				// leaves the tail of an earlier, longer one in the array.
				while (m_objDataReader.Read())
				{
					// The fixed money-markets header is written on every matching row; with no
					// match the caller's header is left as it was.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= CScripMaster.enumSourceId.GENERALFEED_MONEYMARKETS;
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	= CScripMaster.enumInstrument.INSTTYP_MONEYMARKET;

					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim())		,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSource						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName			  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim())		,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSymbol						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btLongDescription				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btShortDescription				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btIssuerName			  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim())		,0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btInstrument					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSeries						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btMarketType					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btOptionType						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nListingDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
					
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btISIN						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCouponRate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btTenor							  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btRatings							  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator		  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
					// Convert.ToInt16 throws OverflowException for a multiplier outside the short
					// range, and the exception leaves the method with the record partly filled.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier		= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nContributorCode		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRegionCode				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCityCode				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRegularLot				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nTickSize				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
					// Issue capital widens from Int32 to double exactly.
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital			= Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCategory						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btSubCategory					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btGrade						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit			  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btMandiName					  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btLocation						  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCountryName				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCompanyName				  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()),0,f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency			  ,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nCreationTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
					f_objTickerPlantGeneralFeedMoneyMarketsScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
					
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}

			// The result is 0 even when no row matched, so a caller can only tell a miss by
			// inspecting the record it passed in.
			return 0;
		}
		/// <summary>
		/// Maps each distinct underlying name of the instrument to the text "FTCode|underlying".
		/// For example, FTCode 101 with underlying X gives key X and value "101|X". When several
		/// rows share an underlying, the first one read supplies the FTCode and later ones are
		/// ignored. Entries already in the caller's table stay as they are.
		/// </summary>
		public short GetGeneralFeedMoneyMarketSymbolsAndDetails(string f_strInstrument,ref Hashtable f_objHashTableSymbols)
		{	
			string lstrUnderlyingName = "" ;

			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					// The trimmed underlying name is both the key and the second half of the
					// value. A NULL column becomes an empty string, which is itself a usable key.
					lstrUnderlyingName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim();	
					// FTCode must be a non-NULL 32-bit integer, or GetInt32 throws
					// InvalidCastException at that row.
					int lnFtCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));	
					// int.ToString never has surrounding spaces, so the Trim changes nothing; the
					// '|' char joins the two parts as text.
					string lstrSymbolDetail = lnFtCode.ToString().Trim() + '|' + lstrUnderlyingName;

					// Hashtable key comparison for strings is case-sensitive, so underlying names
					// that differ only in case become separate entries.
					if(false == f_objHashTableSymbols.Contains(lstrUnderlyingName))
					{
						// Adding only after the Contains check keeps Hashtable.Add from throwing
						// ArgumentException on a repeated underlying.
						f_objHashTableSymbols.Add(lstrUnderlyingName,lstrSymbolDetail);	
					}
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return 0 ;
		}

		/// <summary>
		/// Returns the distinct underlying names of rows whose instrument is the literal LIBOR,
		/// merged and sorted with anything already in the caller's list. The instrument text is
		/// fixed in the query, so no caller value reaches this SQL.
		/// </summary>
		public short GetLIBORUnderlyingName(ref ArrayList f_strUnderlyingNameList)
		{	
			string lstrUnderlyingName = "" ;

			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sInst = 'LIBOR'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					lstrUnderlyingName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim();					
					// The ordinal Equals check skips names already present, including ones the
					// caller put in beforehand.
					if(false == f_strUnderlyingNameList.Contains(lstrUnderlyingName))
					{
						f_strUnderlyingNameList.Add(lstrUnderlyingName) ;
					}
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
				// Sorting happens only when a reader came back, and it uses the default
				// culture-based string comparison.
				f_strUnderlyingNameList.Sort();
			}
			return 0 ;
		}


		/// <summary>
		/// Collects the distinct long descriptions for one underlying name. The query filters only
		/// on sUnderNm, so rows of any instrument with that underlying are included, not only LIBOR
		/// ones. The list stays in first-seen order, unlike GetLIBORUnderlyingName, which sorts.
		/// </summary>
		public short GetLIBORLongDesc(string f_strUnderlyingName,ref ArrayList f_strLongDescList)
		{	
			string lstrLongDesc = "" ;

			// The underlying name is quote-doubled and matched exactly, so a name with different
			// spacing or case in the table will not match, depending on the database collation.
			m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where sUnderNm = '" + EscapeSingleQuote(f_strUnderlyingName) + "'";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{					
					lstrLongDesc = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();	
					// Descriptions already in the caller's list are not added again, whether they
					// came from an earlier row or from the caller.
					if(false == f_strLongDescList.Contains(lstrLongDesc))
					{
						f_strLongDescList.Add(lstrLongDesc) ;
					}
				}
				m_objDataReader.Close() ;
				m_objDataReader.Dispose() ;
			}
			return 0 ;
		}

		/// <summary>
		/// Doubles every single quote so a value can sit inside a SQL string literal; for example,
		/// it's becomes it''s. A null value becomes an empty string, so callers passing null search
		/// for an empty literal instead of getting an exception.
		/// </summary>
		private static string EscapeSingleQuote(string f_strValue)
		{
			if(f_strValue == null)
				return "";
			return f_strValue.Replace("'","''");
		}

		#endregion
	}
}
