/*
 * Reads Tullett FX option scrip records from the TullettFXOptionScripMaster table through
 * CDataLayer. It returns them as CTickerPlantTullettScripInfo objects, GetQuote structures or
 * plain string lists for client lookups. Each query method writes its SQL into m_strQueryString,
 * runs it, reads the rows through the one shared m_objDataReader field and closes that reader
 * before it returns normally, so overlapping calls on one instance would overwrite each other's
 * query and reader. Lookups by FTCode and exchange symbol are cached in m_objScripInfoHashtable
 * under a key from CreateKey. The list methods narrow step by step over sCntCodDes, sProdCode,
 * sInsCodDes and sLongDesc, the same columns the bulk load filters on.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;

using TickerPlant_Common;

namespace TickerPlant_Tullett
{
	/// <summary>
	/// This class provides Function to get the Tullett FX/Option scrip Information.
	/// </summary>
	public class CTullettFXOptionScripInfo
	{
		#region Variable Declaration
		/// <summary>
		/// Holds the SQL text of the latest query. Every query method overwrites it before calling
		/// ExecuteQuery, so its value means something only inside the current call.
		/// </summary>
		private string m_strQueryString = "";
		/// <summary>
		/// Taken from CDataLayer.DataLayer when this object is created. Every query in the class
		/// goes through its ExecuteQuery; the result is cast to OleDbDataReader, and each method
		/// skips reading when it is null.
		/// </summary>
		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
		/// <summary>
		/// Reader for the query in progress, shared by all methods. Each method assigns it, reads
		/// it and closes it, so nothing should expect it to still hold an open result between
		/// calls.
		/// </summary>
		private OleDbDataReader m_objDataReader;
		/// <summary>
		/// Cache of scrip objects keyed by the four-part detail key from CreateKey. Only
		/// GetTulletFXOptionScripInfo(int, byte[], ref ...) adds to it and nothing in this class
		/// removes entries, so a cached object lives as long as this instance and later database
		/// changes to its row are not seen through it.
		/// </summary>
		private Hashtable m_objScripInfoHashtable = new Hashtable();
		#endregion

		#region Interface Function Definition
		/// <summary>
		/// Function is used to get the Time  Tullett FXOption Scrip was Updated last time. 
		/// This value is stored in BroadCast Memory. It is used cross check whether 
		/// same latest Scrip Information The vendor is sending. If yes, 
		/// then it should not send the same message to client.
		/// </summary>
		/// <returns>Time in Integer value.</returns>
		public int GetMaxLastUpdateTime()
		{
			// Stays 0 in several cases: ExecuteQuery returns null, the table is empty (MAX over no
			// rows gives one NULL row), or every nLstUpdTim is NULL. Callers get 0 rather than an
			// error in all of these cases.
			int lnMaxTime = 0;
			// The aggregate returns exactly one row whose column is aliased maxtime, which is the
			// name the ordinal lookup below searches for.
			m_strQueryString = "select max(nLstUpdTim) as maxtime from TullettFXOptionScripMaster";
			// No using block wraps this reader. The Close and Dispose below run only when the loop
			// finishes without an exception.
			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
			
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// The NULL test is needed because GetInt32 throws on a NULL column. The column
					// must also be a 32-bit integer type for GetInt32 to succeed.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						lnMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				// Close then Dispose release the result set before the next method reuses the
				// shared reader field.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// A stored maximum of 0 and an empty table both return 0, so 0 cannot be read as proof
			// that rows exist.
			return lnMaxTime;
		}

		/// <summary>
		/// Works like GetMaxLastUpdateTime but with MIN over nLstUpdTim. It returns the earliest
		/// stored update time, or 0 when the reader is null, the table is empty or the minimum is
		/// NULL.
		/// </summary>
		public int GetMinLastUpdateTime()
		{
			int lnMinTime = 0;
			// The alias mintime must match the name passed to GetOrdinal below, or the lookup
			// throws.
			m_strQueryString = "select min(nLstUpdTim) as mintime from TullettFXOptionScripMaster";
			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
			
			if(m_objDataReader != null)
			{
				// An aggregate with no GROUP BY yields one row, so this loop body runs at most
				// once.
				while(m_objDataReader.Read())
				{
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						lnMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// As with the maximum, a real minimum of 0 looks the same as no data.
			return lnMinTime;
		}
		#endregion		

		#region Internal Function Declaration
		/// <summary>
		/// Function is used to create the Scrip Information Primary Key.
		/// PrimaryKey = SegmentId | InstrumentType | FTCode
		/// </summary>
		/// <param name="f_nSegmentId">Integer</param>
		/// <param name="f_nInstrumentType">Integer</param>
		/// <param name="f_nFTCode">Integer</param>
		/// <param name="f_strTulletFXOptionScripInfoKey">Refernced String</param>
		/// <returns>0 on Success</returns>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,ref string f_strTulletFXOptionScripInfoKey)
		{
			// Joins the three numbers in decimal with '|'. Adding a char to a string concatenates
			// text rather than adding numbers, so segment 5, instrument type 3 and FTCode 1001
			// give "5|3|1001". A negative value keeps its minus sign, for example "-1|3|1001".
			f_strTulletFXOptionScripInfoKey = f_nSegmentId.ToString() + 
				                             '|' + 
											 f_nInstrumentType.ToString() +
					                         '|' + 
											 f_nFTCode.ToString();
			// Returns 0 for any inputs. The key reaches the caller only through the ref parameter,
			// which is overwritten whatever it held before.
			return 0;
		}

		/// <summary>
		/// Function is used to create the Scrip Detail Primary Key.
		/// PrimaryKey = SegmentId | InstrumentType | FTCode | ExchangeSymbol
		/// </summary>
		/// <param name="f_nSegmentId">Integer</param>
		/// <param name="f_nInstrumentType">Integer</param>
		/// <param name="f_nFTCode">Integer</param>
		/// <param name="f_btExchangeSymbol">Byte Array</param>		
		/// <param name="f_strTulletFXOptionScripDetailKey">Refernced String</param>
		/// <returns>0 on Success</returns>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strTulletFXOptionScripDetailKey)
		{
			// Same layout as the three-part key, with a fourth field: the text
			// CCommonFunctions.RemoveTrailingNullChar produces from the exchange-symbol bytes. For
			// example 5, 3, 1001 and a symbol that converts to "XYZ" give "5|3|1001|XYZ". Two byte
			// arrays that convert to the same text yield the same key, which is how the cache
			// finds an earlier lookup.
			f_strTulletFXOptionScripDetailKey = f_nSegmentId.ToString() + 
												'|' +
				                                f_nInstrumentType.ToString() +
												'|' +
												f_nFTCode.ToString() +
												'|' +
												CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
			// Returns 0 for any inputs.
			return 0;
		}

		/// <summary>
		/// Function is used to get the Scrip Information from the Databse. 
		/// This function should be called to fill the value the Brodacast Memory on Intialization.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Objectof CTickerPlantPortFolioInfo</param>
		/// <param name="f_objLinkListTulletFXOptionScripMaster">Linklist Object of CTickerPlantTullettScripInfo</param>
		/// <returns>0 on Success</returns>
		public short GetTulletFXOptionScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTulletFXOptionScripMaster)
		{
			// Fills the caller's list from the portfolio's filters. On -1 from the callee it
			// writes a STOP entry to the error log and passes -1 up; otherwise it returns 0. The
			// list is passed by ref, but the callee only appends nodes to it and never replaces
			// it.
			if(-1 == GetTulletFXOptionAllInfoLinkList(ref f_objLinkListTulletFXOptionScripMaster, f_objTickerPlantPortFolioInfo))
			{
				CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFXOptionScripInfo()","GetTulletFXOptionAllInfoLinkList() Failed.", (short)EnumErrorType.STOP);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Function is used to Insert the Scrip Information into Linklist Object. 
		/// </summary>
		/// <param name="f_objLinkListTulletFXOptionScripMaster">Reference Linklist Object of CTickerPlantTullettScripInfo</param>
		/// <param name="f_objTickerPlantPortFolioInfo">Objectof CTickerPlantPortFolioInfo</param>
		/// <returns>0 on Success</returns>
		public short GetTulletFXOptionAllInfoLinkList(ref CLINKLIST f_objLinkListTulletFXOptionScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
		{
			// Assigned a new object for each row, so every node in the list is a separate
			// instance.
			CTickerPlantTullettScripInfo objTickerPlantTulletScripInfo;

			// The four portfolio byte fields become text through
			// RemoveTrailingNullCharAndHandleSingleQoute, and that text is placed inside quoted
			// SQL literals below.
			string lstrSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string lstrCountryCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCountry);
			string lstrProductcode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btProductCode);
			// lstrLongDescription is read from m_btInstrumentCodeDescription and is later compared
			// with sInsCodDes, not with sLongDesc.
			string lstrLongDescription = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrumentCodeDescription);
			
			// Any code symbol other than "ALL" is used as a substring search on sLongDesc; symbol
			// "EUR" matches every sLongDesc that contains EUR. "ALL" instead selects rows by exact
			// sCntCodDes, sProdCode and sInsCodDes, the same three columns
			// GetTullettFXOptionLongDescription filters on.
			if(lstrSymbol != "ALL")
			{
				m_strQueryString = "select * from TullettFXOptionScripMaster where sLongDesc like '%" + lstrSymbol + "%'";
			}
			else
			{
				// All three conditions must hold on the same row, so a combination that exists in
				// no single row loads nothing.
				m_strQueryString = "select * from TullettFXOptionScripMaster where sCntCodDes = '" + lstrCountryCode + "' and sProdCode = '" + lstrProductcode + "' and sInsCodDes = '" + lstrLongDescription +"'";
			}


			// When the reader is null the loop is skipped and the method still returns 0, so to
			// the caller an empty list and a query that returned no reader look alike.
			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				// The using statement covers the while loop. If a row read throws, the reader is
				// disposed as the exception leaves the method.
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();

					// Every node carries the Tullett FX option segment and instrument type in its
					// header whatever the row holds. No other header field is set here.
					objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)EnumInformationMessageSegmentID.TULLETT_FX_OPTION_SCRIP_INFORMATION;
					objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)EnumInformationMessageInstrumentType.TULLETT_FX_OPTION;
					// GetInt32 needs a non-NULL 32-bit integer column. A NULL nFTCode throws and
					// ends the whole load, leaving the nodes already added in the list.
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					
					// Each text column goes through the same steps. It is read as an object,
					// ToString gives "" for DBNull, and Trim drops surrounding spaces. The ASCII
					// bytes are then copied into the front of the existing array. ASCII writes one
					// byte per character and turns non-ASCII characters into '?', so the string
					// Length equals the byte count: "EURUSD" copies 6 bytes and leaves the rest of
					// m_btSymbol as it was. Buffer.BlockCopy throws if the text is longer than the
					// target array.
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
					// sLongDesc is the column searched with LIKE when the portfolio symbol is not
					// "ALL", so the text copied here is the value that matched.
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					// Dates, rates and other counts come from integer columns read with GetInt32.
					// That call throws on NULL or on a non-integer column type, so each of these
					// columns must hold a value for the row to load.
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
					// Convert.ToInt16 throws OverflowException for a value outside -32768 to
					// 32767, so a stored price multiplier of 40000 stops the load. The same holds
					// for the update and real-time process flags below.
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					// nIssueCap is read as a double and Convert.ToInt64 rounds it to the nearest
					// whole number, with halves going to the even neighbour: 2.5 becomes 2 and 3.5
					// becomes 4. A value beyond the long range throws OverflowException.
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					// This is the column that GetMaxLastUpdateTime and GetMinLastUpdateTime
					// aggregate.
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));

					// Nodes are appended in the order the reader returns rows. The query has no
					// ORDER BY, so the database decides that order.
					f_objLinkListTulletFXOptionScripMaster.AddNode(objTickerPlantTulletScripInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// Returns 0 on every path shown, including a null reader and zero matching rows.
			return 0;
		}
		#endregion

		#region Interface Function Definition
		/// <summary>
		/// Looks up one scrip by FTCode and exchange symbol, first in m_objScripInfoHashtable and
		/// then in the database, and hands the object back through the ref parameter. It returns 0
		/// when an object was found and -1 when FTCode is 0 or nothing matched; on a miss the ref
		/// parameter keeps whatever the caller passed. A cache hit hands out the stored object
		/// itself, so a caller that changes its fields changes what every later caller gets.
		/// </summary>
		public short GetTulletFXOptionScripInfo(int f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			// Records whether a result was found. It starts at 0 and is set to
			// EnumErrorDefinition.TRUE on a cache hit or after a row is copied; the final test
			// turns that into 0 or -1.
			short lnRetVal = 0;
			string lstrInfoKey = "";

			// FTCode 0 is rejected before any key is built or query run, so it never reaches the
			// cache or the database.
			if(f_nFTCode == 0)
			{
				CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFXOptionScripInfo()","FTCode Zero Found ", (short)EnumErrorType.STOP);
				return -1;
			}

			// The key includes the exchange symbol, so one FTCode with two different exchange
			// symbols gives two keys and two separate cache entries.
			if(-1 == CreateKey((int)EnumInformationMessageSegmentID.TULLETT_FX_OPTION_SCRIP_INFORMATION, 
				(int)EnumInformationMessageInstrumentType.TULLETT_FX_OPTION, 
				f_nFTCode, 
				f_btExchangeSymbol, 
				ref lstrInfoKey))
			{
				CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFXOptionScripInfo()","CreateKey() Failed.", (short)EnumErrorType.STOP);
				return -1;
			}

			// A hit skips the query entirely. Database changes made after the first lookup are not
			// seen for that key.
			if(m_objScripInfoHashtable.Contains(lstrInfoKey))
			{
				lnRetVal = (short)EnumErrorDefinition.TRUE;
				// The Hashtable stores plain objects, so the value is cast back. The caller
				// receives the cached instance, not a copy.
				f_objTickerPlantTulletScripInfo = (CTickerPlantTullettScripInfo)m_objScripInfoHashtable[lstrInfoKey];
			}
			else
			{
				// The FTCode is inserted as a bare number, and the exchange symbol, turned into
				// text by RemoveTrailingNullCharAndHandleSingleQoute, is matched exactly against
				// sExSymbol. GetTullettGetQuoteFXOptionScripInfo builds the same filter, so both
				// see the same rows for a given pair.
				m_strQueryString = "select * from TullettFXOptionScripMaster where nFTCode = " +f_nFTCode+ " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";
				m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
				if(m_objDataReader != null)
				{
					using(m_objDataReader)
					while(m_objDataReader.Read())
					{
						// The first row gets a new object, so an object already held in the
						// cache under another key is never refilled.
						if (0 == lnRetVal)
						{
							f_objTickerPlantTulletScripInfo = new CTickerPlantTullettScripInfo();
						}
						
						// When several rows match, the second and later rows are written into the
						// object made for the first row, so the last row's values are the ones
						// kept.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)EnumInformationMessageSegmentID.TULLETT_FX_OPTION_SCRIP_INFORMATION;
						f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)EnumInformationMessageInstrumentType.TULLETT_FX_OPTION;
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						
						// Text fields follow the same copy steps as in the bulk load: trimmed
						// ASCII bytes go into the front of the existing array, a NULL column
						// copies zero bytes, and text longer than the array throws.
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
						Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
						// The same narrowing rules apply as in the bulk load. Convert.ToInt16
						// throws above 32767, and the issue capital double is rounded to the
						// nearest long with halves to even.
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
						f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
						// Set only after the whole row has been copied. If any read above throws,
						// the exception leaves the method before the object reaches the cache.
						lnRetVal = (short)EnumErrorDefinition.TRUE;

						// The Contains test keeps Hashtable.Add from throwing on a second matching
						// row, which would try to add the same key again. The object stored is the
						// one filled by the first row and refilled by any later rows.
						if(!m_objScripInfoHashtable.Contains(lstrInfoKey))
						{
							m_objScripInfoHashtable.Add(lstrInfoKey,f_objTickerPlantTulletScripInfo);
						}
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}
			// Success means lnRetVal equals 1. A cache miss with no rows, or a null reader, leaves
			// it at 0 and yields -1 without an error-log entry.
			if(lnRetVal == 1)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// This function is used to fill the Tullet FXOption Symbol in the ArrayList.
		/// This function will be called a GetQuote request comes and the FTCode And Exchange
		/// Symbol is given in the Request Packet and the Client wants lite weigh Scrip Information.
		/// </summary>
		/// <param name="f_strArrayList">Reference object of ArrayList.</param>
		/// <returns></returns>		
		public short GetTulletFXOptionSymbol(ref ArrayList f_strArrayList)
		{
			// Holds each value just long enough to add it. The list receives trimmed text, with ""
			// for a NULL column.
			string lstrSymbolDescription = "";

			// DISTINCT applies to the selected row and the parentheses only group the column, so
			// each different sSymbol is returned once. The alias Symbol is the name read back
			// below.
			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettFXOptionScripMaster  ";

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					lstrSymbolDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim(); 
					// Items are appended after whatever the caller's list already holds. Nothing
					// is cleared first, so calling twice with one list puts each symbol in it
					// twice.
					f_strArrayList.Add(lstrSymbolDescription);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// Returns 0 whether the query gave rows, gave none or returned no reader.
			return 0;
		}

		/// <summary>
		/// Function is used to get the Objet of Struct for Get Quote PRocessing. 
		/// </summary>
		/// <param name="f_nFTCode">FTCode of the Report.</param>
		/// <param name="f_btExchangeSymbol">Exchange symbol of the Reort.</param>
		/// <param name="f_objGetQuoteScripDataInfo">Reference Object of Struct CGetQuoteScripData.</param>
		/// <returns></returns>
		public short GetTullettGetQuoteFXOptionScripInfo(int f_nFTCode, Byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			// As in the cached lookup, FTCode 0 is logged with STOP severity and answered with -1
			// before any query runs.
			if(f_nFTCode == 0)
			{
				CErrorLog.WriteLog("TullettScripInfo.cs", " GetTullettGetQuoteFXOptionScripInfo()","FTCode Zero Found ", (short)EnumErrorType.STOP);
				return -1;
			}

			// This method neither reads nor fills m_objScripInfoHashtable, so every call queries
			// the database.
			m_strQueryString = "select * from TullettFXOptionScripMaster where nFTCode = " +f_nFTCode+ " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";
			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					// This method assigns new arrays sized to the trimmed text instead of copying
					// into existing arrays. A value "AB" gives a two-byte array, a NULL column
					// gives an empty array, and no length limit applies.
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
					// Only these three integer fields are read, and GetInt32 throws if any of them
					// is NULL. Symbol, settlement date and the multipliers are not set here.
					f_objGetQuoteScripDataInfo.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objGetQuoteScripDataInfo.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objGetQuoteScripDataInfo.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// Returns 0 even when no row matched. In that case the caller's structure keeps its
			// earlier contents, so a zero return does not show that a row was found.
			return 0;
		}
		/// <summary>
		/// This function is called when the Quick Watch request comes and the client have given the Symbol and the Symbol Description in 
		/// request and the client will send a normal information packet and will get the scrip information.
		/// </summary>
		/// <param name="f_strSymbol">Symbol value for which we have to search in the TullettFXOptionScripMaster.</param>
		/// <param name="f_strSymbolDescription">SymbolDescription value for which we have to search in the TullettFXOptionScripMaster.</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Object of CTickerPlantTullettScripInfo in which we fill the record of TullettFXOptionScripMaster.</param>
		/// <returns></returns>
		public short GetTullettFXOptionForQuickWatch(string f_strSymbol, string f_strSymbolDescription, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			// f_strSymbol must equal sCntCodDes exactly, and f_strSymbolDescription is searched
			// for as a substring of sLongDesc. Both pass through EscapeSqlValue first, so a quote
			// inside either stays part of its literal. A null argument becomes empty text in the
			// concatenation, giving sCntCodDes = '' and like '%%'.
			m_strQueryString = "select * from TullettFXOptionScripMaster where sCntCodDes = '" + EscapeSqlValue(f_strSymbol) + "' and sLongDesc like '%" + EscapeSqlValue(f_strSymbolDescription) + "%'";

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{					
					// The caller's object is filled in place and must already exist with its byte
					// arrays allocated, because no new object is made here. When several rows
					// match, each overwrites the previous one's values.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)EnumInformationMessageSegmentID.TULLETT_FX_OPTION_SCRIP_INFORMATION;
					f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)EnumInformationMessageInstrumentType.TULLETT_FX_OPTION;
					// GetInt32 throws on a NULL nFTCode, as in the other fill methods.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktGrp")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktGrpDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStub")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sStubDesc")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurrCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCurCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntryCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCntCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasisCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBasCodDes")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sProdCode")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDesc")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShtDesc")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupnRate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim()), 0, f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRatings")).ToString().Trim().Length);
					// Same narrowing rules as the other fill methods: values outside the short
					// range throw, and issue capital is rounded to the nearest long with halves to
					// even.
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital = Convert.ToInt64(m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueCap")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag")));
					f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag")));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// Returns 0 whether or not a row matched, so the result alone does not tell the caller
			// the object was filled.
			return 0;
		}
		/// <summary>
		/// This function will fill the Tullet FXOption Symbol in the Arraylist coming as input parameter.
		/// </summary>
		/// <param name="f_ArrayListSymbol">Refernece Object of ArrayList.</param>
		/// <returns></returns>
		public short GetTullettFXOptionSymbol(ref ArrayList f_ArrayListSymbol)
		{
			// Runs the same query as GetTulletFXOptionSymbol and gives the same result: each
			// distinct trimmed sSymbol is appended to the caller's list.
			string lstrSymbolDescription;

			m_strQueryString = "select distinct(sSymbol) as Symbol from TullettFXOptionScripMaster  ";
			
			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					lstrSymbolDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim(); 
					// Existing list contents are kept, and new symbols go after them in the order
					// the database returns them.
					f_ArrayListSymbol.Add(lstrSymbolDescription);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		/// <summary>
		/// This function will fill the Tullet FXOption Exchange Symbols of the given Symbol in the Arraylist coming as input parameter.
		/// </summary>
		/// <param name="f_strSymbol">Symbol for which the Exchange Symbols are required.</param>
		/// <param name="f_strArrayList">Refernece Object of ArrayList.</param>
		/// <returns></returns>
		public short GetTullettFXOptionSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
		{
			string lstrSymbolDescription = "";

			// Lists the distinct sExSymbol values for one exact sSymbol. The symbol passes through
			// EscapeSqlValue, so A'B is sent as 'A''B' and compared as A'B. A symbol with no rows
			// leaves the list as it was and still returns 0.
			m_strQueryString = "select distinct(sExSymbol) as ExSymbol from TullettFXOptionScripMaster where sSymbol = '" + EscapeSqlValue(f_strSymbol) + "'";

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					// The values added are trimmed sExSymbol texts, with "" for a NULL column.
					lstrSymbolDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ExSymbol")).ToString().Trim(); 
					f_strArrayList.Add(lstrSymbolDescription);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Function is used to fill the Country Code Descriptionin the ArrayList coming in Input parameter.
		/// This function will be called a client sends a request for getting the Instrument wise scrip information. (2nd Type of Request)
		/// </summary>
		/// <param name="f_nArrayList">Refernced Object of ArrayList.</param>
		/// <returns>0 on Success</returns>
		public short GetTullettFXOptionCountryCode(ref ArrayList f_nArrayList)
		{
			string lstrCountryCode;

			// First step of the narrowing chain: the distinct sCntCodDes values. Callers can pass
			// these back as f_strCountryCode to GetTullettFXOptionProductCode and the later steps.
			m_strQueryString = "select distinct(sCntCodDes) as CountryCodeDescr from TullettFXOptionScripMaster  ";

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					// Values are trimmed and appended in reader order after any existing items.
					// The query asks for no sort.
					lstrCountryCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("CountryCodeDescr")).ToString().Trim();
				    f_nArrayList.Add(lstrCountryCode);
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Function is used to fill the Product Code in the ArrayList coming in Input parameter. 
		/// This function will be called a client sends a request for getting the Instrument wise scrip information. (3rd Type of Request)
		/// </summary>
		/// <param name="f_strCountryCode">Country Code for which the Product Code need to be search.</param>
		/// <param name="f_nArrayList">Refernced Object of ArrayList.</param>
		/// <returns>0 on Success</returns>
		public short GetTullettFXOptionProductCode(string f_strCountryCode, ref ArrayList f_nArrayList)
		{
			string lstrProductCode;

			// Second step: distinct sProdCode values for one exact sCntCodDes, such as one
			// returned by GetTullettFXOptionCountryCode. An unknown value gives no rows and leaves
			// the list unchanged.
			m_strQueryString = "select distinct(sProdCode) as ProductCode from TullettFXOptionScripMaster where sCntCodDes = '" + EscapeSqlValue(f_strCountryCode) + "'";

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					lstrProductCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ProductCode")).ToString().Trim();
					f_nArrayList.Add(lstrProductCode);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// This function will fill the Tullet FXOption Instrument Code Discription in the Arraylist coming as input parameter.
		/// This function will be called a client sends a request for getting the Instrument wise scrip information. (4th Type of Request) 
		/// </summary>
		/// <param name="f_strCountryCode">Country Code for which Instrument Code Description need to be search.</param>
		/// <param name="f_strProductCode">Product Code for which Instrument Code Description need to be search.</param>
		/// <param name="f_nArrayList">Refernced Object of ArrayList.</param>
		/// <returns>0 on Success</returns>
		public short GetTullettFXOptionInstrumentCodeDescription(string f_strCountryCode, string f_strProductCode, ref ArrayList f_nArrayList)
		{
			string lstrInstrumentCodeDescription;
			// Third step: distinct sInsCodDes values for an exact sCntCodDes and sProdCode pair.
			// Both must match on the same row, so a product code that exists only under a
			// different sCntCodDes adds nothing.
			m_strQueryString = "select distinct(sInsCodDes) as InstCodDesc from TullettFXOptionScripMaster where sCntCodDes = '" + EscapeSqlValue(f_strCountryCode) + "' and sProdCode = '" + EscapeSqlValue(f_strProductCode) + "'";

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					lstrInstrumentCodeDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("InstCodDesc")).ToString().Trim();
					f_nArrayList.Add(lstrInstrumentCodeDescription);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Function is used to fill the Description of the of the Symbol in the ArrayList coming in Input parameter.
		/// This function will be called a client sends a request for getting the Instrument wise scrip information. (5th Type of Request) 
		/// </summary>
		/// <param name="f_strCountryCode">Country Code for which Description need to be search.</param>
		/// <param name="f_strProductCode">Product Code for which Description need to be search.</param>
		/// <param name="f_strInstrumentCode">Instrument Code for which Description need to be search.</param>
		/// <param name="f_nArrayList">Refernced Object of ArrayList.</param>
		/// <returns>0 on Success</returns>
		public short GetTullettFXOptionLongDescription(string f_strCountryCode, string f_strProductCode, string f_strInstrumentCode, ref ArrayList f_nArrayList)
		{
			string lstrSymbolDescription;

			// Fourth step: distinct sLongDesc values for an exact sCntCodDes, sProdCode and
			// sInsCodDes triple. The "ALL" branch of GetTulletFXOptionAllInfoLinkList filters on
			// these same three columns, so a triple chosen through these list methods selects the
			// same rows there.
			m_strQueryString = "select distinct(sLongDesc) as LongDescr from TullettFXOptionScripMaster where sCntCodDes = '" + EscapeSqlValue(f_strCountryCode)  + "' and sProdCode = '" + EscapeSqlValue(f_strProductCode) + "' and sInsCodDes = '" + EscapeSqlValue(f_strInstrumentCode) + "'" ;

			m_objDataReader = ((OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString));
				
			if(m_objDataReader != null)
			{
				using(m_objDataReader)
				while(m_objDataReader.Read())
				{
					lstrSymbolDescription = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("LongDescr")).ToString().Trim(); 
					// Each long description is trimmed and added after any items already in the
					// caller's list.
					f_nArrayList.Add(lstrSymbolDescription);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion

		#region Private Function Definition
		/// <summary>
		/// Doubles the single quotes of a value that is put into a quoted SQL literal.
		/// </summary>
		/// <param name="f_strValue">Value to escape, may be null.</param>
		/// <returns>Escaped value, or null for null.</returns>
		private static string EscapeSqlValue(string f_strValue)
		{
			// Null passes through unchanged. When the result is concatenated into a query string
			// it becomes empty text, and the literal reads ''.
			if(f_strValue == null)
			{
				return null;
			}
			// Each single quote is doubled, which is how a quote is written inside an SQL string
			// literal: it's becomes it''s, and text with no quotes comes back as it was. Other
			// characters are left alone, including % and _, so in the LIKE searches they still act
			// as wildcards.
			return f_strValue.Replace("'", "''");
		}

		/// <summary>
		/// Copies one scrip object into a tagInfoFeedTullettScripInfo. Header numbers are copied as
		/// values. Each text field gets a new array with the length given by its length enum
		/// member, and exactly that many bytes are copied into it from the object's array. The
		/// parameter is passed by ref, so the new arrays and values land in the caller's variable.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo, ref tagInfoFeedTullettScripInfo f_stInfoFeedTullettScripInfo)
		{
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// MsgVersion gets 12 bytes but is filled with EnumInformationMessageMsgVersion.LENGTH
			// bytes. Buffer.BlockCopy throws if that count exceeds 12 or the source array's
			// length, and any bytes past the count stay zero.
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgVersion, 0, (int)EnumInformationMessageMsgVersion.LENGTH);
			f_stInfoFeedTullettScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedTullettScripInfo.ScripDetail.FTCode = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;
			// New byte arrays start as all zeros, and each copy below fills the full enum length.
			// Each text field therefore ends up equal to the first N bytes of the object's array,
			// including any trailing zero bytes.
			f_stInfoFeedTullettScripInfo.ScripDetail.Symbol = new byte[(int)EnumInformationMessageFTCodeKeyLength.SYMBOL];
			f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol = new byte[(int)EnumInformationMessageFTCodeKeyLength.EXCHANGE_SYMBOL];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup = new byte[(int)EnumInformationMessageTullettFXOptionLength.MARKET_GROUP];
			f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.MARKET_GROUP_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode = new byte[(int)EnumInformationMessageTullettFXOptionLength.INSTRUMENT_CODE];
			f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.INSTRUMENT_CODE_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.Stub = new byte[(int)EnumInformationMessageTullettFXOptionLength.STUB];
			f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.STUB_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode = new byte[(int)EnumInformationMessageTullettFXOptionLength.CURRENCY_CODE];
			f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.CURRENCY_CODE_DESCRIPION];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode = new byte[(int)EnumInformationMessageTullettFXOptionLength.COUNTRY_CODE];
			f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.COUNTRY_CODE_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode = new byte[(int)EnumInformationMessageTullettFXOptionLength.BASIS_CODE];
			f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.BASIS_CODE_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode = new byte[(int)EnumInformationMessageTullettFXOptionLength.PRODUCT_CODE];
			f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.LONG_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription = new byte[(int)EnumInformationMessageTullettFXOptionLength.SHORT_DESCRIPTION];
			f_stInfoFeedTullettScripInfo.ScripDetail.ISIN = new byte[(int)EnumInformationMessageTullettFXOptionLength.ISIN];
			// Each source array must be at least as long as its enum length, or Buffer.BlockCopy
			// throws ArgumentException. Source bytes past that length are not copied.
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Symbol, 0, (int)EnumInformationMessageFTCodeKeyLength.SYMBOL);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ExchangeSymbol, 0, (int)EnumInformationMessageFTCodeKeyLength.EXCHANGE_SYMBOL);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroup, 0, (int)EnumInformationMessageTullettFXOptionLength.MARKET_GROUP);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.MarketGroupDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.MARKET_GROUP_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCode, 0, (int)EnumInformationMessageTullettFXOptionLength.INSTRUMENT_CODE);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.InstrumentCodeDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.INSTRUMENT_CODE_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Stub, 0, (int)EnumInformationMessageTullettFXOptionLength.STUB);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.StubDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.STUB_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCode, 0, (int)EnumInformationMessageTullettFXOptionLength.CURRENCY_CODE);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CurrencyCodeDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.CURRENCY_CODE_DESCRIPION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CountryCode, 0, (int)EnumInformationMessageTullettFXOptionLength.COUNTRY_CODE);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.CountryCodeDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.COUNTRY_CODE_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.BasisCode, 0, (int)EnumInformationMessageTullettFXOptionLength.BASIS_CODE);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.BasisCodeDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.BASIS_CODE_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ProductCode, 0, (int)EnumInformationMessageTullettFXOptionLength.PRODUCT_CODE);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.LongDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.LONG_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ShortDescription, 0, (int)EnumInformationMessageTullettFXOptionLength.SHORT_DESCRIPTION);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, f_stInfoFeedTullettScripInfo.ScripDetail.ISIN, 0, (int)EnumInformationMessageTullettFXOptionLength.ISIN);
			f_stInfoFeedTullettScripInfo.ScripDetail.CouponRate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate;
			f_stInfoFeedTullettScripInfo.ScripDetail.MaturityDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
			f_stInfoFeedTullettScripInfo.ScripDetail.SettlementDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate;
			f_stInfoFeedTullettScripInfo.ScripDetail.ListingDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate;
			// Tenor and Ratings are allocated and copied after the date fields but follow the same
			// rule: the full enum length is copied from the source array.
			f_stInfoFeedTullettScripInfo.ScripDetail.Tenor = new byte[(int)EnumInformationMessageTullettFXOptionLength.TENOR];
			f_stInfoFeedTullettScripInfo.ScripDetail.Ratings = new byte[(int)EnumInformationMessageTullettFXOptionLength.RATINGS];
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Tenor, 0, (int)EnumInformationMessageTullettFXOptionLength.TENOR);
			Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, f_stInfoFeedTullettScripInfo.ScripDetail.Ratings, 0, (int)EnumInformationMessageTullettFXOptionLength.RATINGS);
			// The remaining numeric fields are assigned one to one with no conversion in this
			// method.
			f_stInfoFeedTullettScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier;
			f_stInfoFeedTullettScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier;
			f_stInfoFeedTullettScripInfo.ScripDetail.FaceValue = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue;
			f_stInfoFeedTullettScripInfo.ScripDetail.IssueCapital = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital;
			f_stInfoFeedTullettScripInfo.ScripDetail.CreationTime = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime;
			f_stInfoFeedTullettScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime;
			// UpdateFlag and RealtimeProcessFlag receive the values that were narrowed with
			// Convert.ToInt16 when the row was loaded.
			f_stInfoFeedTullettScripInfo.ScripDetail.UpdateFlag = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag;
			f_stInfoFeedTullettScripInfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag;
			// Returns 0 on every path. A failure shows up only as an exception from one of the
			// copies above.
			return 0;
		}
		#endregion
	}
}
