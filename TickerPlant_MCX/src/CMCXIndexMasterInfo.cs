/*
 * Reads the MCXIndexMaster table through the shared CDataLayer and turns its rows into
 * CTerminalMCXIndexMasterInfo records, which go into a caller's object, a CLINKLIST, an ArrayList
 * of names, or the global commodity symbol-search list. Every method first writes
 * m_strQueryString, runs it, reads each row from m_objDataReader, and then closes and disposes the
 * reader, so both fields hold only the latest query. When a query returns no reader, the method
 * returns its default result and reads nothing. The segment on every record is set to MCXFO, and
 * the segment stored in the table is not used. Only the keyed GetMCXIndexMasterRecord keeps
 * results between calls, in m_objScripInfoHashtable.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Runtime;

using TickerPlant_Common;
namespace TickerPlant_MCX
{
	public class CMCXIndexMasterInfo
	{
		// The index toolbar's default MCX index (the main program, 046): the primary index's FT code, under the futures
		// instrument type (InstrumentType.MCXFUTINST, 1) the index master lists the futures indices with.
		public enum FTCODE { ACTIVE_MCX_INDICES_FT_CODE = CMCXConstants.TERMINAL_MCX_PRIMARY_INDEX_FTCODE }
		public enum SUBCATEGORY { ACTIVE_MCX_INDICES_SUBCATEGORY_CODE = (int)InstrumentType.MCXFUTINST }

		private string m_strQueryString="";
		private CDataLayer m_objDataLayer=CDataLayer.DataLayer;
		/// <summary>
		/// Each method sets this field, reads from it and closes it before it returns.
		/// </summary>
		private OleDbDataReader m_objDataReader;
		/// <summary>
		/// Maps a CreateKey string to the record it was found for. The first
		/// GetMCXIndexMasterRecord overload fills it and reads from it. It stores the caller's
		/// object itself, so a later cache hit returns that same instance.
		/// </summary>
		private Hashtable  m_objScripInfoHashtable = new Hashtable();

		/// <summary>
		/// Returns 0 when the reader is null or yields no row, or when an empty table gives a NULL
		/// max.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			int nMaxTime=0;

			m_strQueryString = "select max(nLstUTm) as maxtime from MCXIndexMaster";

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					// MAX over an empty table still gives one row, with a NULL value. The IsDBNull
					// check keeps nMaxTime at 0 in that case.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxTime=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));

				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			}
			return nMaxTime;
		}

        /// <summary>
        /// Joins the three numbers with '|' in the order segment, instrument type, FT code. For
        /// example, 5, 1, 46 gives "5|1|46". It always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXIndexIndexKey)
		{
			f_strMCXIndexIndexKey=f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
  
			return 0;
		}

		/// <summary>
		/// Returns ERROR_SUCCESS when the key is in the cache or the query finds at least one row,
		/// and ERROR_APPLICATION otherwise. On a cache hit, the ref argument is replaced with the
		/// cached instance. On a miss, the fields of the caller's existing object are filled in
		/// place.
		/// </summary>
		public short GetMCXIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, ref CTerminalMCXIndexMasterInfo f_objTerminalMCXIndexMasterInfo)
		{
			short nReturn=0;
			string  logReader = "";   

			if (-1 == CreateKey(f_nSegmentId, f_nInstrumenttype, f_nFTCode, ref logReader)) 
			{
				CErrorLog.WriteLog("MCXIndexMasterInfo.cs","  GetMCXIndexMasterRecord()"," CreateKey() Failed.",(short)(ErrorID.LOG_FAILURE));
				return -1;
			}

			// A hit skips the database, so later changes to the table do not reach a key that is
			// already cached.
			if (m_objScripInfoHashtable.Contains(logReader))
			{
				nReturn=1;
				f_objTerminalMCXIndexMasterInfo=(CTerminalMCXIndexMasterInfo)	m_objScripInfoHashtable[logReader];
			}
			else
			{
				m_strQueryString = "select * from MCXIndexMaster where nFTCode = "+ f_nFTCode +" and nSegmentId = "+ f_nSegmentId + " and nInstType = "+ f_nInstrumenttype ;

				m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

				if(m_objDataReader !=null)
				{
					while(m_objDataReader.Read())
					{
						// The segment is always MCXFO here, whatever f_nSegmentId was passed in.
						// Only the cache key uses that argument.
						f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId    = (int)ExchangeSegment.MCXFO;
						f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType     = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
						f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode           = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nLastUpdateTime   = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
						// The trimmed name is copied as ASCII into the existing m_btMCXIndexName
						// buffer, using the name's length as the count. Buffer.BlockCopy throws if
						// the buffer is shorter than the name.
						Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim()), 0, f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName , 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim().Length);
        				nReturn=1;
						// Hashtable.Add throws ArgumentException if the key is already present.
						// This happens if the query returns more than one row for the same FT
						// code, segment and instrument type.
						m_objScripInfoHashtable.Add(logReader,f_objTerminalMCXIndexMasterInfo);
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();

				}
			}

			if (nReturn==1)
			{
				return (int)(ErrorCodes.ERROR_SUCCESS);
			}

			return(int)(ErrorCodes.ERROR_APPLICATION);

		}

        /// <summary>
        /// Fetches the rows for the portfolio's instrument type whose name starts with the
        /// portfolio's code symbol. The symbol bytes pass through CCommonFunctions, which strips
        /// trailing null characters and handles single quotes before the text goes into the LIKE
        /// pattern. Each row becomes a new record appended to the list. The method returns
        /// ERROR_SUCCESS even when nothing matches.
        /// </summary>
        public short GetMCXIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXIndexMaster)
      
		{
			m_strQueryString = "select * from MCXIndexMaster where ninsttype = "+ f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + " and sMCXIndNm like '"+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol) + "%'" ;

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					CTerminalMCXIndexMasterInfo objTerminalMCXIndexMasterInfo;
					objTerminalMCXIndexMasterInfo=new CTerminalMCXIndexMasterInfo();
					// The instrument type comes from the portfolio header, not the row. The WHERE
					// clause makes the two equal.
					objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType       = f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
					objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId		   = (int)ExchangeSegment.MCXFO;
					objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode             = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nLastUpdateTime     = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
					Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim()), 0, objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName , 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim().Length);
					
					f_objLinkListMCXIndexMaster.AddNode(objTerminalMCXIndexMasterInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			}

			return (int)(ErrorCodes.ERROR_SUCCESS);

		}

		/// <summary>
		/// Appends one new record for every row in the table, with the instrument type read from
		/// each row. Returns ERROR_SUCCESS whether or not any row was read.
		/// </summary>
		public short GetMCXIndexMasterInfo(CLINKLIST f_objLinkListMCXIndexMaster)
		{
			m_strQueryString = "select * from MCXIndexMaster";

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					CTerminalMCXIndexMasterInfo objTerminalMCXIndexMasterInfo;
					objTerminalMCXIndexMasterInfo=new CTerminalMCXIndexMasterInfo();
					objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType       =     m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
					objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId				= (int)ExchangeSegment.MCXFO;
					objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode             = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nLastUpdateTime     = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
					Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim()), 0, objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName , 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim().Length);
					
					f_objLinkListMCXIndexMaster.AddNode(objTerminalMCXIndexMasterInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			}

			return(int)(ErrorCodes.ERROR_SUCCESS);
		}

		/// <summary>
		/// Adds the distinct trimmed names of futures-type indices to the list and skips blank
		/// names. Entries already in the list are kept.
		/// </summary>
		public short GetMCXFAOIndexNames(ArrayList f_ArrayListMCXIndexMaster)
		{
			string strIndexName="";

			m_strQueryString = "select distinct(sMCXIndNm) as sIndexNm from MCXIndexMaster where nInstType = "+ (int)(InstrumentType.MCXFUTINST);

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					strIndexName=m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexNm")).ToString().Trim();
					if (strIndexName != "")
						f_ArrayListMCXIndexMaster.Add(strIndexName);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			}
			return(int)(ErrorCodes.ERROR_SUCCESS);
		}

		/// <summary>
		/// Does the same as GetMCXFAOIndexNames, for spot-type indices.
		/// </summary>
		public short GetMCXSpotIndexNames(ArrayList f_ArrayListMCXIndexMaster)
		{
			string strIndexName="";

			m_strQueryString = "select distinct(sMCXIndNm) as sIndexNm from MCXIndexMaster where nInstType = "+ (int)(InstrumentType.MCXSPOTINST);

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					strIndexName=m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexNm")).ToString().Trim();
					if (strIndexName != "")
						f_ArrayListMCXIndexMaster.Add(strIndexName);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			}
			return(int)(ErrorCodes.ERROR_SUCCESS);
		}

		/// <summary>
		/// Matches the name with LIKE without adding a wildcard, so it is an exact match unless the
		/// symbol itself contains % or _. Quotes are doubled and null is treated as an empty
		/// string. If several rows match, each one overwrites the object and the last row wins.
		/// With no match, the object is left unchanged and ERROR_SUCCESS is still returned.
		/// </summary>
		public short GetMCXIndexMasterRecord(string f_strSymbol, ref CTerminalMCXIndexMasterInfo f_objTerminalMCXIndexMasterInfo)
		{
			m_strQueryString = "select * from MCXIndexMaster where sMCXIndNm like '" + (f_strSymbol ?? "").Replace("'", "''") + "'";

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType       = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
					f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId			   = (int)ExchangeSegment.MCXFO;
					f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode             = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nLastUpdateTime     = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTm"));
					Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim()), 0, f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName , 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim().Length);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return (int)(ErrorCodes.ERROR_SUCCESS);
		}

		/// <summary>
		/// The file name is only checked for existence. When it is missing, nothing is loaded and
		/// ERROR_SUCCESS is returned. Otherwise, every row is read from the database.
		/// </summary>
		public short InitializeMCXIndexMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
			{
				return (int)(ErrorCodes.ERROR_SUCCESS);
			}

			string logReader = "";
			string strTemp;
			string myReader = ""; 
			int nFTCode = 0, nInstrType = 0;

			m_strQueryString = "select * from MCXIndexMaster";

			m_objDataReader=(OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));

			if(m_objDataReader !=null)
			{
				while(m_objDataReader.Read())
				{
					nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					myReader=m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMCXIndNm")).ToString().Trim();
					nInstrType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));

					// This reuses logReader for each row. CreateKey overwrites it, so no key is
					// carried over from the previous row.
					if (-1 == CreateKey((int)(ExchangeSegment.MCXFO), nInstrType, nFTCode, ref logReader)) 
					{
						CErrorLog.WriteLog("MCXIndexMasterInfo.cs"," CreateKey()",  "CreateKey failed", (short)(ErrorID.LOG_FAILURE));
						// The reader is closed here as well as at the end, so that returning early
						// does not leave it open.
						m_objDataReader.Close();
						m_objDataReader.Dispose();
						return -1;
					}

					// Search entries are keyed by the trimmed index name plus ".MCX".
					strTemp = myReader + ".MCX";

					// Rows with a blank name are skipped, and so is the whole load when the shared
					// symbol list has not been created.
					if ((null != CCommonFunctions.m_objSymbolDescrAllCommodity) && (myReader != ""))
					{
                        // The stored value is the CreateKey string, then "@@", then the numeric
                        // MCXFO segment. For instrument type 1 and FT code 46, this gives
                        // MCXFO|1|46@@MCXFO, written with the segment's number in both places.
                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strTemp, logReader + "@@" + (int)(ExchangeSegment.MCXFO));
					}

				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			}
			return (int)(ErrorCodes.ERROR_SUCCESS);

		}
	}
}
