using System;
using System.Text;
using System.IO;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Collections;
namespace TickerPlant_Tullett
{
    /// <summary>
    /// Apart from the lookup cache, an instance holds no scrip data between calls. A new instance
    /// starts with an empty cache, so keeping one instance is what lets repeat lookups by FT code
    /// and exchange symbol avoid the database.
    /// </summary>
    public class CTullettFOREXSpotScripInfo
    {
        /// <summary>
        /// Holds the SQL text built by the most recent query method. Each query method overwrites
        /// it before calling ExecuteQuery, so no method relies on its earlier value.
        /// </summary>
        private string						m_strQueryString		=   "";
        /// <summary>
        /// Holds the reader returned by the latest query. Each query method assigns it from
        /// ExecuteQuery, walks it with Read, and closes and disposes it once the rows are read.
        /// After a normal call it therefore refers to a closed reader, or to null when the data
        /// layer returned none, and it carries no rows from one call to the next.
        /// </summary>
        private OleDbDataReader             m_objDataReader         =   null;
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer member when the instance is constructed.
        /// Every query goes through its ExecuteQuery, and each result is cast to OleDbDataReader. A
        /// null result passes the cast and is handled like a query with no rows, while a result of
        /// any other reader type makes the cast throw InvalidCastException.
        /// </summary>
        private CDataLayer					m_objDataLayer			=   CDataLayer.DataLayer;
        /// <summary>
        /// Cache for the lookup by FT code and exchange symbol. It maps keys of the form
        /// '41|2|1001|EURUSD' to the scrip-info object first built for that key. Within this class
        /// entries are only added, never replaced or removed, and no other method reads it. The
        /// lookups by symbol alone, by filters or over the whole table therefore always go to the
        /// database.
        /// </summary>
        private Hashtable m_objScripInfoHashtable   =   new System.Collections.Hashtable();

        /// <summary>
        /// Doubles each single quote so that a string can sit inside a quoted SQL literal: AB'C
        /// becomes AB''C, which the database reads back as AB'C. A null input returns null, and
        /// because C# string concatenation treats null as empty, the callers below then build a
        /// comparison against ''.
        /// </summary>
        private static string HandleSingleQuote(string f_strValue)
        {
            return f_strValue == null ? null : f_strValue.Replace("'", "''");
        }

        //[To Store the LastUpdateTime For Upto Date File]
       
        public int GetMaxLastUpdateTime()
        {
            // Starts at 0 and is replaced only by a non-NULL aggregate. A null reader from the
            // data layer therefore also ends in 0, so callers cannot tell a failed query from an
            // empty table or a stored 0.
            int f_nMaxLastUpdateTime = 0;
            // On an empty table MAX returns a single NULL row, which is skipped so that 0 is
            // returned.
            m_strQueryString = "select max(nLstUpdTim) as maxtime from TullettForexSPOTScripMaster";
            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                // MAX over the whole table yields one row, so this loop body runs at most once.
                // GetInt32 does no conversion, so the aggregate has to arrive as a 32-bit integer.
                while (m_objDataReader.Read())
                {
                    // The column is looked up by the alias written in the SQL text above. Renaming
                    // the alias in only one of the two places makes GetOrdinal throw
                    // IndexOutOfRangeException.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        f_nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return f_nMaxLastUpdateTime;
        }

        //[To Store the LastUpdateTime For Upto Date File]
         public int GetMinLastUpdateTime()
        {
            // Works like the maximum query but uses MIN over the same column. The local keeps 0
            // when the reader is null or the aggregate is NULL, which again cannot be told apart
            // from a stored 0.
            int f_nMinLastUpdateTime = 0;
            // On an empty table MIN returns a single NULL row, which is skipped so that 0 is
            // returned.
            m_strQueryString = "select min(nLstUpdTim) as mintime from TullettForexSPOTScripMaster";
            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        f_nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return f_nMinLastUpdateTime;
        }
        /// <summary>
        /// Builds a three-part key from segment, instrument type and FT code joined by '|'. For
        /// example, (41, 2, 1001) gives '41|2|1001' and a negative code keeps its minus sign. It
        /// always returns 0, and the key comes back through the ref parameter, replacing whatever
        /// the caller passed in.
        /// </summary>
        public static short       CreateKey(int f_nSegmentId,int f_nInstrumentType, int f_nFTCode,ref string f_strTulletFOREXSpotScripInfoKey)
        {
            // The first operand is already a string, so each '|' char is appended as text. If an
            // int came first, int plus char would be added as numbers: 41 + '|' is 165, since '|'
            // is 124.
            f_strTulletFOREXSpotScripInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()  + '|' + f_nFTCode.ToString(); 
            return 0;
        }

        /// <summary>
        /// Builds the four-part key used by the cache: the three-part form, then '|' and the
        /// exchange symbol as CCommonFunctions.RemoveTrailingNullChar renders the byte array. It
        /// always returns 0.
        /// </summary>
        public static short       CreateKey(int f_nSegmentId,int f_nInstrumentType, int f_nFTCode, byte [] f_btExchangeSymbol,ref string f_strTulletFOREXSpotScripDetailKey)
        {
                // For segment 41, type 2, FT code 1001 and a symbol the helper renders as EURUSD,
                // the key is '41|2|1001|EURUSD'. Two byte arrays that the helper renders alike map
                // to the same cache entry.
                f_strTulletFOREXSpotScripDetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
                return 0;
        }

        /// <summary>
        /// Returns 0 and sets the ref object when a row for this FT code and exchange symbol is
        /// cached or found in the table, and -1 otherwise. The first successful load is stored in
        /// the cache. Later calls with the same pair return that stored entry without a query, even
        /// if the table has changed since. When the result is -1, the caller's ref variable is left
        /// as it was.
        /// </summary>
        public short GetTulletFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol , ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Stays 0 until a cache hit or a copied row sets it to 1. It also serves as the
            // first-row flag inside the loop, and at the end it is turned into the 0 or -1 result.
            short	nRetValue   =   0;
            string  l_strKey         =   "";
	        // Segment 41 and instrument type 2 are fixed here, and they are the same values the
	        // loop writes into the header. So the key of every cached entry agrees with that
	        // entry's header.
	        if( -1 == CreateKey( 41, 2, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
	        {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotScripInfo()", "CreateKey() Failed.", 24);
		        return -1;
	        }
            // The zero check runs after the key is built but before the cache or the database is
            // touched. An FT code of 0 therefore never gets a cache entry and always returns -1
            // with a log entry.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotScripInfo()", "FTCode Zero Found ", 24);
                return -1;
            }
	        // Hashtable compares string keys with exact, case-sensitive equality. Symbols that
	        // differ only in letter case therefore occupy separate cache entries.
	        if(m_objScripInfoHashtable.Contains(l_strKey)) 
            {
                nRetValue = 1;
                // On a hit the ref parameter receives the cached entry directly. No query runs and
                // no fields are re-read.
                f_objTickerPlantTulletScripInfo = (CTickerPlantTullettScripInfo)m_objScripInfoHashtable[l_strKey];
			}
	        else
	        {
					// The FT code goes in unquoted, since int formatting yields only digits and an
					// optional minus sign. The symbol is wrapped in quotes after
					// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute has prepared it.
					m_strQueryString = "select * from TullettForexSPOTScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) +"'";

					m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

				// A null reader skips loading and leaves nRetValue at 0. That yields -1, the same
				// result as a query that matched no rows.
				if(m_objDataReader !=null)
				{
					try
					{
					// When several rows match, each one rewrites the fields of the same object.
					// The values of the last row read are what both the caller and the cache end
					// up with.
					while(m_objDataReader.Read())
					{
						// The first row gets a new object, so an object already held in the
						// cache under another key is never refilled.
						if (0 == nRetValue)
						{
							f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
						}
						// Header constants are written on every row and match the 41 and 2 used in
						// the key. Other header members, such as message code or length, are not
						// set by this method.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId			= 41;
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= 2;
 
                        // The FT code is taken from the row, which the WHERE clause has already
                        // limited to the requested code.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    
						// Each text column is trimmed, encoded as ASCII and copied to the start of
						// a byte array the scrip-info object already owns. ASCII encoding gives
						// one byte per char, so the trimmed string's Length equals the byte count.
						// A NULL column reads as DBNull, whose ToString is empty, so nothing is
						// copied. A value longer than the destination array makes Buffer.BlockCopy
						// throw ArgumentException.
						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

						// The stored exchange symbol is the table's trimmed value, not the
						// caller's byte array.
						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);


						// Integer columns are read with GetInt32, which performs no conversion. A
						// NULL value or a column of another numeric type makes it throw, and the
						// exception then leaves the method.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

						// Convert.ToInt16 throws OverflowException for values outside -32768 to
						// 32767. A stored multiplier of 40000 stops the load with an exception
						// instead of wrapping, while 100 passes through as 100.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));

						// Issue capital is read as a double and converted with Convert.ToInt64,
						// which rounds to the nearest integer and sends halves to the even
						// neighbour: 1234.5 becomes 1234 and 1235.5 becomes 1236. NaN, or a value
						// beyond the long range, throws OverflowException.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital				= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

						// Both flags are narrowed with the same Convert.ToInt16 range rule as the
						// price multiplier.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag		= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                        // Set only after every field of the row has been copied. From the second
                        // row on it is already 1, which keeps the loop reusing the first row's
                        // object.
                        nRetValue = 1;

						// Hashtable.Add throws ArgumentException for a key that is already
						// present. The first row has already added this key, so later rows of the
						// same result pass this check without adding anything.
						if(!m_objScripInfoHashtable.Contains(l_strKey))
                        {
                            m_objScripInfoHashtable.Add(l_strKey,f_objTickerPlantTulletScripInfo);
                        }

					}

					}
					finally
					{
					// The reader is closed on every path; an exception thrown while reading a
					// row still propagates to the caller.
					m_objDataReader.Close();
					m_objDataReader.Dispose();
					}

				}
	        }			
	        // A cache hit, or at least one copied row, gives 0. A null reader or an empty result
	        // gives -1.
	        if( nRetValue == 1)
	        {
		        return 0;
	        }
			else
			{	
				return -1;
			}
        }

        /// <summary>
        /// Loads every row matching the portfolio's selection into the caller's linked list by
        /// delegating to the linked-list loader below. It logs and returns -1 when that loader
        /// reports -1, and returns 0 otherwise.
        /// </summary>
        public short GetTulletFOREXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref  CLINKLIST f_objLinkListTulletFOREXSpotScripMaster)
        {
            
            if (-1 == GetTulletFOREXSpotAllInfoLinkList(ref f_objLinkListTulletFOREXSpotScripMaster, f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotScripInfo()", "GetTulletFOREXSpotAllInfoLinkList() Failed.", 24);
                return -1;
            }
            return 0;
            
        }

         /// <summary>
         /// Picks one of two WHERE clauses from the portfolio fields and appends one new scrip-info
         /// object per matching row to the list. Nodes are added after whatever the list already
         /// holds, and nothing is removed. The body returns 0 whether or not a reader came back or
         /// any row matched.
         /// </summary>
         public short GetTulletFOREXSpotAllInfoLinkList(ref CLINKLIST f_objLinkListTulletFOREXSpotScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo;
            // All four portfolio byte arrays pass through the helper that drops trailing nulls and
            // doubles single quotes, so the resulting strings can go straight inside quoted SQL
            // literals. The country, product and instrument strings are computed even when only
            // the symbol is used.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strCountryDescription = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCountry);
            string strProdCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btProductCode);
            string strInstCodeDesc = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrumentCodeDescription);
            // 'ALL' is compared with ordinal, case-sensitive string equality. So 'all' or 'All'
            // takes the prefix-match branch as a literal symbol.
            if (strSymbol != "ALL")
            {
                // Matches long descriptions that begin with the symbol text: a symbol of EUR
                // becomes sLongDesc like 'EUR%', which selects every long description starting
                // with EUR. Any % or _ inside the symbol also acts as a LIKE wildcard.
                m_strQueryString = "select * from TullettForexSPOTScripMaster where sLongDesc like '" + strSymbol + "%'";
            }
            else
            {
                // With 'ALL', the three equality filters use the same columns as the drill-down
                // lists further down: country code description, product code and instrument code
                // description. Values taken from those lists therefore select rows here.
                m_strQueryString = "select * from TullettForexSPOTScripMaster where sCntCodDes = '" + strCountryDescription + "' and sProdCode = '" + strProdCode + "' and sInsCodDes = '" + strInstCodeDesc + "'";                    
           
            }

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                // Each row gets its own new object, so list nodes never share arrays. An empty
                // result leaves the list untouched.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);

                    // A NULL or non-integer value, or an out-of-range narrowing, throws here. Rows
                    // appended before the failing one stay in the caller's list.
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));

                    // Issue capital is rounded by Convert.ToInt64, exactly as in the cached
                    // lookup: 1234.5 becomes 1234.
                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));

                    f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                    // The node is appended only after every column of the row has been copied. A
                    // throw during the copy therefore adds no half-filled node for that row.
                    f_objLinkListTulletFOREXSpotScripMaster.AddNode(f_objTickerPlantTulletScripInfo);

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends each distinct symbol in the table, trimmed, to the caller's list and keeps the
        /// items already there. A null list makes Add throw NullReferenceException once a row is
        /// read. The method returns 0 even when the reader is null.
        /// </summary>
        public short GetTulletFOREXSpotSymbol(ref System.Collections.ArrayList f_strArrayList)
        {      
            string strSymbol = "";
                // DISTINCT works on the stored values before the C# Trim, and there is no ORDER
                // BY. The list order is whatever the database returns.
                m_strQueryString = "select distinct(sSymbol) as Symbol from TullettForexSPOTScripMaster  ";
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim());
                        f_strArrayList.Add(strSymbol);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            return 0;
        }

        /// <summary>
        /// Fills the object the caller passes in from the table row whose exchange symbol matches,
        /// without reading or updating the cache, and always returns 0. With no match or a null
        /// reader the object is left as it was. A 0 result therefore does not by itself mean a row
        /// was read.
        /// </summary>
        public short GetTulletFOREXSpotScripInfo(byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {  
                // Only the exchange symbol filters here, unlike the cached lookup, which also
                // requires the FT code. Rows with different FT codes but the same symbol all
                // match, and the last one read decides the object's values.
                m_strQueryString = "select * from TullettForexSPOTScripMaster where sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) +"'";

                    m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if(m_objDataReader !=null)
                {
                    while(m_objDataReader.Read())
                    {
                        // Writes into the passed object rather than creating one. A null argument
                        // therefore throws NullReferenceException on the first row, while with no
                        // rows a null object passes through untouched.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId			= 41;
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= 2;
 
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    
                        // Uses the same trimmed ASCII copy as the cached lookup: one byte per
                        // char, NULL text copies nothing, and an over-long value makes BlockCopy
                        // throw.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);


						// Numeric columns follow the cached lookup's rules. GetInt32 throws on
						// NULL, multipliers and flags are narrowed by Convert.ToInt16, and issue
						// capital is rounded by Convert.ToInt64.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital				= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag		= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

					}

					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
	        			
            return 0;
        }

		
        /// <summary>
        /// Appends one new object per row of the whole table to the list passed in, with no filter
        /// and no cache use. It returns 0 unless an exception escapes, including when the reader is
        /// null.
        /// </summary>
        public short GetTulletFOREXSpotScripInfo(CLINKLIST f_objLinkListTulletFOREXSpotScripMaster)
        {
                // There is no WHERE clause and no ORDER BY, so the list receives every row in the
                // order the database returns them.
                m_strQueryString = "select * from TullettForexSPOTScripMaster";

                    m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if(m_objDataReader !=null)
                {
                    while(m_objDataReader.Read())
                    {
                        // A fresh object is built inside the loop for each row. Each node owns its
                        // arrays, and later rows cannot alter earlier nodes.
                        CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId			= 41;
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= 2;
 
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);


						// Numeric reads follow the same GetInt32, Convert.ToInt16 and
						// Convert.ToInt64 rules as the other loaders. One bad row stops the whole
						// load, with the earlier rows already in the list.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier		= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier	= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital			= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));

						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag	= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
						
						f_objLinkListTulletFOREXSpotScripMaster.AddNode(f_objTickerPlantTulletScripInfo);
					}

					m_objDataReader.Close();
					m_objDataReader.Dispose();

				}
	        			
            return 0;
        
        }
        /// <summary>
        /// Copies the header and detail of one scrip-info object into the info-feed struct passed
        /// by ref. Every byte field of the struct gets a new array of fixed length, and exactly
        /// that many bytes are copied from the object's matching array. Each source array therefore
        /// has to be at least as long as its target, for example 21 bytes for the symbols and 101
        /// for the long texts, or Buffer.BlockCopy throws ArgumentException. The method returns 0
        /// whenever it completes.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo,ref tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo)
        {
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.SegmentId			= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.InstrumentType		= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCategory			= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCode				= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgTimeStamp			= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // The version is always copied as 12 bytes, whatever text it holds, into an array
            // allocated fresh on each call.
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgLength  			= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedTullettScripInfo.ScripDetail.FTCode						= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;
            
            // These lengths fix the struct's field sizes. Symbol, exchange symbol and ISIN get 21
            // bytes; market group, instrument code, stub, currency code and country code get 3, 4
            // or 6; basis code gets 11; and the descriptions and product code get 51 or 101. Each
            // call replaces any arrays the struct held before rather than reusing them.
            f_stInfoFeedTullettScripInfo.ScripDetail.Symbol						= new byte[21];
			f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol				= new byte[21];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup				= new byte[3];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription		= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode				= new byte[4];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription	= new byte[101];
			f_stInfoFeedTullettScripInfo.ScripDetail.Stub						= new byte[6];
			f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription			= new byte[101];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode				= new byte[4];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription	= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode				= new byte[3];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription		= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode					= new byte[11];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription		= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode				= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription			= new byte[101];
			f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription			= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.ISIN						= new byte[21];

            // Each copy moves the full fixed length, not only the text. The struct receives the
            // object's bytes, including any zero bytes after the text, position for position up to
            // that length.
            Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Symbol, 0, 21);

            Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol, 0, 21);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0,f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup,0,3);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0,f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode,0,4);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription,0,101);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0,f_stInfoFeedTullettScripInfo.ScripDetail.Stub,0,6);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription,0,101);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0,f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode,0,4);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription,0, 51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0,f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode,0,3);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0,f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode,0,11);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0,f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription,0,101);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0,f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0,f_stInfoFeedTullettScripInfo.ScripDetail.ISIN,0,21);

			// Numeric members are assigned directly with no range check, so the struct's field
			// types have to accept the object's member types without a cast.
			f_stInfoFeedTullettScripInfo.ScripDetail.CouponRate					= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate;

			f_stInfoFeedTullettScripInfo.ScripDetail.MaturityDate				= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
			
			f_stInfoFeedTullettScripInfo.ScripDetail.SettlementDate				= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate;

			f_stInfoFeedTullettScripInfo.ScripDetail.ListingDate				= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate;

			// Tenor and Ratings get their arrays here, after the date fields, with 21 and 51 bytes
			// respectively.
			f_stInfoFeedTullettScripInfo.ScripDetail.Tenor						= new byte[21];

			f_stInfoFeedTullettScripInfo.ScripDetail.Ratings					= new byte[51];

            Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0,f_stInfoFeedTullettScripInfo.ScripDetail.Tenor,0,21);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0,f_stInfoFeedTullettScripInfo.ScripDetail.Ratings,0,51);

			f_stInfoFeedTullettScripInfo.ScripDetail.PriceMultiplier			= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier;
			
			f_stInfoFeedTullettScripInfo.ScripDetail.ConversionMultiplier		= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier;

			f_stInfoFeedTullettScripInfo.ScripDetail.FaceValue					= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue;

			f_stInfoFeedTullettScripInfo.ScripDetail.IssueCapital				= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital;

			f_stInfoFeedTullettScripInfo.ScripDetail.CreationTime				= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime;
			
			f_stInfoFeedTullettScripInfo.ScripDetail.LastUpdateTime				= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime;
			
			f_stInfoFeedTullettScripInfo.ScripDetail.UpdateFlag					= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag;

			f_stInfoFeedTullettScripInfo.ScripDetail.RealtimeProcessFlag		= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag;


            return 0;
        }
        /// <summary>
        /// Runs the same distinct-symbol query as the earlier symbol method and appends trimmed
        /// symbols to the caller's list in the same way. It returns 0 whether or not any rows were
        /// read.
        /// </summary>
        public short GetTullettForexSpotSymbol(ref System.Collections.ArrayList f_ArrayListSymbol)
        {      
            string strSymbol = "";
                m_strQueryString = "select distinct(sSymbol) as Symbol from TullettForexSPOTScripMaster  ";
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim());
                        f_ArrayListSymbol.Add(strSymbol);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            return 0;
        }

        /// <summary>
        /// Lists the distinct exchange symbols stored for one symbol and appends them, trimmed, to
        /// the list. The symbol is quoted through HandleSingleQuote, so a null symbol compares
        /// against an empty string.
        /// </summary>
        public short GetTullettForexSpotSymbolDescription(string f_strSymbol, ref System.Collections.ArrayList f_strArrayList)
        {
            string strDescription = "";
            m_strQueryString = "select distinct(sExSymbol) as ExSymbol from TullettForexSpotScripMaster where sSymbol = '" + HandleSingleQuote(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strDescription = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ExSymbol")).ToString().Trim());
                    f_strArrayList.Add(strDescription);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// First step of the drill-down: the distinct country code descriptions. Their values match
        /// the country filter used by the product, instrument and long-description lists and by the
        /// 'ALL' branch of the linked-list loader.
        /// </summary>
        public short GetTullettForexSpotCountryCode(ref System.Collections.ArrayList f_nArrayList)
        {      
            string strCountryCode = "";
                m_strQueryString = "select distinct(sCntCodDes) as CountryCodeDescr from TullettForexSpotScripMaster  ";
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        strCountryCode = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("CountryCodeDescr")).ToString().Trim());
                        f_nArrayList.Add(strCountryCode);                        
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            return 0;
        }


        /// <summary>
        /// Second step: the distinct product codes among rows whose country code description equals
        /// the given text exactly.
        /// </summary>
        public short GetTullettForexSpotProductCode(string f_strCountryCode,ref System.Collections.ArrayList f_nArrayList)
        {      
            string strProduct = "";
                // HandleSingleQuote keeps a description such as Cote d'Ivoire valid inside the
                // literal by sending it as 'Cote d''Ivoire'.
                m_strQueryString = "select distinct(sProdCode) as ProductCode from TullettForexSpotScripMaster where sCntCodDes = '" + HandleSingleQuote(f_strCountryCode) + "'";
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        strProduct = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ProductCode")).ToString().Trim());
                        f_nArrayList.Add(strProduct);                        
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            return 0;
        }

        /// <summary>
        /// Third step: the distinct instrument code descriptions under one country code description
        /// and one product code, both compared with equality after their quotes are doubled.
        /// </summary>
        public short GetTullettForexSpotInstrumentCodeDescription(string f_strCountryCode, string f_strProductCode, ref System.Collections.ArrayList f_nArrayList)
        {      
            string strInstCodDesc = "";
                m_strQueryString = "select distinct(sInsCodDes) as InstCodDesc from TullettForexSpotScripMaster where sCntCodDes = '" + HandleSingleQuote(f_strCountryCode) + "' and sProdCode = '" + HandleSingleQuote(f_strProductCode) + "'";
                    m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        strInstCodDesc = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("InstCodDesc")).ToString().Trim());
                        f_nArrayList.Add(strInstCodDesc);                        
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            return 0;
        }

        /// <summary>
        /// Last step: the distinct long descriptions for a country code description, a product code
        /// and an instrument filter, trimmed and appended to the list.
        /// </summary>
        public short GetTullettForexSpotLongDescription(string f_strCountryCode, string f_strProductCode, string f_strInstrumentCode, ref System.Collections.ArrayList f_nArrayList)
        {      
            string strLongDescr = "";
                // The third argument is compared with sInsCodDes, the instrument code description
                // column. A value from the third step's list matches here; a value from sInstCode
                // matches only where the two columns happen to hold the same text.
                m_strQueryString = "select distinct(sLongDesc) as LongDescr from TullettForexSpotScripMaster where sCntCodDes = '" + HandleSingleQuote(f_strCountryCode) + "' and sProdCode = '" + HandleSingleQuote(f_strProductCode) + "' and sInsCodDes = '"+ HandleSingleQuote(f_strInstrumentCode) +"'";
                    m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        strLongDescr = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("LongDescr")).ToString().Trim());
                        f_nArrayList.Add(strLongDescr);                        
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            return 0;
        }
        /// <summary>
        /// Copies selected columns of the row matching an FT code and an exchange symbol into the
        /// quote object. Each copied text column gets a newly encoded array of exactly its trimmed
        /// length, which replaces the member array rather than filling it. The method returns -1
        /// only for an FT code of 0. A null reader or an empty result still returns 0 with the
        /// object unchanged.
        /// </summary>
        public short GetTullettGetQuoteFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // As in the cached lookup, a zero FT code is logged and rejected before any query
            // runs.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("TullettScripInfo.cs", " GetTullettGetQuoteFOREXSpotScripInfo()", "FTCode Zero Found ", 24);
                return -1;
            }

            // The query uses the same filter as the cached lookup, so FT code and symbol must both
            // match. The cache is neither read nor filled here.
            m_strQueryString = "select * from TullettForexSpotScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";
            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            
            if (m_objDataReader != null)
			{
					// When several rows match, each one overwrites the same members, so the last
					// row's values are what remain.
					while(m_objDataReader.Read())
					{
                        // Only the columns assigned below are read. Symbol, short description,
                        // ratings, settlement date, the multipliers, face value, issue capital,
                        // times and flags are not taken from the row here.
                        f_objGetQuoteScripDataInfo.m_btExchangeSymbol						= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btMarketGroup							= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btMarketGroupDescription				= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btInstrumentCode						= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btInstrumentCodeDescription			= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim());
					    f_objGetQuoteScripDataInfo.m_btStub									= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btStubDescription						= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btCurrencyCode							= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btCurrencyCodeDescription				= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btCountryCode							= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btCountryCodeDescription				= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim());
                        f_objGetQuoteScripDataInfo.m_btBasisCode							= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btBasisCodeDescription					= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btProductCode							= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btLongDescription						= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btTenor								= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim());
						f_objGetQuoteScripDataInfo.m_btISIN									= System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
						// GetInt32 throws on a NULL or non-32-bit column, and the exception leaves
						// this method.
						f_objGetQuoteScripDataInfo.m_nCouponRate							= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
						f_objGetQuoteScripDataInfo.m_nMaturityDate							= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
						f_objGetQuoteScripDataInfo.m_nListingDate							= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
                    }

					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}

            return 0;
        }

        /// <summary>
        /// Fills the caller's object from rows whose country code description equals f_strSymbol
        /// and whose long description starts with f_strSymbolDescription. It does not create an
        /// object. A null ref argument throws NullReferenceException on the first row, and the
        /// catch turns that into -1.
        /// </summary>
        public short GetTullettForexSpotForQuickWatch(string f_strSymbol, string f_strSymbolDescription, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            try
            {
                // f_strSymbol is matched against sCntCodDes, the country code description.
                // f_strSymbolDescription is used as a prefix for sLongDesc, so Euro selects long
                // descriptions starting with Euro. Both pass through HandleSingleQuote, which
                // doubles quotes but leaves % and _ working as LIKE wildcards.
                m_strQueryString = "select * from TullettForexSPOTScripMaster where sCntCodDes = '" + HandleSingleQuote(f_strSymbol) + "' and sLongDesc like '" + HandleSingleQuote(f_strSymbolDescription) + "%'";


                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

                if (m_objDataReader != null)
                {
                    // Every matching row is copied into the same object, so the last row read
                    // decides its values. With no rows the object is left as it was and 0 is still
                    // returned.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 41;
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                        // The copy rules are the same as in the loaders above, but here an
                        // over-long value's ArgumentException is caught below and becomes -1.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);


                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

                        // A multiplier outside the short range makes Convert.ToInt16 throw
                        // OverflowException here as well. The catch below turns it into -1.
                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));

                        f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
                        

                    }

                    // Closing here marks the reader as closed, so on the normal path the finally
                    // block that follows sees IsClosed and does nothing more.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();

                }
            }
            catch (Exception) { return -1; }
            finally
            {
                // The guard handles an exception raised while rows were being read: a reader still
                // open is closed here, after the catch has chosen -1. If ExecuteQuery itself
                // throws, the field still refers to the reader from an earlier call, which is
                // already closed and is skipped by IsClosed.
                if (m_objDataReader != null && !m_objDataReader.IsClosed)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
			
            // Every exception is caught above without logging, and -1 is returned when the query
            // or a field copy failed. The object may then be only partly filled.
            return 0;
        }
	}
}
