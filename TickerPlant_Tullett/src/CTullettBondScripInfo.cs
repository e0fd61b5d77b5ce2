/*
 * Reads bond scrip rows from the table TullettBondScripMaster through the shared CDataLayer and
 * hands them back in several shapes: CTickerPlantTullettScripInfo objects with fixed byte buffers,
 * nodes appended to a CLINKLIST, lists of distinct strings, or a symbol-to-FTCode Hashtable. Every
 * query method builds its SQL in one shared string field and reads through one shared reader
 * field, closing and disposing that reader before it returns, so calls on one instance must run
 * one at a time. The lookup by FTCode and exchange symbol keeps a per-instance cache keyed by the
 * text CreateKey builds. The distinct-value methods narrow step by step from country description
 * to product code, instrument description and long description, the same columns the "ALL" branch
 * of the list loader filters on.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_Tullett
{
	/// <summary>
	/// Summary description for CTullettBondScripInfo.
	/// </summary>

	///**************************************************************************************************
	///	Class			: CTullettBondScripInfo
	///	Functionality	: For the purpose of retrieving the initial scrip information from database.
	///
	///  1) Public Method
	///				a) public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTulletBondScripInfoKey)
	///				b) public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btExchangeSymbol,ref string f_strTulletBondScripDetailKey)
	///				c) public short GetTulletBondScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
	///				d) public short GetTulletBondScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletBondScripMaster)
	///				e) public short GetTulletBondAllInfoLinkList(ref CLINKLIST f_objLinkListTulletBondScripMaster,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
	///				f) public short GetTulletBondSymbol(ref ArrayList f_strArrayList)
	///				g) public short GetTulletBondScripInfo(byte[] f_btExchangeSymbol,CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
	///				h) public short GetTulletMMScripInfo(CLINKLIST f_objLinkListTulletBondScripMaster)
	///				i) public short GetTullettBondSymbol(ref ArrayList f_ArrayListSymbol)
	///				j) public short GetTullettBondSymbolDescription(string f_strSymbol,ref ArrayList f_strArrayList)
	///				k) public short GetTullettBondCountryCode(ref ArrayList f_nArrayList)
	///				l) public short GetTullettBondSymbol(ref Hashtable f_objHashTableSymbol)
	///				m) public short GetTullettBondProductCode(string f_strCountryCode,ref ArrayList f_nArrayList)
	///				n) public short GetTullettBondInstrumentCodeDescription(string f_strCountryCode,string f_strProductCode,ref ArrayList f_nArrayList)
	///				o) public short GetTullettBondLongDescription(string f_strCountryCode,string f_strProductCode,string f_strInstrumentCode,ref ArrayList f_nArrayList)
	///				p) public short GetTullettGetQuoteBondScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
	///				q) public short GetTullettBondForQuickWatch(string f_strSymbol,string f_strSymbolDescription,ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
	///
	///  2) Private Method
	///				a) private short ConvertClassToStructInfo(CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo,ref tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo)
	///
	///**************************************************************************************************
	public class CTullettBondScripInfo
	{
		/// <summary>
		/// Holds the SQL text of whichever query method ran last. Each method rebuilds it in full
		/// before calling ExecuteQuery, so no call depends on what an earlier call left here.
		/// </summary>
		private string					m_strQueryString		= "";
		/// <summary>
		/// Taken from the static CDataLayer.DataLayer when this object is built, and used for every
		/// query in the class. Each ExecuteQuery result is cast to OleDbDataReader, so a result of
		/// any other non-null type would throw InvalidCastException at the cast, while a null
		/// result passes the cast and is then skipped by each method's null check.
		/// </summary>
		private CDataLayer				m_objDataLayer			= CDataLayer.DataLayer;
		/// <summary>
		/// One reader shared by every query method. Each method assigns it, reads it to the end,
		/// then closes and disposes it. A second call on the same instance that starts before the
		/// first finishes would overwrite this field, so calls must not overlap.
		/// </summary>
		private OleDbDataReader			m_objDataReader;
		
		/// <summary>
		/// Cache for GetTulletBondScripInfo(int, byte[], ref ...), keyed by the five-argument
		/// CreateKey text. No other method reads or writes it. Entries are added but never removed
		/// or refreshed here, so a value stays for the life of this instance, and callers get the
		/// cached object itself, not a copy.
		/// </summary>
		private Hashtable				m_objScripInfoHashtable = new Hashtable();

		/// <summary>
		/// Doubles every single quote so the value stays inside one SQL string literal. For
		/// example, BANK'S becomes BANK''S, which the database reads back as BANK'S. A null input
		/// returns "", so the filter it feeds becomes column = '' and matches only empty values.
		/// </summary>
		private static string HandleSingleQuote(string f_strValue)
		{
			if(f_strValue == null)
				return "";
			// String.Replace returns a new string, so the caller's value is left unchanged.
			return f_strValue.Replace("'","''");
		}

		///*********************************************************************
		///	Function	: public int GetMaxLastUpdateTime()
		///	Description	: This will return Maximum last update time.
		///*********************************************************************/
		public int GetMaxLastUpdateTime() 
		{
			// Stays 0 when the reader is null or the aggregate comes back NULL, which happens on
			// an empty table or when every nLstUpdTim is NULL. A caller therefore cannot tell "no
			// data" from a real maximum of 0.
			int nLastUpdateTimeMax = 0;
			
			// An aggregate without GROUP BY yields exactly one row, so the loop below runs once
			// when the query succeeds.
			m_strQueryString = "select max(nLstUpdTim) as maxtime from TullettBondScripMaster";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					// MAX over zero rows gives NULL, and GetInt32 on a NULL column would throw, so
					// the value is read only when it is present.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nLastUpdateTimeMax = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				// Close and Dispose run only on a non-null reader. Every query method below ends
				// with the same pattern.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return nLastUpdateTimeMax;
		}

		///*********************************************************************
		///	Function	: public int GetMinLastUpdateTime()
		///	Description	: This will return Minimum last update time.
		///*********************************************************************/
		public int GetMinLastUpdateTime() 
		{
			// Same default-to-0 rule as the maximum: 0 comes back both on an empty table and when
			// the reader is null.
			int nLastUpdateTimeMin = 0;
			
			// Same single-row aggregate as GetMaxLastUpdateTime but with MIN. With nLstUpdTim
			// values 500, 120 and 900, the result is 120.
			m_strQueryString = "select min(nLstUpdTim) as mintime from TullettBondScripMaster";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					// The NULL check guards GetInt32 for the same reason as in
					// GetMaxLastUpdateTime: MIN over no rows is NULL.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						nLastUpdateTimeMin = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return nLastUpdateTimeMin;
		}
		/// <summary>
		/// Builds the key by joining the three numbers with "|" and returns it through the ref
		/// argument. The return value is 0 in every case. The separator keeps keys distinct: (1,
		/// 23, 4) gives "1|23|4" and (12, 3, 4) gives "12|3|4", while plain concatenation would
		/// give "1234" for both.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTulletBondScripInfoKey)
		{
			f_strTulletBondScripInfoKey	= f_nSegmentId.ToString() + "|" + f_nInstrumentType.ToString() + "|" + 
									      f_nFTCode.ToString();

			return 0;
		}
		/// <summary>
		/// Same joining as the three-argument overload, with the text that
		/// CCommonFunctions.RemoveTrailingNullChar makes from the symbol bytes appended after a
		/// fourth "|". For example, (3, 5, 1200, bytes of XYZ) gives "3|5|1200|XYZ". Two byte
		/// buffers that produce the same text map to the same cache entry.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btExchangeSymbol,ref string f_strTulletBondScripDetailKey)
		{
			f_strTulletBondScripDetailKey	= f_nSegmentId.ToString() + "|" + f_nInstrumentType.ToString() + "|" + 
				f_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

			return 0;
		}
		
		/// <summary>
		/// This function returns	
		///  0 : if scrip Information Found
		/// -1 : if scrip Information not found or Some error occured
		/// </summary>
		public short GetTulletBondScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			// Internal flag: 1 means an object was taken from the cache or filled from at least
			// one row. The end of the method turns it into the public 0/-1 result. It also tells
			// the row loop whether the current row is the first one.
			short	l_nRetVal 	= 0;
			string	l_strKey 	= "";

			// FTCode 0 is rejected before any key, cache or query work. A warning is logged, -1 is
			// returned, and the caller's reference is left as passed.
			if(f_nFTCode == 0)
			{
				CErrorLog.WriteLog("TullettScripInfo.cs"," GetTulletBondScripInfo()","FTCode Zero Found ",(short)EnumErrorLevel.WARNING);
				return -1;
			}
			// Segment and instrument type are fixed to EnumSegment.NSE and
			// EnumInstrumentType.BOND, so within this cache the key varies only by FTCode and
			// exchange symbol.
			if(-1 == CreateKey((int)EnumSegment.NSE,(int)EnumInstrumentType.BOND,f_nFTCode,f_btExchangeSymbol,ref l_strKey))
			{
				CErrorLog.WriteLog("TullettScripInfo.cs"," GetTulletBondScripInfo()","CreateKey() Failed."
					,(short)EnumErrorLevel.WARNING);
				return -1;
			}
			// On a hit, the caller's ref variable is pointed at the cached object and no query
			// runs. Changes the caller later makes to that object show up on every later hit for
			// the same key, and database changes made after the first load are not seen through
			// this instance.
			if(m_objScripInfoHashtable.Contains(l_strKey))
			{
				l_nRetVal 				= 1;
				f_objTickerPlantTulletScripInfo	= (CTickerPlantTullettScripInfo)m_objScripInfoHashtable[l_strKey];
			}
			else
			{
				// FTCode goes into the SQL as a number and the symbol as a quoted literal. For
				// example, FTCode 1200 with symbol XYZ gives "... where nFTCode = 1200 and
				// sExSymbol = 'XYZ'". The caller's reference may be null on entry, because the
				// first row creates the object.
				m_strQueryString =	"select * from TullettBondScripMaster where nFTCode = " + f_nFTCode +
									" and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

				if(m_objDataReader != null) 
				{
					// If several rows match, each one writes into the same object and the last
					// row's values remain. Byte fields are overwritten only up to the new text's
					// length, so "ABCDE" followed by "XY" leaves XYCDE in that buffer.
					while(m_objDataReader.Read()) 
					{
						// The first row gets a new object, so an object already held in the
						// cache under another key is never refilled.
						if (0 == l_nRetVal)
						{
							f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
						}
						// The header takes the same fixed NSE/BOND values used to build the cache
						// key, whatever the row contains.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId										= (int)EnumSegment.NSE;
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType									= (int)EnumInstrumentType.BOND;
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						// Pattern used for every text column in the class.
						// GetValue(...).ToString() turns DBNull into "", so a NULL column copies
						// zero bytes. Trim drops surrounding spaces. ASCII GetBytes gives one byte
						// per character, with non-ASCII characters becoming '?', so the byte count
						// equals Length. The target array must be at least that long, or
						// Buffer.BlockCopy throws ArgumentException.
						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

						// The exchange symbol stored here is the row's trimmed text, not the
						// caller's bytes. The cache key, by contrast, was built from the caller's
						// bytes.
						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);

						// Numeric columns are read with GetInt32, which needs a non-NULL integer
						// value. A NULL here throws, unlike the text columns above, which fall
						// back to "".
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

						Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

						// Convert.ToInt16 throws OverflowException for values outside
						// -32768..32767. For example, 100 converts but 40000 throws. The same
						// limit applies to nUpdFlag and nRTProFlag below.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier				= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
						// nIssueCap is read as a double, and Convert.ToInt64 rounds to the nearest
						// whole number, with halves going to the even neighbour: 1234.6 becomes
						// 1235, 2.5 becomes 2 and 3.5 becomes 4.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital					= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

						// The object is added to the cache on the first row. The Contains check
						// keeps a second matching row from calling Hashtable.Add with the same
						// key, which would throw ArgumentException. That second row has already
						// refilled the same cached object by this point.
						l_nRetVal = 1;
						if(!m_objScripInfoHashtable.Contains(l_strKey))
						{
							m_objScripInfoHashtable.Add(l_strKey,f_objTickerPlantTulletScripInfo);
						}
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}	
			}
			// A flag of 1 (cache hit or at least one row) becomes 0. No matching row or a null
			// reader becomes -1.
			if(l_nRetVal == 1)
				return 0;
			else
				return -1;

		}
		/// <summary>
		/// This function returns	
		/// -1 : if Some error occured
		///  0 : if scrip Information Found
		/// </summary>

		public short GetTulletBondScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletBondScripMaster)
		{
			// Delegates to GetTulletBondAllInfoLinkList, which appends to the caller's list. A -1
			// from it is logged as a warning and passed on; any other result becomes 0.
			if(-1 == GetTulletBondAllInfoLinkList(ref f_objLinkListTulletBondScripMaster,f_objTickerPlantPortFolioInfo))
			{
				CErrorLog.WriteLog("TullettScripInfo.cs"," GetTulletBondScripInfo()","GetTulletBondAllInfoLinkList() Failed.",(short)EnumErrorLevel.WARNING);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTulletBondAllInfoLinkList(ref CLINKLIST f_objLinkListTulletBondScripMaster,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
		{
			// Created fresh for each row in the loop below, so list nodes never share buffers.
			CTickerPlantTullettScripInfo	l_objTickerPlantTulletScripInfo;
			// The symbol goes through RemoveTrailingNullCharAndHandleSingleQoute. The three filter
			// values go through RemoveTrailingNullChar and then HandleSingleQuote, so every value
			// placed inside quotes has its single quotes doubled.
			string		l_strSymbol				=  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string		l_strCountryCode		=  HandleSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCountry));
			string		l_strProductCode		=  HandleSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btProductCode));
			string		l_strInsCodeDescription	=  HandleSingleQuote(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrumentCodeDescription));

			// The comparison is exact and case-sensitive on the processed symbol, so "all" takes
			// the prefix branch. A symbol such as GOVT gives "sLongDesc like 'GOVT%'". Any % or _
			// in the symbol acts as a LIKE wildcard, and an empty symbol gives like '%', which
			// matches every non-NULL sLongDesc.
			if(l_strSymbol != "ALL")
			{
				m_strQueryString = "select * from TullettBondScripMaster where sLongDesc like '"
					+ l_strSymbol + "%'";
			}
			else
			{
				// "ALL" switches to exact matches on three columns: the country value against
				// sCntCodDes, the product against sProdCode and the instrument value against
				// sInsCodDes. These are the columns that GetTullettBondCountryCode,
				// GetTullettBondProductCode and GetTullettBondInstrumentCodeDescription list, so
				// values picked from those lists fit this filter.
				m_strQueryString =	"select * from TullettBondScripMaster where sCntCodDes = '" + l_strCountryCode +
					"' and sProdCode = '" +  l_strProductCode + 
					"' and sInsCodDes = '" + l_strInsCodeDescription + "'";
			}

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				// Each row becomes a new object appended to the caller's list. The list is not
				// cleared first, so repeated calls accumulate nodes. With no matching row the list
				// is left as it was, and the method still returns 0.
				while(m_objDataReader.Read()) 
				{
					l_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
					// Header fields are fixed to NSE/BOND for every node, matching the
					// single-scrip lookup.
					l_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId										= (int)EnumSegment.NSE;
					l_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType									= (int)EnumInstrumentType.BOND;
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Text columns use the same trim-and-copy rule as the single-scrip lookup.
					// Because the object is new, no bytes are left over from a previous row.
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);

					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier				= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					// Same rounding of nIssueCap as above: the double is rounded to the nearest
					// whole number before it is stored as a long.
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital					= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));					
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

					// Nodes are appended in the order the reader returns rows. The query has no
					// ORDER BY, so that order is whatever the database produces.
					f_objLinkListTulletBondScripMaster.AddNode(l_objTickerPlantTulletScripInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			
			return 0;

		}

		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTulletBondSymbol(ref ArrayList f_strArrayList)
		{
			// Distinct symbols, appended to the caller's list without clearing it, and 0 is
			// returned. Because Trim runs after DISTINCT, stored values that differ only by
			// surrounding spaces appear as the same string more than once.
			string	l_strSymbol = "" ;
			
			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettBondScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					// A NULL sSymbol comes through as "" and is still added to the list.
					l_strSymbol		= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					f_strArrayList.Add(l_strSymbol);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			return 0;
		}

		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTulletBondScripInfo(byte[] f_btExchangeSymbol,CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			// Fills the caller's object in place. The parameter is not ref, so the caller keeps
			// the same object, and it must be non-null before the first row is written. With no
			// matching row the object is untouched, yet 0 is still returned, so the return value
			// does not show whether a row was found.
			m_strQueryString =  "select * from TullettBondScripMaster where sExSymbol = '" + 
								CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				// Several rows with the same exchange symbol all write into the one object, and
				// the last row wins. Shorter text leaves the tail of earlier, longer bytes in each
				// buffer, as in the cached lookup.
				while(m_objDataReader.Read()) 
				{
					// Header fields are set again for each row, to the same NSE/BOND values.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId										= (int)EnumSegment.NSE;
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType									= (int)EnumInstrumentType.BOND;
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);

					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier				= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital					= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			
			return 0;
		}

		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTulletMMScripInfo(CLINKLIST f_objLinkListTulletBondScripMaster)
		{
			// No WHERE clause: every row in the table becomes a node, so the list grows with the
			// table size. The caller's list is appended to, not replaced.
			m_strQueryString = "select * from TullettBondScripMaster";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					// A new object for each row, so later rows cannot overwrite nodes already in
					// the list.
					CTickerPlantTullettScripInfo l_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
					l_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId										= (int)EnumSegment.NSE;
					l_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType									= (int)EnumInstrumentType.BOND;
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);

					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0
								,l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier				= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital					= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					l_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

					// Nodes are appended in reader order. The object's header takes the fixed
					// NSE/BOND values set above, not values from the row.
					f_objLinkListTulletBondScripMaster.AddNode(l_objTickerPlantTulletScripInfo);

				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}		
			return 0;
		}

		///**************************************************************************************************
		///	Function Name	: private short ConvertClassToStructInfo(CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo,ref tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo)
		///	Function Type	: Private
		///	Description		: This function effects conversion from class to structure.
		///**************************************************************************************************
		private short ConvertClassToStructInfo(CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo,ref tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo)
		{
			// Copies the header and every detail field from the class object into the struct.
			// Because the struct is passed by ref, the caller's variable receives the new arrays
			// and values. Each byte field below gets a fresh array of fixed length, and exactly
			// that many bytes are copied from the class buffer.
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.SegmentId							= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.InstrumentType						= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCategory							= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCode								= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgTimeStamp							= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// MsgVersion gets its own 12-byte array, and exactly 12 bytes are copied. The source
			// m_btMsgVersion must be at least 12 bytes, or Buffer.BlockCopy throws
			// ArgumentException.
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion							= new byte[12];
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0
							,f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion,0
							,12);
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgLength							= f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

			// FTCode is copied as a plain value. Every byte field that follows is allocated before
			// any copy runs.
			f_stInfoFeedTullettScripInfo.ScripDetail.FTCode										= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;
			// Fixed lengths for the struct's byte fields. Fresh arrays mean the struct never
			// shares a buffer with the class object, so later changes to the class buffers do not
			// reach the struct.
			f_stInfoFeedTullettScripInfo.ScripDetail.Symbol										= new byte[21];
			f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol								= new byte[21];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup								= new byte[3];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription							= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode								= new byte[4];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription						= new byte[101];
			f_stInfoFeedTullettScripInfo.ScripDetail.Stub										= new byte[6];
			f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription							= new byte[101];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode								= new byte[4];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription						= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode								= new byte[3];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription							= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode									= new byte[11];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription						= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode								= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription							= new byte[101];
			f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription							= new byte[51];
			f_stInfoFeedTullettScripInfo.ScripDetail.ISIN										= new byte[21];

			// The full 21 bytes are copied, not just the text length, so zero or leftover bytes
			// after the text are carried over too. A source shorter than 21 bytes makes
			// Buffer.BlockCopy throw, and a longer one is cut at 21.
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.Symbol,0,21);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol,0,21);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0,
							f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup,0,3);
	
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0,
							f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription,0,51);

			// Only 4 bytes are copied. A longer class buffer is truncated to its first 4 bytes in
			// the struct.
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0,
							f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode,0,4);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription,0,101);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.Stub,0,6);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription,0,101);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode,0,4);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode,0,3);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode,0,11);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription,0,101);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription,0,51);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.ISIN,0,21);

			// Date and rate fields are copied as values, with no conversion or range check.
			f_stInfoFeedTullettScripInfo.ScripDetail.CouponRate									= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate;
			f_stInfoFeedTullettScripInfo.ScripDetail.MaturityDate								= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
			f_stInfoFeedTullettScripInfo.ScripDetail.SettlementDate								= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate;
			f_stInfoFeedTullettScripInfo.ScripDetail.ListingDate								= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate;

			// Tenor and Ratings are allocated here, after the dates. Their position only has to
			// come before their copies below.
			f_stInfoFeedTullettScripInfo.ScripDetail.Tenor										= new byte[21];
			f_stInfoFeedTullettScripInfo.ScripDetail.Ratings									= new byte[51];

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.Tenor,0,21);

			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0
							,f_stInfoFeedTullettScripInfo.ScripDetail.Ratings,0,51);

			// The remaining numeric fields are copied one-to-one. The struct therefore holds the
			// same already-converted Int16 and Int64 values the loaders stored.
			f_stInfoFeedTullettScripInfo.ScripDetail.PriceMultiplier							= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier;
			f_stInfoFeedTullettScripInfo.ScripDetail.ConversionMultiplier						= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier;
			f_stInfoFeedTullettScripInfo.ScripDetail.FaceValue							= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue;
			f_stInfoFeedTullettScripInfo.ScripDetail.IssueCapital								= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital;
			f_stInfoFeedTullettScripInfo.ScripDetail.CreationTime								= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime;
			f_stInfoFeedTullettScripInfo.ScripDetail.LastUpdateTime								= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime;
			f_stInfoFeedTullettScripInfo.ScripDetail.UpdateFlag									= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag;
			f_stInfoFeedTullettScripInfo.ScripDetail.RealtimeProcessFlag						= f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag;
	
			return 0;
		}

		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondSymbol(ref ArrayList f_ArrayListSymbol)
		{
			// Runs the same DISTINCT sSymbol query as GetTulletBondSymbol and appends the trimmed
			// values to the list passed in. Nothing is cleared first, and the result is 0 whether
			// or not rows came back.
			string	l_strSymbol = "" ;
			
			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettBondScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					l_strSymbol		= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					f_ArrayListSymbol.Add(l_strSymbol);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondSymbolDescription(string f_strSymbol,ref ArrayList f_strArrayList)
		{
			// Lists the distinct exchange symbols stored for one exact sSymbol. A null argument
			// becomes '' through HandleSingleQuote, so only rows with an empty sSymbol match.
			string	l_strSymbol ="";
			
			m_strQueryString = "select distinct(sExSymbol) as ExSymbol from TullettBondScripMaster where sSymbol = '"
					+ HandleSingleQuote(f_strSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					l_strSymbol		= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ExSymbol")).ToString().Trim();
					f_strArrayList.Add(l_strSymbol);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	

			return 0;
		}
		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondCountryCode(ref ArrayList f_nArrayList)
		{
			
			// First step of the narrowing chain: distinct country descriptions from sCntCodDes.
			// These are the values GetTullettBondProductCode and the later steps expect as their
			// country argument.
			m_strQueryString = "select distinct(sCntCodDes) as CountryCodeDescr from TullettBondScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					// A NULL description is added as "", and trimming may produce repeats of
					// values that DISTINCT had kept apart.
					string l_strCountryCodeDescription	= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("CountryCodeDescr")).ToString().Trim();
				
					f_nArrayList.Add(l_strCountryCodeDescription);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	

			return 0;
		}
		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondSymbol(ref Hashtable f_objHashTableSymbol)
		{
			// Builds a map from trimmed symbol to FTCode. Only the first row seen for a symbol is
			// kept. For example, rows (1200, XYZ) then (1300, XYZ) leave XYZ mapped to 1200.
			// Without ORDER BY, which FTCode wins depends on the row order the database returns.
			string	l_strSymbol = "" ;
			int		l_nFTCode	= 0 ;
			
			m_strQueryString = "select nFTCode, sSymbol  from TullettBondScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					l_strSymbol		= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
					// nFTCode must be a non-NULL integer for GetInt32 to succeed.
					l_nFTCode		= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// The Contains check stops Hashtable.Add from throwing ArgumentException on a
					// repeated symbol. Entries already in the caller's table are kept rather than
					// overwritten, and the FTCode is stored as a boxed int.
					if(!f_objHashTableSymbol.Contains(l_strSymbol))
					{
						f_objHashTableSymbol.Add(l_strSymbol,l_nFTCode);
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			return 0;
		}
		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondProductCode(string f_strCountryCode, ref ArrayList f_nArrayList)
		{
			// Second step: distinct product codes for one exact country description. The argument
			// passes through HandleSingleQuote, so null becomes ''.
			m_strQueryString = "select distinct(sProdCode) as ProductCode from TullettBondScripMaster where sCntCodDes = '"
					+ HandleSingleQuote(f_strCountryCode) + "'";

			m_objDataReader		= (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader	!= null) 
			{
				while(m_objDataReader.Read()) 
				{
					string l_strProductCode		= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ProductCode")).ToString().Trim();

					f_nArrayList.Add(l_strProductCode);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	

			return 0;
		}
		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondInstrumentCodeDescription(string f_strCountryCode,string f_strProductCode,ref ArrayList f_nArrayList)
		{
			// Third step: distinct instrument descriptions for an exact country description and
			// product code pair. Both values are quote-doubled before being placed in the SQL.
			m_strQueryString =  "select distinct(sInsCodDes) as InstCodDesc from TullettBondScripMaster where sCntCodDes = '"
					+ HandleSingleQuote(f_strCountryCode) + "' and sProdCode = '" + HandleSingleQuote(f_strProductCode) + "'";

			m_objDataReader		= (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader	!= null) 
			{
				while(m_objDataReader.Read()) 
				{
					string l_strInstCodDesc		= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("InstCodDesc")).ToString().Trim();

					f_nArrayList.Add(l_strInstCodDesc);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			return 0;
		}
		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondLongDescription(string f_strCountryCode,string f_strProductCode,string f_strInstrumentCode,ref ArrayList f_nArrayList)
		{
			// Fourth step: distinct long descriptions for the same three filters the "ALL" branch
			// of GetTulletBondAllInfoLinkList uses. That branch returns whole rows for the same
			// selection.
			m_strQueryString =	"select distinct(sLongDesc) as LongDescr from TullettBondScripMaster where sCntCodDes = '"
								+ HandleSingleQuote(f_strCountryCode) + "' and sProdCode = '" + HandleSingleQuote(f_strProductCode) + "' and sInsCodDes = '" 
								+ HandleSingleQuote(f_strInstrumentCode) + "'";

			m_objDataReader		= (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader	!= null) 
			{
				while(m_objDataReader.Read()) 
				{
					string	l_strLongDescr					= m_objDataReader.GetValue(m_objDataReader.GetOrdinal("LongDescr")).ToString().Trim();
					f_nArrayList.Add(l_strLongDescr);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			return 0;
		}
		/// <summary>
		/// This function returns	
		/// -1 : if FTCode is zero
		///  0 : otherwise
		/// </summary>
		public short GetTullettGetQuoteBondScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol,ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			// Only FTCode 0 gives -1. Every other path returns 0, even when no row matches.
			if(f_nFTCode == 0)
			{
				CErrorLog.WriteLog("TullettScripInfo.cs"," GetTullettGetQuoteBondScripInfo()","FTCode Zero Found ",(short)EnumErrorLevel.WARNING);
				return -1;
			}
			// Same filter as the cached single-scrip lookup, but this path neither reads nor fills
			// m_objScripInfoHashtable.
			m_strQueryString =	"select * from TullettBondScripMaster where nFTCode = " + f_nFTCode +
				" and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				while(m_objDataReader.Read()) 
				{
					// GetBytes makes a new array sized to the trimmed text, so the caller's arrays
					// are replaced rather than written into. For example, "XYZ  " becomes a 3-byte
					// array. With several rows, the last row's values replace earlier ones
					// entirely, and with no row the object is left unchanged.
					f_objGetQuoteScripDataInfo.m_btExchangeSymbol									= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btMarketGroup										= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btMarketGroupDescription							= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btInstrumentCode									= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btInstrumentCodeDescription						= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btStub												= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btStubDescription									= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCurrencyCode										= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCurrencyCodeDescription							= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCountryCode										= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btCountryCodeDescription							= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btBasisCode										= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btBasisCodeDescription								= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btProductCode										= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btLongDescription									= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btTenor											= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim());
					// Short description, ratings, settlement date and the multipliers are not set
					// by this method, so those fields keep whatever the caller's object held.
					f_objGetQuoteScripDataInfo.m_btISIN												= ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());

					// Integer reads with GetInt32 need non-NULL values in these three columns.
					f_objGetQuoteScripDataInfo.m_nCouponRate										= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objGetQuoteScripDataInfo.m_nMaturityDate										= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objGetQuoteScripDataInfo.m_nListingDate										= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// This function returns 0.
		/// </summary>
		public short GetTullettBondForQuickWatch(string f_strSymbol,string f_strSymbolDescription,ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			// The first argument is compared exactly with sCntCodDes, and the second is a prefix
			// on sLongDesc. For example, ("ABC", "5Y") gives "sCntCodDes = 'ABC' and sLongDesc
			// like '5Y%'". Any % or _ in the second argument also acts as a wildcard.
			m_strQueryString = "select * from TullettBondScripMaster where sCntCodDes = '"
						+ HandleSingleQuote(f_strSymbol) + "' and sLongDesc like '" + HandleSingleQuote(f_strSymbolDescription) + "%'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null) 
			{
				// The ref argument is never reassigned, so the caller's object is filled in place
				// and must be non-null. When several rows match, the last one wins, with the same
				// leftover-tail rule for shorter text. When none match, the object is unchanged
				// and 0 is still returned.
				while(m_objDataReader.Read()) 
				{
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId										= (int)EnumSegment.NSE;
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType									= (int)EnumInstrumentType.BOND;
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Text columns use the shared trim-and-copy rule: NULL copies nothing, and
					// text longer than its target array makes Buffer.BlockCopy throw.
					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);

					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);

					Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()),0
								,f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings,0
								,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);

					// The same Int16 range rule and double-to-long rounding as the other loaders
					// apply to the multiplier, flag and issue capital fields here.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier				= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier			= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital					= Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime					= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime				= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag					= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag			= Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}	
			return 0;
		}

	}
}
