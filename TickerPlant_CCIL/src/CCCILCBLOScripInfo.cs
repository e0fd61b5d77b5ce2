/*
 * Reads CCIL CBLO scrip rows from the CCILCBLOScripMaster table into ticker plant scrip objects,
 * and applies a binary incremental file of fixed-size records to that same table. Each lookup
 * builds a SQL string, runs it through the shared data layer, reads rows through the one reader
 * field kept on the instance, and closes that reader before it returns. Every row read is copied
 * field by field into a CTickerPlantCCILCBLOScripInfo with segment 24 and instrument type 3 set.
 * The object is then either appended to a caller's list or written into a caller's object.
 * GetCCILCBLOScrip also keeps a string-keyed cache of the objects it finds.
 * UpdateScripMasterIncrementalFileInfo replaces matching rows by a delete followed by an insert,
 * and records the lowest and highest last-update times it saw for the two temp getters.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Collections;
using System.Data.SqlClient;
using TickerPlant_Common;
namespace TickerPlant_CCIL
{
	/// <summary>
	/// Reads and maintains the CCIL CBLO scrip master.
	/// </summary>
	public class CCCILCBLOScripInfo
	{
		/// <summary>
		/// Cache filled only by GetCCILCBLOScrip, keyed by the string CreateKey builds and holding
		/// the same object that was handed to the caller. Entries are only added in this class,
		/// never removed or refreshed, so a cached scrip keeps the values read when it was first
		/// loaded.
		/// </summary>
		private System.Collections.Hashtable m_objScripInfoHashtable = new System.Collections.Hashtable();
		/// <summary>
		/// Holds the SQL text of the most recent query; each method overwrites it before it
		/// executes.
		/// </summary>
		private string m_strQueryString = "";
		private CDataLayer        m_objDataLayer = CDataLayer.DataLayer; 
		/// <summary>
		/// One reader shared by every method; each method assigns it, drains it and closes it
		/// before returning.
		/// </summary>
		private System.Data.OleDb.OleDbDataReader m_objDataReader;
		/// <summary>
		/// Highest and lowest nLstUpdTim among the instrument type 3 records seen by the last
		/// UpdateScripMasterIncrementalFileInfo call; both are reset to 0 at the start of that
		/// call.
		/// </summary>
		int m_nMaxCBLOTempLastUpdatetime = 0;
		int m_nMinCBLOTempLastUpdatetime = 0;
		/// <summary>
		/// Returns the maximum from the last incremental file pass, or 0 if no call has run or the
		/// file had no instrument type 3 record.
		/// </summary>
		public int GetCBLOTempMaxLastUpdateTime()
		{
			return m_nMaxCBLOTempLastUpdatetime;
		}
		/// <summary>
		/// Returns the minimum from the last incremental file pass, with the same 0 default as the
		/// maximum getter.
		/// </summary>
		public int GetCBLOTempMinLastUpdateTime()
		{
			return m_nMinCBLOTempLastUpdatetime;
		}
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
		/// A'B becomes A''B; null yields an empty string.
		/// </summary>
		private static string EscapeQuotes(string f_strValue)
		{
			if(f_strValue == null)
			{
				return "";
			}
			return f_strValue.Replace("'", "''");
		}
		/// <summary>
		/// An empty table gives a NULL max, which leaves the result at 0. The reader is shared instance state, so concurrent calls on one instance are not
		/// isolated.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			// Stays 0 unless the aggregate row holds a non-NULL value, so callers cannot tell an
			// empty table from a real maximum of 0.
			int nMaxTime = 0;
			m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILCBLOScripMaster";
			// The cast requires the data layer to return an OleDbDataReader; any other reader type
			// throws InvalidCastException here.
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				// An aggregate query without GROUP BY yields one row, so this loop body runs at
				// most once.
				while(m_objDataReader.Read())
				{
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return nMaxTime;

		}
		public int GetMinLastUpdateTime()
		{
			// As in GetMaxLastUpdateTime, a NULL minimum from an empty table leaves the result at
			// 0.
			int nMinTime = 0;
			m_strQueryString = "select min(nLstUpdTim) as mintime from CCILCBLOScripMaster";
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						nMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return nMinTime;
		}
		#region createKey function
		/// <summary>
		/// Joins the five parts with '|' into the cache key and returns 0 on every path. For
		/// example, segment 34, instrument 3 and FTCode 101 give a key that begins "34|3|101|",
		/// followed by the converted CBLOID and settlement indicator, also separated by '|'.
		/// </summary>
		private static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCBLOID,byte[] f_btSettlementIndicator,ref string f_strCCILCBLOScripKey)
		{
			
		
			// The left operand is already a string, so each '|' char is appended as text rather
			// than added numerically.
			f_strCCILCBLOScripKey = f_nSegmentId.ToString()+'|'+
				f_nInstrumentType.ToString()+ '|'+
				f_nFTCode.ToString() + '|'+ 
				CCommonFunctions.RemoveTrailingNullChar(f_btCBLOID)+'|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator);

			return 0;
		}
		#endregion createKey function
		#region GetCCILScripInfo

		/// <summary>
		/// Appends one new object to the caller's list for every row in the table. The cache is not
		/// touched, and when the reader is null the list is left as it was. Returns 0 in every
		/// case.
		/// </summary>
		public short GetCCILCBLOScripInfo(CLINKLIST f_objLinkListCCILCBLOScripMaster)
		{
			m_strQueryString = "select * from CCILCBLOScripMaster";
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					CTickerPlantCCILCBLOScripInfo objTickerPlantCCILCBLOScripInfo = new CTickerPlantCCILCBLOScripInfo();
					objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
					objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// ASCII encoding produces one byte per character, so the trimmed string length
					// equals the byte count copied. A value longer than the destination buffer
					// makes BlockCopy throw ArgumentException.
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue( m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
					// nPrcMulti is read as an Int32 and widened to double. A NULL in any of the
					// GetInt32 columns makes the read throw.
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objLinkListCCILCBLOScripMaster.AddNode(objTickerPlantCCILCBLOScripInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			
			return 0;
		}

		#endregion GetCCILTickerPlantScripInfo
	
		#region GetCCILTickerPlanetScrip
		/// <summary>
		/// Looks up one scrip by FTCode, CBLOID and settlement indicator, first in the cache and
		/// then in the table. Returns 0 with f_nExistStatus 1 when the scrip is found, and -1 with
		/// f_nExistStatus 0 when it is not. On the table path the caller's object must already
		/// exist, because its fields are written in place.
		/// </summary>
		public short GetCCILCBLOScrip(int f_nFTCode,byte[] f_btCBLOId,byte[] f_btSettlementIndicator,ref short f_nExistStatus,ref CTickerPlantCCILCBLOScripInfo f_objTickerPlantCCILCBLOScripInfo)
		{
			// Cleared first so a miss always reports 0, whatever value the caller passed in.
			f_nExistStatus = 0;
			short nScripFlag = 0;
			string strCCILScripKey = "";
			// The key uses segment 34, while the objects filled below carry segment 24. The key is
			// only compared with keys built by this same call, so lookups stay consistent with
			// each other.
			if(CreateKey(34, 3 ,f_nFTCode,f_btCBLOId,f_btSettlementIndicator, ref strCCILScripKey) == -1)
			{
				CErrorLog.WriteLog("CCILScripInfo.cs"," GetCCILCBLOScrip()","create key failed ",18);
				return -1;
			}

			if(m_objScripInfoHashtable.Contains(strCCILScripKey))
			{
				nScripFlag = 1;
				// On a cache hit the caller's reference is replaced by the cached instance, so the
				// caller and the cache share one object.
				f_objTickerPlantCCILCBLOScripInfo = (CTickerPlantCCILCBLOScripInfo)m_objScripInfoHashtable[strCCILScripKey];
			}
			else
			{
				// Matches on the same three values that make up the variable part of the cache
				// key, so a row found here belongs under strCCILScripKey.
				m_strQueryString = "select * from CCILCBLOScripMaster where nFTCode = " + f_nFTCode + " and sCBLOID = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btCBLOId) + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSettlementIndicator) + "'"; 
				m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				if(m_objDataReader != null)
				{
					while(m_objDataReader.Read())
					{
						f_nExistStatus = 1;
						f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
						f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
						f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim().Length);
						Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim().Length);
						Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
						Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
						f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
						f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
						f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
						f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
						f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
						nScripFlag = 1;
						// If several rows match, the first one adds the caller's object to the
						// cache. Later rows overwrite the fields of that same object, so the
						// cached entry ends with the values of the last row read.
						if(!m_objScripInfoHashtable.Contains(strCCILScripKey))
						{
							m_objScripInfoHashtable.Add(strCCILScripKey,f_objTickerPlantCCILCBLOScripInfo);
						}
						
						
					}// while(m_objDataReader.Read())
					
					m_objDataReader.Close();
					m_objDataReader.Dispose();
					
				}// if(m_objDataReader != null)
			}// else of if(m_objScripInfoHashtable.Contains(strCCILScripKey))

			// Set either by a cache hit or by at least one row read from the table.
			if(nScripFlag == 1)
			{
				f_nExistStatus = 1;
				return 0;
			}
			
			return -1;	
		}
		#endregion GetCCILTickerPlanetScrip

		#region GetCCILSymbolList
		/// <summary>
		/// Adds each distinct trimmed sCBLOID in the table to the caller's list and keeps entries
		/// that are already there. The list must be non-null.
		/// </summary>
		public short GetCCILCBLOSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref System.Collections.ArrayList f_strArrayListSymbol)
		{
			string symbol = "";
			m_strQueryString = "select sCBLOID from CCILCBLOScripMaster";
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					symbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim();
					// ArrayList.Contains compares by equality, so a symbol already present,
					// whether from an earlier row or from the caller, is not added again.
					if(!f_strArrayListSymbol.Contains(symbol))
					{
						f_strArrayListSymbol.Add(symbol);
					}
				}

				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
		#endregion GetCCILScrips

		#region GetCCILTickerPlanetScripInfo

		/// <summary>
		/// Fetches every row for the portfolio's symbol and settlement type and appends a new
		/// object per row to the caller's list. Returns 0 even when no row matches.
		/// </summary>
		public short GetCCILCBLOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListCCILCBLOScripMaster)
		{
			string strCBLOSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strCBLOScripCBLOType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
			// Converts the display form to the stored code: "T+1" becomes "T1XX", so the query
			// compares sSetIndi = 'T1XX'. Any other value is passed through unchanged.
			switch(strCBLOScripCBLOType)
			{
				case "T+0" :
                    strCBLOScripCBLOType = "T0XX";
                    break;
                case "T+1" :
					strCBLOScripCBLOType = "T1XX";
					break;
			}

			m_strQueryString = "select * from CCILCBLOScripMaster where sCBLOID = '"+EscapeQuotes(strCBLOSymbol)+"' and sSetIndi = '"+strCBLOScripCBLOType+"'";
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					CTickerPlantCCILCBLOScripInfo objTickerPlantCCILCBLOScripInfo = new CTickerPlantCCILCBLOScripInfo();
					objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
					objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
					Buffer.BlockCopy( System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()),0,objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					f_objLinkListCCILCBLOScripMaster.AddNode(objTickerPlantCCILCBLOScripInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion GetCCILTickerPlanetScripInfo

		#region GetCCILTickerPlanetScripInfoForSnapQuote
		/// <summary>
		/// Fills the caller's object from the rows for a symbol, filtered by settlement type only
		/// when that type maps to a stored code. Each row overwrites the object, so with several
		/// matches the last row read wins. When nothing matches, the object is left unchanged and 0
		/// is still returned.
		/// </summary>
		public short GetCCILCBLOQuickWatch(string f_strInstrumentType,string f_strCBLOID,string f_strSettlementIndicator,string f_strSymbol,ref CTickerPlantCCILCBLOScripInfo f_objTickerPlantCCILCBLOScripInfo)
		{
			
			// The indicator must not be null, because Trim is called on it. The trimmed form is
			// used only for matching, so " T+0 " becomes "T0XX", while an unmatched value keeps
			// its original spacing in the test below.
			switch(f_strSettlementIndicator.Trim())
			{
				case "T+0" :
					f_strSettlementIndicator = "T0XX";
					break;
				case "T+1" :
					f_strSettlementIndicator = "T1XX";
					break;
			}
			// A settlement type that is neither T0XX nor T1XX drops the filter, and all settlement
			// types for the symbol are read.
			if(f_strSettlementIndicator == "T0XX" || f_strSettlementIndicator == "T1XX" )
			{
				m_strQueryString = "select * from CCILCBLOScripMaster where sCBLOID = '"+EscapeQuotes(f_strSymbol)+"' and sSetIndi = '"+f_strSettlementIndicator+"'";
			}
			else
			{
				m_strQueryString = "select * from CCILCBLOScripMaster where sCBLOID = '"+ EscapeQuotes(f_strSymbol) +"'";
			}
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
					f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion GetCCILTickerPlanetScripInfoForSnapQuote

		#region GetCCIL TickerPlant ScripInfo for Snap Quote 
		/// <summary>
		/// Get CCIL CBLO TickerPlant Scrip Info for a symbol
		/// </summary>
		/// <param name="f_strSymbol">CBLO id to look up</param>
		/// <param name="f_objTickerPlantCCILCBLOScripInfo">variable to return the scrip info</param>
		/// <returns>returns status of the call: 0</returns>
		public short GetCCILCBLOQuickWatchData(string f_strSymbol,ref CTickerPlantCCILCBLOScripInfo f_objTickerPlantCCILCBLOScripInfo)
		{
			// Every row for the symbol is read and each one overwrites the caller's object, so
			// with several settlement types only the values from the last row remain.
			m_strQueryString = "select * from CCILCBLOScripMaster where sCBLOID = '"+EscapeQuotes(f_strSymbol)+"'";
			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
					f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBLOID")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btMarketType,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMarketTyp")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
					Buffer.BlockCopy(System.Text.UTF8Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()),0,f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator,0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		#endregion GetCCIL TickerPlant ScripInfo for Snap Quote 
		#region CheckFileSizeIntegrity
		/// <summary>
		/// Returns 0 when the length is an exact multiple of the marshalled record size, and -1
		/// otherwise. With record size S, a length of 3S passes and 3S+1 fails, and an empty file
		/// also passes.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if(f_nFileSize%(Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOScripInfo))) == 0)
			{
				return 0;
			}
   
			return -1;
		}
		#endregion CheckFileSizeIntegrity

		#region GetCCILSettlementType
		/// <summary>
		/// Appends the display form of each settlement code stored for the symbol to the caller's
		/// list, skipping duplicates. T0XX maps to "T+0" and T1XX to "T+1"; any other code becomes
		/// an empty string, which is added at most once.
		/// </summary>
		public short GetCCILCBLOSettlementType(string f_strSymbol,ref System.Collections.ArrayList f_strArrayList)
		{
			string strSettlementType="";
			m_strQueryString = "select sSetIndi from CCILCBLOScripMaster where sCBLOID = '" +EscapeQuotes(f_strSymbol)+ "'";

			m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					strSettlementType = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim();
					switch(strSettlementType)
					{ 
                        case "T0XX" :
                            strSettlementType = "T+0";
                            break;
                        case "T1XX" :
                            strSettlementType = "T+1";
                            break;
						default :
							strSettlementType = "";
							break;
					}
					if(!f_strArrayList.Contains(strSettlementType))
					{
						f_strArrayList.Add(strSettlementType);
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}
		#endregion GetCCILSettlementType
		#region GetCCILTickerPlanetScripInfoForMarketDepth

		/// <summary>
		/// Returns 0 without reading the table or changing the list.
		/// </summary>
		public short GetCCILCBLOScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListCCILCBLOScripMaster)
		{
			return 0;
		}
		#endregion GetCCILTickerPlanetScripInfoForMarketDepth
		#region UpdateExNoticeMasterIncrementalFileInfo
		/// <summary>
		/// Writes the incremental file data to the CCIL CBLO scrip master table
		/// </summary>
		/// <param name="f_strFileName">name of the CBLO scrip master incremental file</param>
		/// <returns>returns status of the call</returns>
		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// Cleared per call so the getters only reflect the file processed now.
			m_nMaxCBLOTempLastUpdatetime = 0;
			m_nMinCBLOTempLastUpdatetime = 0;
			bool flag = false;
			m_strQueryString = "";
			// A relative path, so the folder resolves against the process working directory and is
			// created there if it is missing.
			string strPath = "MarketViewTerminalMasters";
			if (strPath != null)
			{
				if(!Directory.Exists(strPath))
				{
					Directory.CreateDirectory(strPath);
				}
			}
     
			if(!strPath.EndsWith("\\"))
			{
				strPath += "\\";
			}

			string strFilepath = strPath + f_strFileName;
			// An absent file is created empty, so the read loop below finds no record and the call
			// returns 0 with both times at 0.
			if(!File.Exists(strFilepath))
			{
				FileStream f = new FileStream(strFilepath,FileMode.CreateNew);
				f.Close();
			}

			// Opened read-only, and closed by the outer finally block even when a query throws.
			FileStream fp = new FileStream(strFilepath,FileMode.Open,System.IO.FileAccess.Read);
			try
			{

			// Sized to one marshalled record, the same size CheckFileSizeIntegrity divides by, so
			// a file that passes that check leaves no partial record behind.
			byte[] btBuff = new byte[Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOScripInfo))];

			// Each read is expected to fill one full record. A short final read ends the loop,
			// so a trailing partial record is not converted.
			while(fp.Read(btBuff,0,btBuff.Length) == btBuff.Length)
			{
				// Reset for each record so a match found for an earlier record cannot trigger a
				// delete for this one.
				flag = false;
				tagInfoFeedCCILCBLOScripInfo objCCILScripInfo = new tagInfoFeedCCILCBLOScripInfo();
				// The unmanaged block is freed when the loop body ends, also when a query call
				// throws.
				IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objCCILScripInfo));
				try
				{
				// The raw bytes go through unmanaged memory so PtrToStructure can lay them out
				// using the structure's marshalling attributes. DestroyStructure then frees any
				// memory owned by fields inside the block, but not the block itself.
				Marshal.Copy(btBuff, 0, ptr, Marshal.SizeOf(objCCILScripInfo));
				Object obj = Marshal.PtrToStructure(ptr, objCCILScripInfo.GetType());
				objCCILScripInfo = (tagInfoFeedCCILCBLOScripInfo)obj;
				Marshal.DestroyStructure(ptr,objCCILScripInfo.GetType());
				if(3 != objCCILScripInfo.InfoFeedMsgHeader.InstrumentType)
				{
					continue;
				}
				
			
				if(3 == objCCILScripInfo.InfoFeedMsgHeader.InstrumentType)
				{
					// The first record seeds the minimum, because a start value of 0 would never
					// be beaten by a positive time. For times 500, 300 and 800, the minimum goes
					// 500 then 300, and the maximum goes 500 then 800.
					if(m_nMinCBLOTempLastUpdatetime == 0)
					{
						m_nMinCBLOTempLastUpdatetime = objCCILScripInfo.ScripDetail.LastUpdateTime;
					}
					if(objCCILScripInfo.ScripDetail.LastUpdateTime > m_nMaxCBLOTempLastUpdatetime)
					{
						m_nMaxCBLOTempLastUpdatetime = objCCILScripInfo.ScripDetail.LastUpdateTime;
					}
					if(objCCILScripInfo.ScripDetail.LastUpdateTime < m_nMinCBLOTempLastUpdatetime)
					{
						m_nMinCBLOTempLastUpdatetime = objCCILScripInfo.ScripDetail.LastUpdateTime;
					}
					// This existence check uses the same three columns as the delete below, so
					// exactly the rows found here are the ones removed.
					m_strQueryString = "select * from CCILCBLOScripMaster where nFTCode = " + objCCILScripInfo.ScripDetail.FTCode + " and sCBLOID = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.CBLOID) + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.SettlementIndicator) + "'";

				}
				
				// Records whose InstrumentType is not 3 are skipped above, so this runs the
				// select built for the current record.
				m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				if(m_objDataReader != null)
				{
					while(m_objDataReader.Read())
					{
						flag = true;
					}

					if(m_objDataReader != null)
					{
						m_objDataReader.Close();
						m_objDataReader.Dispose();
					}
					// An existing row is replaced by deleting every matching row and then
					// inserting the new one. A record seen for the first time is only inserted.
					if(flag)
					{
						if(3 == objCCILScripInfo.InfoFeedMsgHeader.InstrumentType)
						{
							m_strQueryString = "delete from CCILCBLOScripMaster where nFTCode = " + objCCILScripInfo.ScripDetail.FTCode + " and sCBLOID = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.CBLOID) + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.SettlementIndicator) + "'";
						}
						m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
						if(m_objDataReader != null)
						{
							m_objDataReader.Close();
							m_objDataReader.Dispose();
						}

					}
					// Builds the last ten insert values in table order: FTCode, CBLOID, market
					// type, book indicator, settlement indicator, price multiplier, settlement
					// date, maturity date, last update time and creation time. The closing
					// parenthesis ends the insert statement started below.
					string strCBLOScrip = objCCILScripInfo.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.CBLOID) + "','"+ 
						CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.MarketType) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.BookIndicator) + "','" +  
						CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objCCILScripInfo.ScripDetail.SettlementIndicator) + "'," + objCCILScripInfo.ScripDetail.PriceMultiplier + "," + 
						objCCILScripInfo.ScripDetail.SettlementDate + "," + objCCILScripInfo.ScripDetail.MaturityDate + "," + objCCILScripInfo.ScripDetail.LastUpdateTime + "," + 
						objCCILScripInfo.ScripDetail.CreationTime + ")" ;
					
					
					if(3 == objCCILScripInfo.InfoFeedMsgHeader.InstrumentType)
					{
						// The insert is positional. The seven leading values (24, 0, 3, 0, the
						// message timestamp, a single space and 0) plus the ten scrip values must
						// match the table's column order and count.
						m_strQueryString = "insert into CCILCBLOScripMaster values(" + 24 + ","+ 0 + "," +
							3 + "," + 0  + "," +  objCCILScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' '," + 0 + "," + strCBLOScrip ;
					}
					m_objDataReader =  (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

					if(m_objDataReader != null)
					{
						m_objDataReader.Close();
						m_objDataReader.Dispose();
					}

				}
				}
				finally
				{
					// Runs on every exit from the loop body, including the continue for a skipped
					// instrument type, so each allocated block is released exactly once.
					Marshal.FreeCoTaskMem(ptr);
				}
			}
			}
			finally
			{
				fp.Close();
			}
			return 0;

		}
		#endregion UpdateCBLOMasterIncrementalFileInfo
	}
}
