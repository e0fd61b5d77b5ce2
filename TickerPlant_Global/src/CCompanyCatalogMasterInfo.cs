/*
 * Reads and maintains the CompanyCatalogMasterData table through the shared CDataLayer instance.
 * The query methods fetch the minimum or maximum nLstUpdTim, search by symbol or description, look
 * up rows by code, or load the whole table. Each row they read becomes a
 * CTickerPlantFTMasterRecord appended to the caller's CLINKLIST.
 * UpdateScripMasterIncrementalFileInfo reads a binary file of fixed-size tagInfoFeedFTMasterRecord
 * structures and replaces the table row for each record whose instrument type is 1. While doing so
 * it records the lowest and highest last-update times, which the GetCompanyCatalogTemp getters
 * return only after that call. Every method overwrites the same m_strQueryString and
 * m_objDataReader fields.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using TickerPlant_Common;


namespace TickerPlant_Global
{
	public class CCompanyCatalogMasterInfo
	{
			#region Methods and member variables
		//USED FOR QUERYING
		private string m_strQueryString = "";

		//Contains DataLayer Instance
		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

		//Creates Object for Data Reader
		OleDbDataReader m_objDataReader = null;

		
		#region READ COLL ONLY (USED FOR QUERY,SNAPSHOT REQUEST ONLY)
		
		//GENERATE MAX COMPANY CATALOG TIME FROM COMPANY CATALOG PERMANENT TABLE
		public int CompanyCatalogMaxLastUpdateTime()
		{
			// Stays 0 when the data layer returns no reader, and also when the table is empty,
			// because MAX then yields one row holding NULL, which the IsDBNull check skips.
			int l_nMaxLastUpdateTime = 0;
			m_strQueryString = "select max(nLstUpdTim) as maxtime from CompanyCatalogMasterData";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				// The aggregate query yields a single row, so this loop runs at most once in
				// practice.
				while(m_objDataReader.Read())
				{
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						l_nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return l_nMaxLastUpdateTime;
		}

		//GENERATE MIN COMPANY CATALOG TIME FROM COMPANY CATALOG PERMANENT TABLE
		public int CompanyCatalogMinLastUpdateTime()
		{
			// As with the maximum, 0 comes back for an empty table or a null reader, so 0 cannot
			// be told apart from a real minimum of 0.
			int l_nMinLastUpdateTime = 0;
			m_strQueryString = "select min(nLstUpdTim) as mintime from CompanyCatalogMasterData";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					if(!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						l_nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return l_nMinLastUpdateTime;
		}

		//LOCALS
		private int m_nMaxCompanyCatalogTempLastUpdatetime = 0;
		private int m_nMinCompanyCatalogTempLastUpdatetime = 0;

		//RETURN MAX COMPANY CATALOG TIME FROM FILE
		public int GetCompanyCatalogTempMaxLastUpdateTime()
		{
			return m_nMaxCompanyCatalogTempLastUpdatetime;
		}
		
		//RETURN MIN COMPANY CATALOG TIME FROM FILE
		public int GetCompanyCatalogTempMinLastUpdateTime()
		{
			return m_nMinCompanyCatalogTempLastUpdatetime;
		}

		//Creates the key depending upon segment id,instrument type and token no
		private static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strCompanyCatalogMasterKey)
		{
			// Joins the three numbers with '|', so segment 1, instrument type 1 and code 500 give
			// "1|1|500"; the return value is always 0.
			f_strCompanyCatalogMasterKey = f_nSegmentId.ToString() + "|" + f_nInstrumentType.ToString() + "|" + f_nFTCode.ToString();
			return 0;
		}


		//SEARCH CODE AND RETURN MASTER LINKLIST
		public short GetCompanyCatalogMaster(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,CLINKLIST f_objLinkListCompanyCatalogMaster,bool f_bIsSymbolExists)
		{
			CTickerPlantFTMasterRecord l_objTickerPlantFTMasterRecord;
			// The code symbol bytes are turned into a string by this helper before the string is
			// placed inside the LIKE patterns below.
			string l_str = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

			// m_bStartWith chooses a prefix match ('ABC%') over a substring match ('%ABC%'). Both
			// the columns and the input are upper-cased, so the match ignores case, and a hit on
			// either symbol or description is enough.
			if (f_objTickerPlantPortFolioInfo.m_bStartWith)
				m_strQueryString = "select * from CompanyCatalogMasterData where upper(sFTSymbol) like '" + l_str.ToUpper() + "%' or upper(sFTDescr) like '" + l_str.ToUpper() + "%'";
			else
				m_strQueryString = "select * from CompanyCatalogMasterData where upper(sFTSymbol) like '%" + l_str.ToUpper() + "%' or upper(sFTDescr) like '%" + l_str.ToUpper() + "%'";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if (m_objDataReader != null)
			{

					while(m_objDataReader.Read())
					{
						l_objTickerPlantFTMasterRecord = new CTickerPlantFTMasterRecord();
						// Segment and instrument type are set to 1 for every row rather than read
						// from the table, in line with the insert in
						// UpdateScripMasterIncrementalFileInfo, which writes 1 for both.
						l_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId = 1;
						l_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
						
						l_objTickerPlantFTMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						// Copies the trimmed ASCII bytes of each text column into the record's
						// fixed arrays, with the trimmed length as the count. A NULL column
						// converts to an empty string and copies nothing. Buffer.BlockCopy throws
						// ArgumentException if the text is longer than the target array.
						Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTSymbol")).ToString().Trim())),
							0,l_objTickerPlantFTMasterRecord.m_btFTSymbol,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTSymbol")).ToString().Trim()).Length);
						Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTDescr")).ToString().Trim())),
							0,l_objTickerPlantFTMasterRecord.m_btFTDescription,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTDescr")).ToString().Trim()).Length);
						Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINCode")).ToString().Trim())),
							0,l_objTickerPlantFTMasterRecord.m_btISINCode,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINCode")).ToString().Trim()).Length);
						
						// Convert.ToInt16 throws OverflowException when the stored integer falls
						// outside -32768..32767.
						l_objTickerPlantFTMasterRecord.m_nFTCatalogCode = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCatCode")));
						l_objTickerPlantFTMasterRecord.m_nUpdateFlag = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg")));
						l_objTickerPlantFTMasterRecord.m_nStatus = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStatus")));
						l_objTickerPlantFTMasterRecord.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
						l_objTickerPlantFTMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
						
						f_objLinkListCompanyCatalogMaster.AddNode(l_objTickerPlantFTMasterRecord);
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
			}

			return 0;
		}

		//Returns FTDescr depending on FTCode
		public short GetFTDescr(int f_nFTCode, ref string f_strCompName)
		{
			// Descriptions are cached per code, keyed by the code's decimal string, so each code
			// reaches the database at most once for the life of this instance.
			if(m_objFTCodeDescrHashTable.Contains(f_nFTCode.ToString()))
			{
				f_strCompName = (string)m_objFTCodeDescrHashTable[f_nFTCode.ToString()];
			}
			else
			{
				m_strQueryString = "select distinct(sFTDescr) as FTDescription from CompanyCatalogMasterData where nFTCode = " + f_nFTCode;
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

				if (m_objDataReader != null)
				{
					// When several distinct descriptions exist, the last row read wins.
					while(m_objDataReader.Read())
					{
						f_strCompName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("FTDescription")).ToString().Trim();
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
				// The result is cached even when no row was found; in that case the caller's
				// incoming f_strCompName value is what gets stored for that code.
				m_objFTCodeDescrHashTable.Add(f_nFTCode.ToString(), f_strCompName);
			}
			return 0;
		}

		//Hash Table consisting of FTCode,FTDescr as key,value resp. 
		private Hashtable m_objFTCodeDescrHashTable = new Hashtable();

		/// <summary>
		/// Unlike GetFTDescr, this returns every matching row as a full record, has no cache and
		/// queries the database on each call.
		/// </summary>
		public short GetFTDescription(int f_nFTCode,CLINKLIST f_objLinkListFTDescription)
		{
			
				m_strQueryString = "select * from CompanyCatalogMasterData where nFTCode = " + f_nFTCode;
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

				if (m_objDataReader != null)
				{
					while(m_objDataReader.Read())
					{
						CTickerPlantFTMasterRecord l_objTickerPlantFTMasterRecord = new CTickerPlantFTMasterRecord();
						l_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId = 1;
						l_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
						
						l_objTickerPlantFTMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTSymbol")).ToString().Trim())),
							0,l_objTickerPlantFTMasterRecord.m_btFTSymbol,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTSymbol")).ToString().Trim()).Length);
						Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTDescr")).ToString().Trim())),
							0,l_objTickerPlantFTMasterRecord.m_btFTDescription,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTDescr")).ToString().Trim()).Length);
						Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINCode")).ToString().Trim())),
							0,l_objTickerPlantFTMasterRecord.m_btISINCode,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINCode")).ToString().Trim()).Length);
						
						l_objTickerPlantFTMasterRecord.m_nFTCatalogCode = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCatCode")));
						l_objTickerPlantFTMasterRecord.m_nUpdateFlag = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg")));
						l_objTickerPlantFTMasterRecord.m_nStatus = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStatus")));
						l_objTickerPlantFTMasterRecord.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
						l_objTickerPlantFTMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
						
						f_objLinkListFTDescription.AddNode(l_objTickerPlantFTMasterRecord);
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
				
			return 0;
		}

		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// Returns 0 when the size is a whole multiple of the marshalled record size and -1
			// otherwise. With record size S, a file of 3S bytes passes, 3S+1 fails, and an empty
			// file passes.
			if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedFTMasterRecord)) == 0)
			{
				return 0;
			}
			else 
			{
				// FILE HAS BEEN CORRUPTED
				return -1;
			}
		}

		//RETURN COMPLETE COMPANY CATALOG INFO FROM DB
		public short GetCompanyCatalogInfo(CLINKLIST f_objLinkListCompanyCatalogMaster)
		{
			
			// Loads every row with no filter and maps each one exactly as GetCompanyCatalogMaster
			// does.
			m_strQueryString = "select * from CompanyCatalogMasterData ";


			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			
			if (m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					CTickerPlantFTMasterRecord l_objTickerPlantFTMasterRecord = new CTickerPlantFTMasterRecord();
					l_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId = 1;
					l_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
					
					l_objTickerPlantFTMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTSymbol")).ToString().Trim())),
						0,l_objTickerPlantFTMasterRecord.m_btFTSymbol,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTSymbol")).ToString().Trim()).Length);
					Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTDescr")).ToString().Trim())),
						0,l_objTickerPlantFTMasterRecord.m_btFTDescription,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFTDescr")).ToString().Trim()).Length);
					Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINCode")).ToString().Trim())),
						0,l_objTickerPlantFTMasterRecord.m_btISINCode,0,(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISINCode")).ToString().Trim()).Length);
					
					l_objTickerPlantFTMasterRecord.m_nFTCatalogCode = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCatCode")));
					l_objTickerPlantFTMasterRecord.m_nUpdateFlag = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg")));
					l_objTickerPlantFTMasterRecord.m_nStatus = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStatus")));
					l_objTickerPlantFTMasterRecord.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
					l_objTickerPlantFTMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					
					f_objLinkListCompanyCatalogMaster.AddNode(l_objTickerPlantFTMasterRecord);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		
		#endregion
		
		#region UPDATION ONLY
		
		//DELETE AND INSERT CompanyCatalogMasterData FILE RECORDS ONE BY ONE

		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// Resets min and max so that they describe only the file processed by this call.
			m_nMaxCompanyCatalogTempLastUpdatetime = 0;
			m_nMinCompanyCatalogTempLastUpdatetime = 0;
			bool l_bExists = false;
			m_strQueryString = "";
			
			FileStream l_ReadFileIncrementalFTMaster;
			tagInfoFeedFTMasterRecord l_stInfoFeedFTMasterRecord;
			byte[] l_byReadFileBuffer;
			object l_objFTMaster;

			// A relative path, resolved against the process's current directory; the folder is
			// created if it is absent.
			String l_strCompanyCatalogDefaultPath = "MarketViewTerminalMasters";
			if(l_strCompanyCatalogDefaultPath != null)
				if(!Directory.Exists(l_strCompanyCatalogDefaultPath))
					Directory.CreateDirectory(l_strCompanyCatalogDefaultPath);

			if(!l_strCompanyCatalogDefaultPath.EndsWith("\\"))
				l_strCompanyCatalogDefaultPath = l_strCompanyCatalogDefaultPath + "\\";	

			string m_strFilename = l_strCompanyCatalogDefaultPath+ f_strFileName;

			// A missing file is created empty, so the open below succeeds and the loop simply
			// reads nothing.
			if(File.Exists(m_strFilename)==false)
			{
				l_ReadFileIncrementalFTMaster = new FileStream(m_strFilename,FileMode.CreateNew);
				l_ReadFileIncrementalFTMaster.Close();
			}
			l_ReadFileIncrementalFTMaster = new FileStream(m_strFilename,FileMode.Open, FileAccess.Read);
			
			l_byReadFileBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedFTMasterRecord))];
			// Reads one record-sized block per pass until Read returns 0 at end of file.
			while(l_ReadFileIncrementalFTMaster.Read(l_byReadFileBuffer,0,l_byReadFileBuffer.Length) > 0)
			{
				l_bExists = false;
				l_stInfoFeedFTMasterRecord = new tagInfoFeedFTMasterRecord();
						
				// Each block is copied into unmanaged memory and marshalled into the struct.
				// DestroyStructure releases memory held by marshalled fields, and FreeCoTaskMem on
				// both the skip path and the normal path releases the block.
				IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedFTMasterRecord));
				Marshal.Copy(l_byReadFileBuffer,0,ptr,Marshal.SizeOf(l_stInfoFeedFTMasterRecord));
				l_objFTMaster = (tagInfoFeedFTMasterRecord)Marshal.PtrToStructure(ptr,l_stInfoFeedFTMasterRecord.GetType());
						
				l_stInfoFeedFTMasterRecord = (tagInfoFeedFTMasterRecord)l_objFTMaster;
				Marshal.DestroyStructure(ptr,l_stInfoFeedFTMasterRecord.GetType());

				// Only records with instrument type 1 are handled; the rest leave the table and
				// the min/max times untouched.
				if (l_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.InstrumentType == 1)
				{
					// A min of 0 means unset, so the first accepted record seeds it. For times 50,
					// 30 and 70, min ends at 30 and max at 70.
					if (m_nMinCompanyCatalogTempLastUpdatetime == 0)
					{
						m_nMinCompanyCatalogTempLastUpdatetime = l_stInfoFeedFTMasterRecord.LastUpdateTime;
					}
					if (l_stInfoFeedFTMasterRecord.LastUpdateTime > m_nMaxCompanyCatalogTempLastUpdatetime)
					{
						m_nMaxCompanyCatalogTempLastUpdatetime = l_stInfoFeedFTMasterRecord.LastUpdateTime;
					}
					if (l_stInfoFeedFTMasterRecord.LastUpdateTime < m_nMinCompanyCatalogTempLastUpdatetime)
					{
						m_nMinCompanyCatalogTempLastUpdatetime = l_stInfoFeedFTMasterRecord.LastUpdateTime;
					}

					m_strQueryString = "select * from CompanyCatalogMasterData where nFTCode = " + l_stInfoFeedFTMasterRecord.FTCode;
				}
				else
				{
					Marshal.FreeCoTaskMem(ptr);
					continue;
				}
		
				m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
				if(m_objDataReader != null)
				{
					// Any returned row marks the code as present.
					while(m_objDataReader.Read())
					{
						l_bExists = true;
					}
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				
					// An existing row is deleted before the insert, so each code ends with the
					// file's values; a code not yet in the table is only inserted.
					if (l_bExists == true)
					{
						m_strQueryString = "delete from CompanyCatalogMasterData where nFTCode = " + l_stInfoFeedFTMasterRecord.FTCode;
												
						m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
						if (m_objDataReader != null)
						{
							m_objDataReader.Close();
							m_objDataReader.Dispose();
						} 		 
				
					}
		
					// Values follow the table's column order positionally, with segment and
					// instrument type written as 1. Text fields pass through the same helper used
					// for the search patterns.
					m_strQueryString = "insert into CompanyCatalogMasterData values(" + 1 + "," + 1 + "," + 
									l_stInfoFeedFTMasterRecord.FTCode + ",'" + 
									CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedFTMasterRecord.FTSymbol) + "','" +
									CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedFTMasterRecord.FTDescription) + "','" +
									CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedFTMasterRecord.ISINCode) + "'," +
									l_stInfoFeedFTMasterRecord.FTCatalogCode + "," + 
									l_stInfoFeedFTMasterRecord.UpdateFlag + "," +
									l_stInfoFeedFTMasterRecord.Status + "," +
									l_stInfoFeedFTMasterRecord.CreationTime + "," +
									l_stInfoFeedFTMasterRecord.LastUpdateTime + ")";
					// When the existence query returns no reader, this whole block is skipped and
					// nothing is written for that record.
					m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
					if(m_objDataReader != null)
					{
						m_objDataReader.Close();
						m_objDataReader.Dispose();
					}
				}

				Marshal.FreeCoTaskMem(ptr);

			}
			l_ReadFileIncrementalFTMaster.Close();
			return 0;
		}
		#endregion
		
	}
		#endregion
}
