/*
 * Reads scrip records from the GeneralFeedRBIREFRATEScripMaster table through the shared
 * CDataLayer and turns them into CTickerPlantGeneralFeedScripInfo objects, key strings and lists
 * of distinct names. Each query method writes its SQL text into the shared query field and runs it
 * through ExecuteQuery. It then walks the returned OleDbDataReader to the end and closes and
 * disposes it before returning. Because that reader field is shared, calls on one instance must
 * not overlap. Only the FTCode-and-symbol lookup uses the Hashtable: it checks it with a key from
 * CreateKey and stores a new entry on a database hit, so repeat lookups skip the query. Most
 * methods return 0 and report results through ref parameters; the FTCode lookup and the portfolio
 * wrapper use -1 for failure.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_GeneralFeed
{
	/// <summary>
	/// Summary description for CGeneralFeedRBIRefRateScripInfo.
	/// </summary>
	public class CGeneralFeedRBIRefRateScripInfo
	{
		/// <summary>
		/// Scrip Repository.
		/// </summary>
		private
			Hashtable
			m_objScripInfoHashtable = new Hashtable();

		/// <summary>
		/// Query.
		/// </summary>
		private
			string
			m_strQueryString = "";

		/// <summary>
		/// DataReader. Used to pull data from DataBase.
		/// </summary>
		private	
			OleDbDataReader
			m_objDataReader;

		/// <summary>
		/// DataLayer. Used to get Database Connection.
		/// </summary>
		private	
			CDataLayer
			m_objDataLayer = CDataLayer.DataLayer;

		/// <summary>
		/// Doubles single quotes so that a value can be placed inside a quoted SQL literal.
		/// </summary>
		private static string EscapeQueryValue(string f_strValue)
		{
			// A null argument maps to an empty string, so the query compares the column against an
			// empty literal instead of failing on Replace.
			if (f_strValue == null)
				return "";
			// Each single quote becomes two, which SQL reads back as one literal quote: the value
			// A'B becomes A''B, so the surrounding quoted literal ends only where the query text
			// intends. Only quotes are changed; in the LIKE query a percent sign or underscore in
			// the value keeps its wildcard meaning.
			return f_strValue.Replace("'", "''");
		}

		/// <summary>
		/// Returns the largest nLstUpTm in the table. It returns 0 when the table is empty, because
		/// MAX then yields NULL, and also when ExecuteQuery returns null. Example: rows with
		/// nLstUpTm 100, 250 and 175 give 250. The aggregate query yields a single row, so the loop
		/// body runs once.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			// 0 is the fallback for both the NULL aggregate and a null reader, so a caller cannot
			// tell an empty table from a stored update time of 0.
			int nLastUpdateTime = 0;
			// As in every method here, the query is stored in the shared field before running, so
			// after a call the field holds the last SQL text sent.
			m_strQueryString = "select max(nLstUpTm) as maxtime from GeneralFeedRBIREFRATEScripMaster";
			// ExecuteQuery's result is cast to OleDbDataReader; a null result passes through the
			// cast unchanged and is handled by the check below.
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			// When ExecuteQuery gives null, both the loop and the close are skipped and 0 is
			// returned.
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// The IsDBNull check is needed because GetInt32 throws on a NULL value, and
					// MAX over zero rows produces exactly that NULL. GetInt32 also expects the
					// aggregate to come back as a 32-bit integer column.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}		
				// Releases the reader before the shared field is overwritten by the next query
				// method.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return (nLastUpdateTime);
		}

		/// <summary>
		/// Works like GetMaxLastUpdateTime but uses MIN. For nLstUpTm values 100, 250 and 175 it
		/// returns 100. It returns 0 for an empty table or a null reader. Together with the maximum
		/// it gives the range of update times stored in the table.
		/// </summary>
		public int GetMinLastUpdateTime()
		{
			int nLastUpdateTime = 0;
			m_strQueryString = "select min(nLstUpTm) as mintime from GeneralFeedRBIREFRATEScripMaster";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// Same NULL guard as the maximum: MIN over zero rows yields NULL, which would
					// make GetInt32 throw.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}		
				// The reader is closed on every non-null path, so the next query method can reuse
				// the reader field.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return (nLastUpdateTime);
		}

		/// <summary>
		/// Builds a three-part key by joining the segment id, instrument type and FTCode with '|'
		/// in that order. For 47, 4 and 1234 the key is "47|4|1234". The result goes out through
		/// the ref parameter and the method returns 0. The Hashtable lookup in this class builds
		/// its keys with the four-part overload, not this one.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType, int f_nFTCode, ref string f_strGeneralFeedMoneyMarketsScripInfoKey)
		{
			// Adding a char to a string concatenates it as text, so each int appears in decimal
			// form from ToString, separated by a literal '|'. Negative values keep their minus
			// sign, so a segment id of -5 starts the key with "-5|".
			f_strGeneralFeedMoneyMarketsScripInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Four-part variant: the same segment, instrument type and FTCode parts followed by the
		/// symbol text that RemoveTrailingNullChar takes from the byte array. The Hashtable lookup
		/// builds its key with this overload, so any change to the format changes which cached
		/// entries are found.
		/// </summary>
		public static short CreateKey(int	f_nSegmentId,
											int	f_nInstrumentType,
											int	f_nFTCode,
											byte[] f_btSymbol,
											ref string f_strGeneralFeedRBIRefRateScripDetailKey)
		{
			// Example: segment 47, instrument type 4, FTCode 1234 and a symbol array whose text
			// comes back as "XYZ" give "47|4|1234|XYZ". Two scrips that differ only in symbol get
			// distinct keys. A '|' inside the symbol text is kept as it is, so splitting the key
			// on '|' does not always give back four parts.
			f_strGeneralFeedRBIRefRateScripDetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			return 0;
		}

		/// <summary>
		/// Entry point that fills a linked list with every scrip matching a portfolio entry. It
		/// delegates to GetGeneralFeedRBIRefRateAllInfoLinkList and turns a -1 from it into a
		/// logged error and a -1 return. The list arrives by ref and receives nodes straight from
		/// the builder, so on return it holds the builder's nodes after anything it already held.
		/// </summary>
		public short GetGeneralFeedRBIRefRateScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
			ref CLINKLIST f_objLinkListGeneralFeedScripMaster)
		{
			// The parameter order is swapped between the two methods: this wrapper takes the
			// portfolio first, while the builder takes the list first.
			if (-1 == GetGeneralFeedRBIRefRateAllInfoLinkList(ref f_objLinkListGeneralFeedScripMaster,
																f_objTickerPlantPortFolioInfo))
			{
				// The failure is logged before -1 is returned, so the caller sees only the status
				// code.
				CErrorLog.WriteLog("GeneralFeedScripInfo.cs",
					" GetGeneralFeedRBIRefRateScripInfo()","GetGeneralFeedRBIRefRateAllInfoLinkList() Failed.", 30);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Appends one new CTickerPlantGeneralFeedScripInfo node for each table row whose sInst
		/// equals the portfolio's instrument text and whose sLongDescr starts with the portfolio's
		/// code symbol text. Both values come from byte arrays on the portfolio entry and pass
		/// through RemoveTrailingNullChar first. Existing list contents are not cleared. It returns
		/// 0 whether zero or many rows match, and also when ExecuteQuery returns null.
		/// </summary>
		public short GetGeneralFeedRBIRefRateAllInfoLinkList(ref CLINKLIST f_objLinkListGeneralFeedScripMaster,
			CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
		{
			CTickerPlantGeneralFeedScripInfo objTickerPlantGeneralFeedScripInfo;

			// m_btCodeSymbol supplies the prefix for the LIKE test on sLongDescr; it is not
			// matched against the sSymbol column.
			string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

			// The trailing % makes this a prefix match. A symbol text of "ABC" selects rows whose
			// sLongDescr is "ABC" or begins with "ABC", so one portfolio entry can yield several
			// nodes. Both values are quote-doubled by EscapeQueryValue before being placed inside
			// the literals.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where sInst = '"+EscapeQueryValue(strInstrument)+"' and sLongDescr like '"+ EscapeQueryValue(strSymbol) +"%'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			// A null reader skips the loop and the method still returns 0, so a failed query looks
			// the same as no matches.
			if (m_objDataReader != null)
			{
				// The try/finally closes the reader even if a column read throws partway through.
				// Nodes added before the exception stay in the caller's list.
				try
				{
				while (m_objDataReader.Read()) 
				{
					// A fresh object is created for each row, so later rows do not overwrite nodes
					// already added to the list.
					objTickerPlantGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
					// The header always gets segment id 47 and instrument type 4, the same pair
					// the keyed lookup passes to CreateKey.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 47;
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 4;
					
					// GetInt32 throws if the column is NULL or is not a 32-bit integer. Every
					// integer column read below must therefore hold a non-null value in each
					// returned row, or the loop ends with an exception.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Each text column is read, trimmed, encoded as ASCII and block-copied into a
					// byte array from offset 0. ASCII encoding gives one byte per character, so
					// the string length equals the byte count, and non-ASCII characters become
					// '?'. The destination array must be at least that long or BlockCopy throws.
					// Bytes beyond the copied length are left untouched.
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSource,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
					// sSymbol goes into m_btSymbol here. The keyed lookup filters on this same
					// sSymbol column, while the LIKE filter above works on sLongDescr.
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
					// A NULL text column reads as DBNull, whose ToString is empty, so no bytes are
					// copied and the array stays as it was.
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btInstrument,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSeries,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
					// nStkPrice is stored as the raw integer from the table; no scaling is
					// applied.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btOptionType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btISIN,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTenor,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btRatings,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
					// Convert.ToInt16 narrows the integer price multiplier. A value of 100 becomes
					// 100, but any value outside -32768..32767, such as 40000, throws
					// OverflowException and ends the loop.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
					// nIssueCap is read as a 32-bit integer and widened to double, which is exact
					// for every int value: 5000000 becomes 5000000.0.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCategory,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSubCategory,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btGrade,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMandiName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLocation,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCountryName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()),0,objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
					// The related segment id and instrument type come from the row, unlike the
					// header pair, which is set to fixed values at the start of the loop.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
					// nLstUpTm is the same column that GetMaxLastUpdateTime and
					// GetMinLastUpdateTime aggregate over.
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
					objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
					// The node is appended only after every column has been copied, so a throw on
					// any column leaves that row out of the list.
					f_objLinkListGeneralFeedScripMaster.AddNode(objTickerPlantGeneralFeedScripInfo);
				}		
				}
				finally
				{
				// Runs whether the loop finished or an exception escaped it.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
				}
			}
			// Returns 0 however many rows matched.
			return 0;
		}

		/// <summary>
		/// Looks up one scrip by FTCode and symbol array, first in the Hashtable and then in the
		/// database. An FTCode of 0 is rejected with a logged error and -1. The key is
		/// CreateKey(47, 4, FTCode, symbol), and a hit returns the stored entry without running a
		/// query. On a miss, the matching row fills the caller's object, which is then stored under
		/// the key. Returns 0 when an entry was found either way, and -1 otherwise.
		/// </summary>
		public short GetGeneralFeedRBIRefRateScripInfo(int f_nFTCode,
											byte[] f_btSymbol,
											ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedRBIRateRefScripInfo)
		{
			// Zero is rejected before any key is built or query run, so an FTCode of 0 never
			// reaches the cache or the table.
			if(f_nFTCode == 0)
			{
				CErrorLog.WriteLog("GeneralFeedScripInfo.cs"," GetGeneralFeedRBIRefRateScripInfo()","FTCode Zero Found ", 30);
				return -1;
			}
			// nRecordFound starts at 0 and is set to 1 on a cache hit or for each row read; it
			// alone decides the return value.
			short nRecordFound = 0;
			string strRBIRefRateScripHashTableKey = "";
			// The fixed segment and instrument type match the header values written when rows are
			// read, so a cached entry's key agrees with its header. Example: FTCode 1234 with
			// symbol text "XYZ" gives the key "47|4|1234|XYZ".
			if(-1 == CreateKey(47,
								4,
								f_nFTCode, 
								f_btSymbol, 
								ref strRBIRefRateScripHashTableKey))
			{			
				CErrorLog.WriteLog("GeneralFeedScripInfo.cs"," CGeneralFeedRBIRefRateScripInfo()","create key failed ", 30);
				return -1;
			}
			// On a cache hit, the stored entry is assigned to the ref parameter and no query runs.
			// Table changes made after the first load are therefore not seen for this key on later
			// calls to the same instance.
			if(m_objScripInfoHashtable.Contains(strRBIRefRateScripHashTableKey))
			{
				nRecordFound = 1;
				f_objTickerPlantGeneralFeedRBIRateRefScripInfo = (CTickerPlantGeneralFeedScripInfo)m_objScripInfoHashtable[strRBIRefRateScripHashTableKey];
			}
			else
			{
				// On a miss the query filters on both nFTCode and sSymbol. The FTCode is an int,
				// so it goes into the text unquoted. The symbol passes through
				// RemoveTrailingNullCharAndHandleSingleQoute before being placed inside quotes.
				m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where nFTCode = "+ f_nFTCode +" and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				// A null reader leaves nRecordFound at 0, so the method returns -1 exactly as it
				// does when no row matches.
				if (m_objDataReader != null)
				{
					// Rows are written into the caller's object rather than a new one, so the
					// caller must pass an object to fill. When several rows match, each overwrites
					// the same fields and the last row's values remain.
					while (m_objDataReader.Read()) 
					{
						// Same fixed header pair as the CreateKey call above.
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 47;
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 4;
					
						// A NULL in this or any other integer column makes GetInt32 throw out of
						// the method before anything is cached.
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						// Same column-to-array copies as in the list builder: trimmed ASCII text
						// from offset 0. Because the caller's object may already hold data, bytes
						// past each new value keep whatever the object held there before.
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSource,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btLongDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btShortDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btIssuerName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btInstrument,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSeries,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btOptionType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btISIN,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btTenor,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btRatings,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
						// Same Int16 narrowing as in the list builder: a multiplier outside the
						// short range throws OverflowException.
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
						// Same exact widening of the integer issue capital to double.
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btCategory,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btSubCategory,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btGrade,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btMandiName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btLocation,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btCountryName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btCompanyName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
						System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
						// The cached entry keeps this last update time for as long as the instance
						// lives, since cache hits never re-read the row.
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
						f_objTickerPlantGeneralFeedRBIRateRefScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
						// Marks success for each row; any one row read is enough for the method to
						// return 0.
						nRecordFound = 1;
						// The Contains check stops Hashtable.Add from throwing on a duplicate key
						// when several rows match, so only the first row's pass adds the entry.
						if(!m_objScripInfoHashtable.Contains(strRBIRefRateScripHashTableKey))
						{
							m_objScripInfoHashtable.Add(strRBIRefRateScripHashTableKey,f_objTickerPlantGeneralFeedRBIRateRefScripInfo);
						}
					}		
					// The close runs only on this database path; on a cache hit no reader was
					// opened.
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}
			// 1 means the entry was found in the cache or in at least one row; anything else
			// returns -1.
			if(nRecordFound == 1)
				return 0;
			else
				return -1;
		}

		/// <summary>
		/// Appends the distinct sLongDescr values of every row whose sInst equals the given
		/// instrument text to the caller's list, in the order the reader returns them. Values
		/// already in the list are skipped, and the list is not cleared first. Returns 0 in every
		/// case, including a null reader.
		/// </summary>
		public short GetGeneralFeedRBIRefRateSymbol(string f_strInstrumentType,
													ref ArrayList f_strArrayList)
		{
			string strRBIRefRateSymbol = "";
			// The instrument text passes through EscapeQueryValue, so embedded quotes are doubled
			// and a null argument is matched as an empty literal.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where sInst = '"+EscapeQueryValue(f_strInstrumentType)+"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// The value is trimmed before the duplicate check, so "ABC " and "ABC" count
					// as one entry.
					strRBIRefRateSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();
					// ArrayList.Contains compares with Equals, a case-sensitive ordinal string
					// comparison, and scans the whole list. The cost therefore grows with list
					// length times row count.
					if(!f_strArrayList.Contains(strRBIRefRateSymbol))
						f_strArrayList.Add(strRBIRefRateSymbol);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		/// <summary>
		/// Fills the caller's object from rows whose sLongDescr equals the symbol text exactly,
		/// rather than matching by FTCode or sSymbol. It neither reads nor writes the Hashtable. It
		/// returns 0 whether or not a row matched. With no match the object is left as passed in;
		/// with several matches the last row's values remain.
		/// </summary>
		public short GetGeneralFeedRBIRefRateScripInfo(byte[] f_btSymbol,
														ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedRBIRefRateScripInfo)
		{
			string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			// The symbol passes through RemoveTrailingNullCharAndHandleSingleQoute before being
			// quoted, the same helper the keyed lookup uses for its sSymbol filter.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where sLongDescr = '" + 
				CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				// Every row overwrites the same object, so a caller relying on a single result
				// needs sLongDescr values to be unique in the table.
				while (m_objDataReader.Read()) 
				{
					// Same fixed header pair as the other readers.
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 47;
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 4;
					
					// A NULL in any integer column throws here, as in the other readers.
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Text columns are copied as ASCII from offset 0; existing bytes past each new
					// value are not cleared.
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSource,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btLongDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btShortDescription,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShrtDesc")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btIssuerName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btInstrument,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSeries,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMktTyp")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btOptionType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettDate"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nListingDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nListDate"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelStDate"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDelEndDt"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendStDt"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTendEndDt"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btISIN,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btTenor,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenor")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btRatings,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRating")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSettIndic")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndic")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdOfUnder"));
					// Int16 narrowing again: values outside the short range throw
					// OverflowException.
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nContributorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConCode"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nRegionCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegCode"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nCityCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCityCode"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceVal"));
					// Widened exactly from int to double.
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nIssueCapital = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueCap")));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDPR")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnderNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecOrGrp")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btCategory,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCategory")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btSubCategory,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSubCat")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btGrade,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGrade")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradUnt")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnt")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sArrUnt")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPQU")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btMandiName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMandiNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btLocation,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLocation")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btCountryName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCountryNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btCompanyName,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim()),0,f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCouFreq")).ToString().Trim().Length);
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRSegId"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRInstTyp"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTm"));
					// The same nLstUpTm column that the min and max methods aggregate.
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
					f_objTickerPlantGeneralFeedRBIRefRateScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
				}		
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// No found flag is kept, so the 0 return says nothing about whether a row matched.
			return 0;
		}

		/// <summary>
		/// Looks up rows by exact sSource text and returns their sSourceSNm and sLongDescr through
		/// the two ref strings. When several rows match, both strings take the last row's values.
		/// With no match or a null reader, the ref strings keep their incoming values. Returns 0 in
		/// every case.
		/// </summary>
		public short GetGeneralFeedRBIRefRateSourceShortName(string f_strSource,
			ref string f_strSourceShortName,
			ref string	f_strSourceLongName)
		{
			// sSource is matched exactly after quote doubling; a null source name is matched as an
			// empty literal.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where sSource = '" + EscapeQueryValue(f_strSource) +"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// Both ref values are assigned in the same iteration, so the short name and
					// the long name come from the same row.
					f_strSourceShortName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSourceSNm")).ToString().Trim();
					f_strSourceLongName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sLongDescr")).ToString().Trim();
				}		
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Collects the distinct sInst values of the whole table into the caller's list and then
		/// sorts it. The list is appended to, not cleared, so earlier entries take part in both the
		/// duplicate check and the sort. Returns 0 in every case.
		/// </summary>
		public short GetGeneralFeedRBIRefRateInstrumentName(ref ArrayList f_ArrayListInstrumentName)
		{
			string strInstrumentName = "";
			// There is no WHERE clause, so every row is read just to gather one column, and the
			// time grows with table size.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// Trimmed before the duplicate check, so padded and unpadded instrument texts
					// count as one.
					strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();
					if(!f_ArrayListInstrumentName.Contains(strInstrumentName))
						f_ArrayListInstrumentName.Add(strInstrumentName);
				}		
				m_objDataReader.Close();
				m_objDataReader.Dispose();
				// ArrayList.Sort uses the default comparer, which is culture-sensitive for
				// strings. It runs only when the reader was non-null, so a failed query leaves the
				// list in its earlier order.
				f_ArrayListInstrumentName.Sort();
			}
			return 0;
		}

		/// <summary>
		/// Returns through the ref string the sInst of rows whose sLongDescr equals the description
		/// exactly. When several rows match the last one wins. With none, or a null reader, the ref
		/// string keeps its incoming value. Returns 0 in every case.
		/// </summary>
		public short GetGeneralFeedInstrumentName(string f_strDescription,
												ref string f_strInstrumentName)
		{
			// sLongDescr must equal the description exactly here; only the list builder uses the
			// LIKE prefix match.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where sLongDescr ='" + EscapeQueryValue(f_strDescription) +"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// Overwritten on each row, so only the last row's instrument remains.
					f_strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();
				}		
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		/// <summary>
		/// Works like GetGeneralFeedInstrumentName but filters on exact sSymbol, mapping a symbol
		/// to its instrument text. The ref string keeps its incoming value when nothing matches,
		/// and the last matching row wins when several do. Returns 0 in every case.
		/// </summary>
		public short GetGeneralFeedFOREXInstrumentNameFromSymbol(string f_strSymbol, 	ref string f_strInstrumentName)
		{
			// Equality on the sSymbol column, the same column the keyed lookup filters on.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where sSymbol ='" + EscapeQueryValue(f_strSymbol) +"'";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read()) 
				{
					// Trimmed like the other text reads, so padded sInst values come back without
					// surrounding spaces.
					f_strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();
				}		
				m_objDataReader.Close();
				// Closing here frees the shared reader field for the next query method.
				m_objDataReader.Dispose();
			}
			return 0;
		}
	}

}
