/*
 * Reads contract records from the NCDEXFAOScripMaster table through the shared CDataLayer and
 * copies each row's columns into CTickerPlantNCDEXScripInfo objects, CGetQuoteScripDataInfo
 * objects or plain lists for callers. Each query method builds an SQL string, runs it through
 * ExecuteQuery, walks the returned OleDbDataReader and closes it after reading; when ExecuteQuery
 * gives back null, reading is skipped. The query text and the reader live in instance fields that
 * every call overwrites, so calls on one instance must not overlap. The lookup by key fields also
 * keeps a per-instance Hashtable from a '|' joined key, built by CreateKey, to the filled scrip
 * object, so repeated lookups skip the database. The grouping methods bucket rows by symbol into
 * SortedLists ordered by expiry and add each whole list as one node of a CLINKLIST.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using TickerPlant_Common;
using System.Text;
using System.Collections.Generic;


namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Summary description for NCDEXFAOScripInfo.
	/// </summary>
	public class CNCDEXFAOScripInfo
	{

		#region "Private member variables"
		/// <summary>
		/// Holds the SQL text of the latest query; most methods overwrite it before running, so its
		/// value only matters within one call.
		/// </summary>
		private string m_strQueryString = "";
		/// <summary>
		/// Every query in this class goes through this one CDataLayer.DataLayer instance.
		/// </summary>
		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
		/// <summary>
		/// Single reader slot shared by all query methods: each method assigns it, reads it and
		/// closes it, so two calls running at once on one instance would clash over it.
		/// </summary>
		private OleDbDataReader m_objDataReader; 
		/// <summary>
		/// Keys are the nine-field strings from CreateKey and values the CTickerPlantNCDEXScripInfo
		/// objects filled by the key-field lookup; nothing in this class removes entries.
		/// </summary>
		private Hashtable m_objScripInfoHashtable = new Hashtable();//To store the Scrip Information of Burst


		#endregion
		/// <summary>
		/// Returns the newest nLoDBUpdDT in the table, or 0 when the reader is null or the
		/// table is empty.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			int maxLastUpdateTime = 0 ;
			m_strQueryString = "select max(nLoDBUpdDT) as maxtime from NCDEXFAOScripMaster";
							
			// The cast expects ExecuteQuery to return an OleDbDataReader or null; any other reader
			// type throws InvalidCastException here.
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					// GetInt32 needs the aggregate to come back as a 32-bit integer column,
					// otherwise it throws InvalidCastException.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						maxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				// Closing before the return frees the shared reader field for the next query on
				// this instance.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
				
			}
			return maxLastUpdateTime;
		}
		/// <summary>
		/// Returns the oldest nLoDBUpdDT in the table, or 0 when the reader is null or the
		/// table is empty.
		/// </summary>
		public int GetMinLastUpdateTime()
		{
			int minLastUpdateTime = 0;
			m_strQueryString = "select min(nLoDBUpdDT) as mintime from NCDEXFAOScripMaster";
							
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						minLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
				
			}
			return minLastUpdateTime;
		}
		#region "Public member functions"
		/// <summary>
		/// Joins nine fields with '|' into the cache key and passes it back through the ref string;
		/// it returns 0. Example: segment 9, type 1, code 1234, byte fields read as FUTCOM, XX and
		/// ABC, expiry 500, strike 0 and the byte for 'N' give '9|1|1234|FUTCOM|500|0|XX|N|ABC'.
		/// </summary>
		public static Int16 CreateKey(	Int32 f_nSegmentId,		
			Int32 f_nInstrumentType,
			Int32 f_nFTCode,
			byte [] f_btInstrument,
			Int32 f_nExpiryDate,
			Int32 f_nStrikePrice,          
			byte [] f_btOptionType,
			byte f_btMarketType,
			byte [] f_btSymbol,
			ref string f_strNCDEXFAOTouchlineKey)
		{
			// Convert.ToChar turns the market byte into its character, so the byte for 'N' appears
			// as N in the key, not as 78.
			f_strNCDEXFAOTouchlineKey = f_nSegmentId.ToString() + "|" + 
								f_nInstrumentType.ToString() + "|" +
								f_nFTCode.ToString() + "|" +
								CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + "|" +
								f_nExpiryDate.ToString() + "|" +                        
								f_nStrikePrice + "|" +
								CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + "|" +
								Convert.ToChar(f_btMarketType) + "|" + 
								CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			return 0;
		}

		
		/// <summary>
		/// Builds a three-field key, e.g. 9, 1 and 1234 give '9|1|1234'; since integers hold no
		/// '|', it has exactly two separators and can never equal a nine-field key.
		/// </summary>
		public static Int16 CreateKey(	Int32 f_nSegmentId,		
			Int32 f_nInstrumentType,
			Int32 f_nFTCode,
			ref string f_strNCDEXFAOTouchlineKey)
		{
			f_strNCDEXFAOTouchlineKey = f_nSegmentId.ToString() + "|" + 
								f_nInstrumentType.ToString() + "|" +
								f_nFTCode.ToString();
			return 0;
		}





		/// <summary>
		/// Public function to select the Scrip information from DB
		/// </summary>
		public Int16 GetNCDEXFAOScripInfo(Int32 f_nFTCode,
			byte [] f_btInstrumentName,
			Int32 f_nExpiryDate,
			Int32 f_nStrikePrice,          
			byte [] f_btOptionType,
			byte [] f_btSymbol, 
			ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXScripInfo)
		{
			// Set to 1 only when the cache or the database produced a record; it is turned into
			// the 0 or -1 result at the end.
			Int16 nRetVal = 0;
			string strKey = "";
			// A zero FTCode is logged and rejected before any cache or database work.
			if (f_nFTCode == 0)
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXFAOScripDetail()","FTCode Zero Found ",7);
				return -1;
			}
			/*Get the Market type to add the character to the key*/
			byte btMarketType = 0;
			// The market type is fixed to 'N', so every key this method builds carries N in its
			// eighth field.
			btMarketType = Convert.ToByte('N') ;

			/*Create Key to find in the Hashtable */
			if (-1 == CreateKey(	9,
				1,
				f_nFTCode,
				f_btInstrumentName,
				f_nExpiryDate,
				f_nStrikePrice,          
				f_btOptionType,
				btMarketType,
				f_btSymbol,
				ref strKey))

			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXFAOScripInfo()","CNCDEXFAOTouchlineDetail.CreateKey() Failed.",7);
				return -1;
			}

			/*If key exists then assign the details from the Hashtable */
			if(m_objScripInfoHashtable.Contains(strKey))
			{
				// A hit replaces the caller's reference with the stored object, so the caller
				// receives the instance saved by an earlier call, not the one it passed in.
				nRetVal = 1;
				f_objTickerPlantNCDEXScripInfo = (CTickerPlantNCDEXScripInfo)m_objScripInfoHashtable[strKey];
			}
			else
			{
				// On a miss the row is matched on all six fields; the leading * in the select list
				// is what makes sqtyunit, read further down, available, as it is not named in the
				// list.
				m_strQueryString = "select *, nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,nMinLotQty,nIsueSDate,nIMatDate,sPriceUnit from NCDEXFAOScripMaster where nFTCode = " + f_nFTCode +
					" and sInstName = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentName) +"' " +
					"and nExpryDate = " + f_nExpiryDate +
					" and nStrkPrice = " + f_nStrikePrice +
					" and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType) +"' " +
					"and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) +"'" ; 
				
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				if (m_objDataReader != null)
				{
										
					// Each matching row fills the caller's object in place, so if several rows
					// match, later rows overwrite the fields written by earlier ones.
					while (m_objDataReader.Read())
					{
						/*Update the Message Header  of Ticker Plant*/
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
				
						/*Update the Scrip Detail structure of the Ticker Plant Header*/
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					
						// BlockCopy writes only the trimmed value's length into the fixed array,
						// so bytes past it keep what the object already held, and a value longer
						// than the array throws ArgumentException.
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
							f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
				
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
							f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
				
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));

						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
							f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nIssueStartDate= m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
						f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nIssueMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPriceUnit")).ToString().Trim()), 0,
							f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btPriceUnit, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPriceUnit")).ToString().Trim().Length);
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sqtyunit")).ToString().Trim()), 0,
							f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btQtyUnit, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sqtyunit")).ToString().Trim().Length);
						
						nRetVal = 1;
						/*Add the Scrip Detail to the Hashtable*/
						if (!m_objScripInfoHashtable.Contains(strKey))
						{
							// The cache keeps the caller's own object, so later changes to it also
							// show in the cached entry; the Contains check stops Hashtable.Add
							// from throwing when a second row arrives with the same key.
							m_objScripInfoHashtable.Add(strKey,f_objTickerPlantNCDEXScripInfo);
						}
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}
			// Gives 0 for a cache hit or at least one row, and -1 when the reader was null or no
			// row matched.
			if (nRetVal == 1)
				return 0;
			else
				return -1;
		}
		/// <summary>
		/// Fills a fresh list through GetNCDEXAllInfoLinkList and hands it to the caller only when
		/// that call does not return -1, so on that result the caller's list reference stays as it
		/// was.
		/// </summary>
		public Int16 GetNCDEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
		{
			CLINKLIST objLinkListNCDEXFAOScripMaster = new CLINKLIST();

			if(-1 == GetNCDEXAllInfoLinkList(f_objTickerPlantPortFolioInfo ,objLinkListNCDEXFAOScripMaster))
			{
				return -1;
			}
			f_objLinkListNCDEXFAOScripMaster = objLinkListNCDEXFAOScripMaster;
			return 0;
		}

		/// <summary>
		/// Appends the distinct expiries of rows with option type 'XX' to the caller's list, which
		/// must already exist. Exact match needs sSymbol equal to the argument; otherwise the
		/// argument is a LIKE prefix, so 'ABC' also matches 'ABCD'.
		/// </summary>
		public Int16 GetExpiryDates(string f_strSymbol,bool f_bExactmatch,ref ArrayList f_nArrayExpiryDates)
		{
			if(f_bExactmatch)
			{
				m_strQueryString = "select Distinct(nExpryDate) as nExpryDate from NCDEXFAOScripMaster where sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"' and sOptType = 'XX'";
			}
			else
			{
				m_strQueryString = "select Distinct(nExpryDate) as nExpryDate from NCDEXFAOScripMaster where sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"%' and sOptType = 'XX'";
			}
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					// Values are appended boxed as Int32 in the order the reader returns them; no
					// sorting happens here.
					f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate")));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}

		/// <summary>
		/// Works like the symbol overload but also filters on instrument name and option type; an
		/// option type that comes out empty after RemoveTrailingNullCharAndHandleSingleQoute is
		/// replaced by 'XX'.
		/// </summary>
		public Int16 GetExpiryDates(string f_strInstumentName,string f_strOptionType,string f_strSymbol,bool f_bExactmatch,ref ArrayList f_nArrayExpiryDates)
		{
			string strQueryString = "";
			string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
			if (strOptionType == "")
				strOptionType = "XX";
			if(f_bExactmatch)
			{
				// Even this branch uses LIKE for symbol and option type, so % or _ inside them act
				// as wildcards; without those characters it behaves as equality. The instrument
				// name has single quotes doubled and a null name becomes an empty string.
				strQueryString = "select distinct(nExpryDate) as nExpryDate  from NCDEXFAOScripMaster where sSymbol Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"'" +
					" and sopttype like '" + strOptionType +"'" +
					" AND sInstName = '" + (f_strInstumentName ?? "").Replace("'", "''") +"'";
			}
			else
			{
				// Appending % to the symbol turns it into a prefix match.
				strQueryString = "select distinct(nExpryDate) as nExpryDate from NCDEXFAOScripMaster where sSymbol Like '" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"%'" +
					" and sopttype like '" + strOptionType +"'" +
					" AND sInstName = '" + (f_strInstumentName ?? "").Replace("'", "''") +"'" ;
			}
			// This overload uses its local query string, so m_strQueryString keeps the text of the
			// previous call.
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate")));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}

		/// <summary>
		/// Appends to f_objFilteredLinkList one new scrip object per matching row, with header
		/// values 9 and 1; the caller's list is not cleared first, and 0 is returned whether or not
		/// rows were found.
		/// </summary>
		public Int16 GetNCDEXAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,CLINKLIST f_objFilteredLinkList)
		{
			CTickerPlantNCDEXScripInfo objTickerPlantNCDEXScripInfo;
			string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			// The integer expiry is turned into text for the query; an expiry of 0 gives "0" and
			// takes the branch without an expiry filter.
			string strExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
			string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
			string strsSymbol =CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol);
			string str = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
			CLINKLIST objFilteredLinkList = new CLINKLIST();
			// An expiry of 0 means no expiry filter. Instruments other than OPTFUT are filtered
			// on the symbol alone.
			if (strExpiryDate == "" || strExpiryDate == "0" )
			{
					// For OPTFUT with an option type, the symbol is a prefix match and an empty
					// symbol makes the bracketed OR true, so every symbol of that instrument and
					// option type is returned.
					if(str == "OPTFUT" && strOptionType != "")
					{
						m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster where (sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) +"%'" + "or '' like " + "'" + strsSymbol + "'" + ")" +
							" AND sInstName like '" + str +"' " +
							"and sOptType like '" +strOptionType +"'" ;
					}
					else
					{
						// Here only the symbol prefix filters, so an empty symbol returns every
						// row of the table.
						m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster where sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) +"%'";
					}
			}
			else
			{
				// A non-zero expiry filters on symbol prefix plus exact expiry; instrument and
				// option type play no part in this branch.
				m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster where sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) +"%'" +
					" and nExpryDate = " +strExpiryDate;
			}
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())                                                                                                         
				{
					// A new object is created for each row before it is filled and handed to
					// AddNode.
					objTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
					objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
					objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
					f_objFilteredLinkList.AddNode(objTickerPlantNCDEXScripInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			return 0;
		}

		/// <summary>
		/// Appends the trimmed distinct symbols of rows whose instrument is FUTCOM to the caller's
		/// list; it returns 0 even when the reader is null.
		/// </summary>
		public Int16 GetNCDEXFAOSymbol(ref ArrayList f_strArrayListSymbol)
		{
			string strSymbol = "";
			m_strQueryString  = "select distinct(sSymbol) as Symbol from NCDEXFAOScripMaster where sinstname='FUTCOM' ";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString );
			
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())                                                                                                         
				{
					strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					f_strArrayListSymbol.Add(strSymbol);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		public Int16 GetNCDEXFAOSymbolQuickWatch(string f_strinstrument,ref ArrayList f_strArrayListSymbol)
		{
			string strSymbol = "";
			// The instrument goes into a LIKE, so % or _ in it act as wildcards; quotes are
			// doubled and a null instrument becomes an empty pattern, which matches only empty
			// names.
			m_strQueryString  = "select distinct(sSymbol) as Symbol from NCDEXFAOScripMaster where sinstname  like '" + (f_strinstrument ?? "").Replace("'", "''") + "'";								
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString );
			
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())                                                                                                         
				{
					strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
					f_strArrayListSymbol.Add(strSymbol);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		
		/// <summary>
		/// Fills the caller's object from rows with this symbol and expiry; rows come sorted by
		/// option type and each overwrites the last, so the row whose sOptType sorts last is what
		/// remains. It returns 0 even when no row matches, leaving the object unchanged.
		/// </summary>
		public Int16 GetNCDEXFAOQuickWatch(string f_strSymbol,Int32 f_nExpiryDate, ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXFAOScripInfo)
		{
			m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,nMinLotQty,npricenum from NCDEXFAOScripMaster where sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"'" +
				" and nExpryDate = " + f_nExpiryDate +
				" order by sOptType asc";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())                                                                                                         
				{
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Same copy rule as in the key-field lookup: only the trimmed length is
					// written into each fixed array.
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
					// Only the quick-watch methods read npricenum into m_nPriceNum.
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nPriceNum = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("npricenum"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			return 0;
		}

		/// <summary>
		/// Copies the same fields as the expiry overload but matches on symbol only and has no
		/// ORDER BY, so with several rows, which one remains in the object depends on the order the
		/// database returns.
		/// </summary>
		public Int16 GetNCDEXFAOQuickWatch(string f_strSymbol, ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXFAOScripInfo)
		{
			m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,nMinLotQty,npricenum from NCDEXFAOScripMaster where sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"' ";
			
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())                                                                                                         
				{
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nPriceNum = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("npricenum"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			return 0;
		}
		



		/// <summary>
		/// Function to get data to construct detail structures for GetquoteResponse command of CMI
		/// </summary>
		public Int16 GetNCDEXFAOGetQuoteScripDataInfo(Int32 f_nFTCode,               
			string f_strInstrumentName,
			Int32 f_nExpiryDate,
			Int32 f_nStrikePrice,          
			string f_strtOptionType,
			string f_strSymbol,
			ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{

			// A zero FTCode is logged and returns -1 before any query runs.
			if (f_nFTCode == 0)
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXFAOGetQuoteScripDataInfo()","FTCode Zero Found ",7);
				return -1;
			}
			
			// Finds the contract matching all six key fields and selects the book closure,
			// exercise, delivery and unit columns that fill the quote detail.
			m_strQueryString = "select nFTCode, nBokClSDat,nIsueSDate, nIMatDate,nExerSDate, nExerEDate, nBokCLEDat,nMinLotQty, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,sDelUnit,sPriceUnit,sQtyUnit from NCDEXFAOScripMaster where nFTCode = " + f_nFTCode +
				" and sInstName = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName) +"' " +
				"and nExpryDate = " + f_nExpiryDate +
				" and nStrkPrice = " + f_nStrikePrice +
				" and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strtOptionType) +"' " +
				"and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"'" ; 
				
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
					
				while (m_objDataReader.Read())
				{
					// Unlike the scrip methods, these byte fields receive new arrays sized to the
					// trimmed value, so there is no length limit and no leftover bytes from
					// earlier contents.
					f_objGetQuoteScripDataInfo.m_btDeliveryUnit =		Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDelUnit")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit =		Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPriceUnit")).ToString().Trim());
					f_objGetQuoteScripDataInfo.m_nBookClosureStartDate =m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBokClSDat"));
					f_objGetQuoteScripDataInfo.m_nBookClosureEndDate =	m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBokCLEDat"));
					f_objGetQuoteScripDataInfo.m_nMarketLot =			m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
					f_objGetQuoteScripDataInfo.m_nTickSize =			m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
					f_objGetQuoteScripDataInfo.m_nContractStartDate =	m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsueSDate"));
					f_objGetQuoteScripDataInfo.m_nContractEndDate =		m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIMatDate"));
					// The exercise start and end columns are what fill the tender period fields.
					f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerSDate"));
					f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExerEDate"));
					f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
					f_objGetQuoteScripDataInfo.m_btTradingUnit = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sQtyUnit")).ToString().Trim());
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			// Returns 0 even when no row matched; the object then keeps the values it came in
			// with.
			return 0;
		}



		/// <summary>
		/// Groups every row of the table by symbol into a SortedList keyed by expiry and adds each
		/// list as one node to the caller's list. Example: rows ABC/300, ABC/100 and XYZ/200 give
		/// two nodes, ABC holding expiries 100 then 300 and XYZ holding 200. Node order follows
		/// Hashtable enumeration, so nodes are not sorted by symbol.
		/// </summary>
		public Int16 GetContractTypeRecords(ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
		{
			SortedList<Int32, CTickerPlantNCDEXScripInfo> nSortedList = new SortedList<Int32,CTickerPlantNCDEXScripInfo>();
			// Maps symbol text to that symbol's SortedList; it is created anew on each call, so
			// nothing carries over between calls.
			Hashtable m_objScripSortedListHashTable = new Hashtable();
			m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster ";
			
			
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				CTickerPlantNCDEXScripInfo objTickerPlantNCDEXScripInfo;
				string strTmpSymbol = "";

				while (m_objDataReader.Read())                                                                                                         
				{
					objTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
					objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
					objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));


				
					if (objTickerPlantNCDEXScripInfo != null)
					{
						// The bucket key is read back from the symbol bytes just copied, which
						// were trimmed on read, so symbols differing only in surrounding spaces
						// share one bucket.
						strTmpSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol); 
						if (m_objScripSortedListHashTable.Contains(strTmpSymbol))
						{
							nSortedList = new SortedList<int, CTickerPlantNCDEXScripInfo>();
							// The Hashtable returns the stored list itself, so the Add below
							// updates the entry directly and the write-back stores the same
							// instance again.
							nSortedList = (SortedList<int, CTickerPlantNCDEXScripInfo>)m_objScripSortedListHashTable[strTmpSymbol];
							// SortedList.Add throws ArgumentException when the same expiry appears
							// twice for one symbol. The reader is closed and that error is passed
							// on to the caller.
							try
							{
								nSortedList.Add(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,objTickerPlantNCDEXScripInfo);
							}
							catch (Exception)
							{
								m_objDataReader.Close();
								m_objDataReader.Dispose();
								throw;
							}
							m_objScripSortedListHashTable[strTmpSymbol] = nSortedList;
						}
						else
						{
							// The first row of a symbol starts its list; this Add cannot collide
							// because the list is new.
							nSortedList = new SortedList<int, CTickerPlantNCDEXScripInfo>();
							nSortedList.Add(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,objTickerPlantNCDEXScripInfo);
							m_objScripSortedListHashTable[strTmpSymbol] = nSortedList;
						}
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			// The caller's list is cleared only after reading ends, so if the duplicate-expiry
			// exception escapes, the list keeps its old contents.
			f_objLinkListNCDEXFAOScripMaster.DeleteAllNodes ();
			foreach (SortedList<int, CTickerPlantNCDEXScripInfo>  objTickerPlantNCDEXScripInfo in m_objScripSortedListHashTable.Values)
			{
				// Each node is a whole SortedList of CTickerPlantNCDEXScripInfo, not a single
				// scrip, so code reading the list must cast its nodes to that type.
				f_objLinkListNCDEXFAOScripMaster.AddNode(objTickerPlantNCDEXScripInfo);
			}
			return 0;
		}

		/// <summary>
		/// Groups rows with option type 'XX' by symbol and expiry like GetContractTypeRecords;
		/// exact match needs an equal symbol, otherwise it is a prefix. Nodes are appended without
		/// clearing the caller's list first.
		/// </summary>
		public Int16 GetContractTypeRecordsWithSymbol(string f_strSymbol,bool f_bExactmatch,ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
		{
			SortedList<Int32,CTickerPlantNCDEXScripInfo> nSortedList = new SortedList<Int32,CTickerPlantNCDEXScripInfo>();
			Hashtable m_objScripSortedListHashTable = new Hashtable();
			ArrayList objArrayList = new ArrayList();
			if(f_bExactmatch)
			{
				m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster where sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'" +
					" and sopttype = 'XX'";
			}
			else
			{
				// AND binds tighter than OR in SQL. A non-empty symbol matches symbols starting
				// with it and having option type 'XX'. An empty symbol makes the bracketed OR true
				// on every row, so all rows with option type 'XX' come back.
				m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster where sopttype = 'XX' and (sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' or ''  = '" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"') ";
			}
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				
				// Any exception while reading is logged, the reader is closed and -1 is returned;
				// no nodes are added then, because the lists are copied out only after the loop.
				try
				{
					CTickerPlantNCDEXScripInfo objTickerPlantNCDEXScripInfo;
					string strTmpSymbol = "";
					while (m_objDataReader.Read())                                                                                                         
					{
						objTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
						objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
						objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
							objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
							objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
						Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
							objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));


						if (objTickerPlantNCDEXScripInfo != null)
						{
							strTmpSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol); 
							if (m_objScripSortedListHashTable.Contains(strTmpSymbol))
							{
								nSortedList = new SortedList<Int32, CTickerPlantNCDEXScripInfo>();
								nSortedList = (SortedList<Int32, CTickerPlantNCDEXScripInfo>)m_objScripSortedListHashTable[strTmpSymbol];
								// A repeated expiry for one symbol throws here. The catch below
								// then ends reading and the method returns -1.
								nSortedList.Add(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,objTickerPlantNCDEXScripInfo);
								m_objScripSortedListHashTable[strTmpSymbol] = nSortedList;
							}
							else
							{
								nSortedList = new SortedList<Int32, CTickerPlantNCDEXScripInfo>();
								nSortedList.Add(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,objTickerPlantNCDEXScripInfo);
								m_objScripSortedListHashTable[strTmpSymbol] = nSortedList;			
							}
						}
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetContractTypeRecordsWithSymbol()",ex.Message,7);
					m_objDataReader.Close();
					m_objDataReader.Dispose();
					return -1;
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
				
			}

			// Reached after a full read or a null reader; a null reader adds no nodes and still
			// returns 0.
			foreach (SortedList<int, CTickerPlantNCDEXScripInfo>  objTickerPlantNCDEXScripInfo in m_objScripSortedListHashTable.Values)
			{
				f_objLinkListNCDEXFAOScripMaster.AddNode(objTickerPlantNCDEXScripInfo);
			}

			return 0;
		}

		/// <summary>
		/// Groups all rows by symbol and expiry like GetContractTypeRecords, but keeps the first
		/// row seen for a repeated expiry instead of throwing, and appends to the caller's list
		/// without clearing it.
		/// </summary>
		public Int16 GetNCDEXRTypeRecords(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
		{
			SortedList<Int32,CTickerPlantNCDEXScripInfo> nSortedList =  new SortedList<Int32,CTickerPlantNCDEXScripInfo>();
			Hashtable m_objScripSortedListHashTable = new Hashtable();

			ArrayList objArrayList = new ArrayList();
			m_strQueryString =  "select *  from NCDEXFAOScripMaster ";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				CTickerPlantNCDEXScripInfo objTickerPlantNCDEXScripInfo;
				string strTmpSymbol = "";

				while (m_objDataReader.Read())                                                                                                         
				{
					objTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
					objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
					objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
						objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));					

					if (objTickerPlantNCDEXScripInfo != null)
					{
						strTmpSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol); 
						if (m_objScripSortedListHashTable.Contains(strTmpSymbol))
						{
							nSortedList = new SortedList<int, CTickerPlantNCDEXScripInfo>();
							nSortedList = (SortedList<int, CTickerPlantNCDEXScripInfo>)m_objScripSortedListHashTable[strTmpSymbol];
							// The ContainsKey check drops later rows whose expiry is already
							// stored for the symbol, e.g. a second ABC/100 row, so the first one
							// read is kept.
							if (!nSortedList.ContainsKey(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate))
							{
							nSortedList.Add(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,objTickerPlantNCDEXScripInfo);
							m_objScripSortedListHashTable[strTmpSymbol] = nSortedList;
							}

						}
						else
						{
							nSortedList = new SortedList<int, CTickerPlantNCDEXScripInfo>();
							nSortedList.Add(objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,objTickerPlantNCDEXScripInfo);
							m_objScripSortedListHashTable[strTmpSymbol] = nSortedList;

						}
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			foreach (SortedList<int, CTickerPlantNCDEXScripInfo>  objTickerPlantNCDEXScripInfo in m_objScripSortedListHashTable.Values)
			{
				f_objLinkListNCDEXFAOScripMaster.AddNode(objTickerPlantNCDEXScripInfo);
			}
			return 0;
		}
		

		/// <summary>
		/// Appends the distinct expiries of an exactly matching symbol, across all option types, to
		/// the caller's list.
		/// </summary>
		public Int16 GetExpiryDates(string f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			m_strQueryString = "select distinct(nExpryDate) as nExpryDate from NCDEXFAOScripMaster where sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"'";
			

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate")));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		
		/// <summary>
		/// Adds one entry per 'XX' row of the symbol to the caller's non-generic SortedList: the
		/// key is the expiry as Int32 and the value a two-element array of the raw sSymbol value
		/// and the no-delivery start date.
		/// </summary>
		public Int16 GetExpiryDates(string f_strSymbol,ref SortedList f_nSortedListExpiryDates)
		{
			m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize from NCDEXFAOScripMaster where sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "' " +
				"and sOptType = 'XX' ";
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				
				// SortedList.Add throws when an expiry is already a key, including one the caller
				// put there earlier; the empty catch then ends reading at that row, keeps entries
				// added so far and still returns 0.
				try
				{
					while (m_objDataReader.Read())                                                                                                         
					{
						// A new array per row, since each one becomes the stored value for its own
						// expiry.
						object [] obj = new object[2];
						obj[0] = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"));
						obj[1] = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
						f_nSortedListExpiryDates.Add( m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate")), obj );
					}
				}
				catch (Exception){}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Sets f_bIsExist to true when any row has this code and symbol and stops after the first;
		/// it never sets false, so the caller must pass in false.
		/// </summary>
		public Int16 IsSymbolExist(Int32 f_nFTCode, string f_strSymbol, ref bool f_bIsExist)
		{
			
			m_strQueryString = "select nFTCode from NCDEXFAOScripMaster where nFTCode="+f_nFTCode.ToString() + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())                                                                                                         
				{
					f_bIsExist = true;
					break;
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			return 0;
		}


		/// <summary>
		/// Reads strikes for one symbol, expiry, option type and instrument and appends two items
		/// to the caller's list: an ArrayList of distinct strikes divided by 100 and rounded to two
		/// places, then a Hashtable from each such value back to the raw strike as a double.
		/// </summary>
		public Int16 GetNCDEXFAOStrikePrice(
			string f_strSymbol,
			string f_strInstrument,
			string f_strOptionType,
			Int32 f_nExpiryDate,
			ref ArrayList f_nArrayStrikePrices)

		{
			ArrayList strikePrices = new ArrayList();
			System.Collections.Hashtable hstStrikePrices = new Hashtable();
			double strikePrice = 0.0;
			double tmpStrikePrice = 0.0;
			string strsSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
			int nExpiryDate = f_nExpiryDate;
			string strsIntstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute (f_strInstrument);
			string strsOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
			// Trimming lets padded input still meet the exact option type comparison in the query.
			strsOptionType = strsOptionType.Trim();
			// The symbol goes into a LIKE with no added %, so it matches exactly unless it
			// contains % or _.
			string strQuery = "select * from NCDEXFAOScripMaster " +
				" where sSymbol like '" + strsSymbol + "'" + 
				" and ( nExpryDate  = "+ nExpiryDate  +")" +
				"  and (sopttype  = '"+ strsOptionType   +"')" +
				" and sInstName  = '" + strsIntstrument + "'";



			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
			if (m_objDataReader != null)
			{

				while (m_objDataReader.Read()) 
				{                                                                                                         
					// Example: a stored nstrkprice of 152550 becomes tmpStrikePrice 152550.0 and,
					// after multiplying by 0.01 and rounding, strikePrice 1525.5.
					tmpStrikePrice = Convert.ToDouble (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice" )));
					strikePrice = Math.Round(tmpStrikePrice * 0.01,2);
					// Contains compares boxed doubles by value, so a strike repeated on another
					// row is skipped; this also keeps Hashtable.Add from throwing on a duplicate
					// key.
					if (!strikePrices.Contains(strikePrice))
					{
						strikePrices.Add(strikePrice);
						hstStrikePrices.Add(strikePrice,tmpStrikePrice);
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// Both containers are appended even when the reader is null, so the caller finds the
			// strike list at the first index added and the lookup table at the next.
			f_nArrayStrikePrices.Add (strikePrices);
			f_nArrayStrikePrices.Add (hstStrikePrices);
			return 0;

		}


		/// <summary>
		/// Runs the same query as GetNCDEXFAOStrikePrice but keeps the raw integer strikes,
		/// distinct and in reader order, and replaces the caller's list reference instead of
		/// appending to it.
		/// </summary>
		public Int16 GetNCDEXFAOStrikePriceForExpiryDate(
			string f_strSymbol,
			string f_strInstrument,
			string f_strOptionType,
			Int32 f_nExpiryDate,
			ref ArrayList f_nArrayStrikePrices)

		{
			ArrayList strikePrices = new ArrayList();
			int strikePrice = 0 ;
			string strsSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
			int nExpiryDate = f_nExpiryDate;
			string strsIntstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute (f_strInstrument);
			string strsOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
			strsOptionType = strsOptionType.Trim();
			string strQuery = "select * from NCDEXFAOScripMaster " +
				" where sSymbol like '" + strsSymbol + "'" + 
				" and ( nExpryDate  = "+ nExpiryDate  +")" +
				"  and (sopttype  = '"+ strsOptionType   +"')" +
				" and sInstName  = '" + strsIntstrument + "'";



			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
			if (m_objDataReader != null)
			{

				while (m_objDataReader.Read()) 
				{                                                                                                         
					strikePrice  = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));
					if (!strikePrices.Contains(strikePrice))
					{
						strikePrices.Add(strikePrice);
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			// The caller's earlier list is left untouched and simply no longer referenced through
			// the argument; a null reader yields a new empty list.
			f_nArrayStrikePrices = strikePrices;
			return 0;

		}
		
		/// <summary>
		/// Converts the text strike to the stored scale by multiplying by 100, e.g. '1525.50'
		/// becomes 152550, then fills the caller's object from matching rows, the last row read
		/// winning. Parsing follows the current culture, and non-numeric text throws
		/// FormatException.
		/// </summary>
		public Int16 GetNCDEXOptionQuickWatch(string f_strSymbol,Int32 f_nExpiryDate,string f_strStrikePrice,string f_sOptionType, ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXFAOScripInfo)
		{
			double dblStrikePrice = 0;
			// A null strike text throws at Trim; only blank text leaves the strike at 0 in the
			// query.
			if (f_strStrikePrice.Trim() != "")
			{
			    dblStrikePrice = Convert.ToDouble(f_strStrikePrice) * 100;
			}
			//NCDEX					Change for Reading the nStrike and nPricenumerator
			m_strQueryString =  "select nFTCode, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,nMinLotQty,npricenum from NCDEXFAOScripMaster where sSymbol = '" 
								+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +"'" +
				" and nExpryDate = " + f_nExpiryDate +
				" and nStrkPrice = " + dblStrikePrice +
				" and sOptType = '" + (f_sOptionType ?? "").Replace("'", "''")  +"'" ;
				
			// The double is joined into the query with its default text form, so 152550.0 appears
			// as 152550.
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				// Returns 0 whether or not a row matched; with no match the object keeps its
				// previous contents.
				while (m_objDataReader.Read())                                                                                                         
				{
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);

					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					Buffer.BlockCopy  (Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
						f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLotQty"));
					f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nPriceNum = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("npricenum"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			
			}
			return 0;
		}


		#endregion
	}
}
