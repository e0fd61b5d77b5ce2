/*
 * Loads a binary file of fixed-size records into the ECOINDINDIAScripMaster table and answers
 * lookups against that table. The import method marshals each record into a
 * tagInfoFeedECONDayIndiaScripInfo, replaces the matching row with a delete followed by an insert,
 * and records the smallest and largest LastUpdateTime it saw in fields that the two getters return
 * afterwards. The query methods build SQL text, run it through the shared CDataLayer and read the
 * rows through one OleDbDataReader field that every method reuses. The FTCode and symbol lookup
 * caches its results in a hashtable keyed by CreateKey, and GetECOINDIndiaQuickWatch first
 * resolves a description to an FTCode and symbol and then goes through that cached lookup. Because
 * the reader and query-string fields are shared, calls on one instance must not overlap.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Text;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_ECOIND
{
	/// <summary>
	/// Holds a per-instance cache and the min/max update times from the last import, so the same
	/// instance must be used to import and then read those times.
	/// </summary>
	public class CECOINDIndianScripInfo
	{



		/// <summary>
		/// Reused by every method: each one assigns it, reads it and closes it before returning, so
		/// no reader stays open between calls.
		/// </summary>
		OleDbDataReader m_objDataReader;
		/// <summary>
		/// Maps a CreateKey string to a CTickerPlantECONDayIndianScripInfo. Only the FTCode and
		/// symbol overload of GetECOINDIndianScripInfo fills it. No method here removes entries,
		/// and the import does not touch it.
		/// </summary>
		Hashtable m_objScripInfoHashtable= new Hashtable();
		/// <summary>
		/// Holds the SQL text of the most recent query. Each method overwrites it before it runs.
		/// </summary>
		String m_strQueryString="";
		/// <summary>
		/// Every query in this class goes through this object's ExecuteQuery, and the result is
		/// cast to OleDbDataReader. That result can be null, and each caller checks for that.
		/// </summary>
		CDataLayer m_objDataLayer=CDataLayer.DataLayer;
		
		/// <summary>
		/// Largest and smallest LastUpdateTime found by the last import. The minimum also uses zero
		/// to mean "not yet set" inside the import loop.
		/// </summary>
		int m_nMaxTempLastUpdatetime;
		int  m_nMinTempLastUpdatetime;

		//--------------------------------------------------------------------
		//Constructor
		public CECOINDIndianScripInfo()
		{
			
			// Both start at zero, so the getters return 0 until an import has read at least one
			// record.
			m_nMaxTempLastUpdatetime	= 0;
			m_nMinTempLastUpdatetime	= 0;
		}

		//--------------------------------------------------------------------
		public int GetECOINDINDIATempMaxLastUpdateTime()
		{
			// Returns the value from the last file import, not from the database.
			// GetMaxLastUpdateTime gives the table-wide value.
			return m_nMaxTempLastUpdatetime;

		}

		//--------------------------------------------------------------------
		public int GetECOINDINDIATempMinLastUpdateTime()
		{
			// Returns the value from the last file import, not from the database.
			// GetMinLastUpdateTime gives the table-wide value.
			return m_nMinTempLastUpdatetime;
		}

		//--------------------------------------------------------------------
		public int GetMaxLastUpdateTime()
		{
			int	nMaxLastUpdateTime		=	0;
			// The aggregate runs over the whole table. On an empty table it yields one row holding
			// NULL, and the method then returns 0.
			m_strQueryString		=	"select max(Nlstupdtim) as maxtime from ECOINDINDIAScripMaster";
			
			m_objDataReader					=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				// The aggregate returns a single row, so this loop runs at most once in practice.
				while(m_objDataReader.Read())
				{    
					// The IsDBNull check covers the empty-table case. Calling GetInt32 on NULL
					// would throw.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxLastUpdateTime=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				
				// The reader is closed here so the shared field is free for the next method.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			
			return nMaxLastUpdateTime;
		}
		
		//--------------------------------------------------------------------
		public  int GetMinLastUpdateTime()
		{
			int				nMinLastUpdateTime=0;
			// Same pattern as GetMaxLastUpdateTime: returns 0 when the table is empty or the
			// reader is null.
			m_strQueryString="select min(nLstUpdTim) as mintime from ECOINDINDIAScripMaster";
			
			m_objDataReader	=(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// A NULL minimum, from an empty table, leaves the result at 0.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
						nMinLastUpdateTime=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
				}
				
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			
			return nMinLastUpdateTime;
		}


		//------------------------------------------------------------------------------	
		//  Function Name	:	UpdateECONINDINDIAScripMasterIncrementalFileInfo()
		//  Description		:	This function reads the given scrip master file and 
		//								updates the table accordingly.
		//------------------------------------------------------------------------------	
		public short UpdateECONINDINDIAScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// Every statement in this method targets this fixed table name.
			string f_strTableName				=	"ECOINDINDIAScripMaster";

			// Reset so the min/max values describe only the file being imported now.
			m_nMaxTempLastUpdatetime			=	0;
			m_nMinTempLastUpdatetime			=	0;

			bool blnCreateNew					=	false;
			m_strQueryString					=	"";

			FileStream		objFileStream;
			object objObject;
			tagInfoFeedECONDayIndiaScripInfo obj_ECONDayStruct;
			
			// A relative folder, so it resolves against the process's current working directory.
			// It is created if it does not exist.
			string strMapPath					=	"MarketViewTerminalMasters";
			if(null != strMapPath)
			{
				if(false == Directory.Exists(strMapPath))
				{
					Directory.CreateDirectory(strMapPath);
				}
			}
			// Adds a separator so that the file name joins as folder\file.
			if(strMapPath.EndsWith("\\") == false)
			{
				strMapPath += "\\";
			}

			string strScripMasterFile			= strMapPath + f_strFileName;

			// When the file is missing, an empty one is created. The open below then succeeds, the
			// loop reads nothing, and the method returns 0 with no rows changed and both min/max
			// values at 0.
			if(false == File.Exists(strScripMasterFile))
			{
				objFileStream = new FileStream(strScripMasterFile, FileMode.CreateNew); 
				objFileStream.Close();
			}		

			objFileStream	= new FileStream(strScripMasterFile, FileMode.Open, FileAccess.Read);		
			// The buffer holds exactly one record, sized from the unmanaged layout of
			// tagInfoFeedECONDayIndiaScripInfo. CheckFileSizeIntegrity uses the same size to check
			// that a file holds only whole records.
			byte[] barrScripData	= new byte[Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaScripInfo))];

			// Each pass consumes one record-sized read and ends when Read returns 0 at end of
			// file.
			while(objFileStream.Read(barrScripData, 0, barrScripData.Length) >  0)
			{
				blnCreateNew		=	false;
				obj_ECONDayStruct	= new tagInfoFeedECONDayIndiaScripInfo();
				int nSize			=	Marshal.SizeOf(obj_ECONDayStruct);
				// An unmanaged block is allocated for each record. It is freed further down, after
				// the structure has been copied out.
				IntPtr intptrECONStruct = Marshal.AllocCoTaskMem(nSize);
				
				// The raw bytes go into unmanaged memory, and PtrToStructure then builds the
				// managed struct from the declared field layout.
				Marshal.Copy(barrScripData, 0, intptrECONStruct, Marshal.SizeOf (obj_ECONDayStruct));
				objObject	=	Marshal.PtrToStructure(intptrECONStruct, obj_ECONDayStruct.GetType());
				obj_ECONDayStruct					=	(tagInfoFeedECONDayIndiaScripInfo)objObject;

				//********************************************************************************							
				//Finding max and min LastOnlineUpdateTime for Login request
				//********************************************************************************	
				if(m_nMinTempLastUpdatetime		==		0)
				{
					m_nMinTempLastUpdatetime	=	(int)obj_ECONDayStruct.ScripDetail.LastUpdateTime;					
				}

				if(obj_ECONDayStruct.ScripDetail.LastUpdateTime  >	m_nMaxTempLastUpdatetime)
				{
					m_nMaxTempLastUpdatetime	=	(int)obj_ECONDayStruct.ScripDetail.LastUpdateTime;
				}

				if(obj_ECONDayStruct.ScripDetail.LastUpdateTime  <  m_nMinTempLastUpdatetime)
				{
					m_nMinTempLastUpdatetime	=	(int)obj_ECONDayStruct.ScripDetail.LastUpdateTime; 
				}
				
				// DestroyStructure releases any unmanaged memory that the struct's fields point
				// to, and FreeCoTaskMem then frees the block. The managed copy in
				// obj_ECONDayStruct remains usable for building the SQL below.
				Marshal.DestroyStructure(intptrECONStruct, obj_ECONDayStruct.GetType());		
				Marshal.FreeCoTaskMem(intptrECONStruct);

				// Deletes any existing row with the same FTCode and symbol so that the insert
				// below replaces it and does not add a duplicate. The symbol passes through
				// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute before it goes
				// inside the quotes.
				m_strQueryString		=	"delete from  "+
					f_strTableName+" where nFTCode = "+
					obj_ECONDayStruct.ScripDetail.FTCode +" AND sSymbol = '"+
					TickerPlant_Common.CCommonFunctions.
					RemoveTrailingNullCharAndHandleSingleQoute
					(obj_ECONDayStruct.ScripDetail.Symbol)+"'";
				// Non-query statements also go through ExecuteQuery. Any reader it returns is
				// closed at once.
				m_objDataReader			=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				if(m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();

				}

				// The insert has no column list, so the values must follow the table's column
				// order exactly: header fields first, then a literal 1 after MsgCategory, then
				// FTCode, the scrip fields, and finally CreationTime and LastUpdateTime. Adding or
				// reordering a column in the table breaks this statement.
				m_strQueryString		=	"insert into "+ f_strTableName +			
					"  values("+obj_ECONDayStruct.InfoFeedMsgHeader.SegmentId  +  
					","+obj_ECONDayStruct.InfoFeedMsgHeader.MsgCategory +  
					","+1						+
					
					","+obj_ECONDayStruct.InfoFeedMsgHeader.MsgCode	+ 
					","+obj_ECONDayStruct.InfoFeedMsgHeader.MsgTimeStamp+ 
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.InfoFeedMsgHeader.MsgVersion) 
					+"',"+obj_ECONDayStruct.InfoFeedMsgHeader.MsgLength 
					+","+obj_ECONDayStruct.ScripDetail.FTCode +			

					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.Symbol)	
					 +"'" +
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.SymbolDescription)	
					+"'"+
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.ParentSymbol) +"'" +			

					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.ParentSymbolDescription) +"'"+						
					","+obj_ECONDayStruct.ScripDetail.IndicatorCode		+ 
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.IndicatorShortName)	
					+"'"+
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.IndicatorLongName)	
					+"'"+					
					","+obj_ECONDayStruct.ScripDetail.Weight 
					+","+obj_ECONDayStruct.ScripDetail.PriceMultiplier + 			

					","+obj_ECONDayStruct.ScripDetail.IndicatorDate +					

					","+obj_ECONDayStruct.ScripDetail.ShowChart +
					","+obj_ECONDayStruct.ScripDetail.RowId + 			

					","+obj_ECONDayStruct.ScripDetail.RowOrder +
					","+obj_ECONDayStruct.ScripDetail.CategoryType +
					","+obj_ECONDayStruct.ScripDetail.IndicatorType +
					","+obj_ECONDayStruct.ScripDetail.ColumnOrder +
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.IndicatorLocation)	
					+"'" +						
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.IndicatorCurrencySymbol)	
					+"'"+
					",'"+					
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.FootNotes)	
					+"'"+	
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.Source)	
					+"'"+	
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.IndicatorPeriodName) +"'" +
					
					",'"+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(obj_ECONDayStruct.ScripDetail.IndicatorFrequencyName)+"'" +
					","+obj_ECONDayStruct.ScripDetail.CreationTime +					
					","+obj_ECONDayStruct.ScripDetail.LastUpdateTime +
					")";
			
				// Runs the insert. Any returned reader is closed so the shared field can be reused
				// on the next record.
				m_objDataReader					=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
				if(m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}

			}//while(objFileStream.Read(barrScripData, 0, barrScripData.Length) >  0)

			// The stream is closed only after every record has been processed.
			objFileStream.Close();

			
			// Returns 0 on every path that completes, whether or not any records were read.
			return 0;
		}//	End of	UpdateECONINDINDIAScripMasterIncrementalFileInfo()

	

		//------------------------------------------------------------------------------	
		//  Function Name	:	CreateKey(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode,byte[] f_btSymbol)
		//  Description		:	This function create key for the hashtable from the above data
		//------------------------------------------------------------------------------
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,byte[] f_btSymbol,ref string f_strScripKey)
		{
			// Joins the parts with '|'. For example, segment 38, instrument type 1, FTCode 1234
			// and a symbol that CCommonFunctions.RemoveTrailingNullChar turns into "ABC" give
			// "38|1|1234|ABC".
			f_strScripKey		= f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() +'|'  + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

			// Returns 0 on every path.
			return 0;

	
		}//		End of 	CreateKey(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode,byte[] f_btSymbol)
		//===================================================================================================

		//-------------------------------------------------------------------------------------------	

		/*	Function Name	:	CheckFileSizeIntegrity()	*/
		//-------------------------------------------------------------------------------------------	
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// Returns 0 when the length is a whole multiple of one record's unmanaged size, and -1
			// otherwise. A length of 0 passes. A length one byte over a multiple fails.
			if(f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaScripInfo)) == 0)
			{
				return 0;
			}
			return -1;
		}

		//------------------------------------------------------------
		private static string EscapeSqlValue(string f_strValue)
		{
			// Null is passed straight back unchanged.
			if(f_strValue == null)
			{
				return f_strValue;
			}
			// Doubling each single quote lets the value sit inside a '...' SQL literal. For
			// example, Men's becomes Men''s.
			return f_strValue.Replace("'", "''");
		}

		//------------------------------------------------------------
		public short GetFrequencyName(string f_strIndicatorName,ref ArrayList f_nFrequencyName)
		{
			// Selects the distinct frequency names stored for one indicator short name.
			m_strQueryString = "select distinct sIndFreqNm from ECOINDINDIAScripMaster where sIndShrtNm = '" + EscapeSqlValue(f_strIndicatorName) + "'";
			m_objDataReader		=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Rows whose frequency name is exactly "Index" are left out of the result.
					if(m_objDataReader.GetString(m_objDataReader.GetOrdinal("sIndFreqNm")) != "Index" )
					{
						string  strGetFrequencyName=m_objDataReader.GetString(m_objDataReader.GetOrdinal("sIndFreqNm"));
						// Results are added to the caller's list without clearing it first, so
						// repeated calls with the same list accumulate entries.
						f_nFrequencyName.Add(strGetFrequencyName);
					}
					

				}
				
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
		
			return 0;
		}

		//---------------------------------------------------------------------
		public short GetIndicatorName(string f_strCountryName,ref ArrayList f_nIndicatorName)
		{
			// Returns every distinct indicator short name in the table, sorted. The country
			// argument does not narrow the query.
			m_strQueryString = "select distinct sIndShrtNm from ECOINDINDIAScripMaster order by sIndShrtNm";
			m_objDataReader		=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					string  strGetIndicatorName=m_objDataReader.GetString(m_objDataReader.GetOrdinal("sIndShrtNm"));
					// Results are added to the caller's list without clearing it first.
					f_nIndicatorName.Add(strGetIndicatorName);
				
				}
				
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
		
			return 0;
		}

		//------------------------------------------------------------

		public short GetEconDataSymbolList(string f_strIndicatorName,string f_strFrequencyName,ref ArrayList f_strArrayList)
		{

			// " -SELECT- " includes its surrounding spaces. If either argument equals it, no query
			// runs, the list stays unchanged and the method still returns 0.
			if(f_strIndicatorName != " -SELECT- " && f_strFrequencyName != " -SELECT- ")
			{

				// Matches on frequency name and short name, and returns the ssymdescin values in
				// sorted order.
				m_strQueryString="select ssymdescin from ECOINDINDIAScripMaster where sIndFreqNm = '"+EscapeSqlValue(f_strFrequencyName)+"'" +
					" AND sIndShrtNm = '"+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strIndicatorName)+"' order by ssymdescin";
			
				m_objDataReader			=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

				if(m_objDataReader != null)
				{
					while(m_objDataReader.Read())
					{
						string	 strGetSymbol=m_objDataReader.GetString(m_objDataReader.GetOrdinal("ssymdescin"));
						// Results are added to the caller's list without clearing it first.
						f_strArrayList.Add(strGetSymbol);
					
					}
				
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}

			} 
			return 0;
		}

		//----------------------------------------------------------------

		public short GetECOINDIndianScripInfo(string f_strIndicatorName,string f_strFrequencyName, 
			string f_strEventName,TickerPlant_Common.CLINKLIST f_objLinkListScripDetail)
		{
			// Set to 1 once any row matches. It decides whether a node is added and which code is
			// returned.
			short	nFlag=0;
			// One object is filled for all rows, so when several rows match, the scalar fields
			// hold the last row's values.
			CTickerPlantECONDayIndianScripInfo	objTickerPlantScripInfo		=	new CTickerPlantECONDayIndianScripInfo();
			m_strQueryString="select nFTCode,sSymbol,sSymDesc ,sPrntSmbl ,sPrnSymDes ,nIndctrCod ,sIndShrtNm ,sIndLongNm ,nWeight ,nPrcMulti ,nIndDate ,sIndcLoc ,sIndCurSym ,sFootNotes ,sSource ,sIndPerNm ,sIndFreqNm   from ECOINDINDIAScripMaster where sIndFreqNm = '"+EscapeSqlValue(f_strFrequencyName)+"' and sSymDesc = '"+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strEventName)+"' AND sIndShrtNm = '"+TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strIndicatorName)+"'";
				
			m_objDataReader			=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					// Segment 38 and instrument type 1 are fixed. They are the same values the
					// other overload passes to CreateKey.
					objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= 38;
					objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= 1;


					objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

					// Each text column is trimmed, converted with Encoding.ASCII and copied into
					// the struct's preallocated byte array. ASCII produces one byte per character,
					// so the string length equals the byte count. Characters outside ASCII become
					// '?'. Each trimmed value must fit its target array, or BlockCopy throws.
					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbol,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length) ;

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length) ;

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrntSmbl")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbol,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrntSmbl")).ToString().Trim().Length) ; 


					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrnSymDes")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbolDescription,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrnSymDes")).ToString().Trim().Length) ; 
					objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndctrCod"));
					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndShrtNm")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorShortName,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndShrtNm")).ToString().Trim().Length) ; 

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndLongNm")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLongName,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndLongNm")).ToString().Trim().Length) ; 

					// nWeight is read as a double, and the other numeric columns as Int32. These
					// typed getters throw if the provider returns a different type.
					objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nWeight=m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nWeight"));	
					objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nPriceMultiplier=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti"));	
					objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorDate=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndDate"));	

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndcLoc")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLocation,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndcLoc")).ToString().Trim().Length) ;

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndCurSym")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorCurrencySymbol,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndCurSym")).ToString().Trim().Length) ; 

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFootNotes")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btFootNotes,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFootNotes")).ToString().Trim().Length) ; 

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSource,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length) ; 

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndPerNm")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorPeriodName,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndPerNm")).ToString().Trim().Length) ; 

					System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
						m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndFreqNm")).ToString().Trim()),0, 
						objTickerPlantScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorFrequencyName,
						0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndFreqNm")).ToString().Trim().Length) ; 
					// Marks that at least one row matched.
					nFlag=1;
				}			
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			// The filled object goes into the caller's linked list only when a row matched.
			// Otherwise the list is left unchanged and -1 is returned.
			if(nFlag == 1)
			{
				f_objLinkListScripDetail.AddNode(objTickerPlantScripInfo);
				return 0;	
			}

			return -1;
		}


		
		//------------------------------------------------------------------------------------
		//  Function Name	:	GetECOINDIndianScripInfo(int f_nFTCode,byte[] f_btSymbol)
		//  Description		:	This function geneates and returns a key from the passed values and 
		//						checks if the key exists in the hashtable.If yes 
		/*						it takes data for that corresponding key from the hashtable and 
									assigns to the ref variables else it takes data from the table
									assigns it to ref variables and adds into the hashtable*/
		//-----------------------------------------------------------------------------------
		public short GetECOINDIndianScripInfo(int f_nFTCode,byte[] f_btSymbol,ref CTickerPlantECONDayIndianScripInfo f_objTickerPlantECONDayIndianScripInfo )
		{
			
			// Set to 1 on a cache hit or when a database row is read. It decides the 0 or -1
			// result.
			short nFlag=0;		

			string strKey="";
			
			// An FTCode of zero is logged and rejected before any key is built or any query runs.
			if(f_nFTCode == 0)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ECOINDScripInfo.cs"," GetECOINDIndianScripInfo()", "FTCode Zero Found() ." , (short) TickerPlant_Common.ErrorPlaces.eGetECOINDMasterData);
				return -1;
			}

			// The key uses the fixed segment 38 and instrument type 1, so all keys in the cache
			// share the prefix "38|1|".
			if(CreateKey(38,1,f_nFTCode,f_btSymbol,ref strKey) == -1)
			{
				TickerPlant_Common.CErrorLog.WriteLog("ECOINDScripInfo.cs"," GetECOINDIndianScripInfo()", "CreateKey() Failed." , (short) TickerPlant_Common.ErrorPlaces.eGetECOINDMasterData);
				return -1;
			}
		
			// On a hit, the caller's reference is replaced by the cached object itself, not by a
			// copy. Changes the caller makes to it are seen by later hits for the same key.
			if(m_objScripInfoHashtable.Contains(strKey)==true)
			{
				//Foud pointer to copy 
				nFlag=1;
				f_objTickerPlantECONDayIndianScripInfo	=	(CTickerPlantECONDayIndianScripInfo)m_objScripInfoHashtable[strKey];						
			}
			else
			{
								

				// On a miss, the row is looked up by FTCode and symbol and its values are written
				// into the object the caller passed in. That object must be non-null and have its
				// byte arrays allocated.
				m_strQueryString="select nFTCode,sSymbol,sSymDesc ,sPrntSmbl ,sPrnSymDes ,nIndctrCod ,sIndShrtNm ,sIndLongNm ,nWeight ,nPrcMulti ,nIndDate ,sIndcLoc ,sIndCurSym ,sFootNotes ,sSource ,sIndPerNm ,sIndFreqNm   from ECOINDINDIAScripMaster where nFTCode = "+f_nFTCode+" and sSymbol = '"+CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol)+"'";
				
				m_objDataReader			=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

				if(m_objDataReader != null)
				{
					while(m_objDataReader.Read())
					{
						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= 38;
						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= 1;

						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbol,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length) ;

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDesc")).ToString().Trim().Length) ;

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrntSmbl")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbol,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrntSmbl")).ToString().Trim().Length) ; 


						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrnSymDes")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbolDescription,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrnSymDes")).ToString().Trim().Length) ; 
						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndctrCod"));
						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndShrtNm")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorShortName,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndShrtNm")).ToString().Trim().Length) ; 

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndLongNm")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLongName,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndLongNm")).ToString().Trim().Length) ; 

						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nWeight=m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nWeight"));	
						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nPriceMultiplier=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti"));	
						f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorDate=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndDate"));	

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndcLoc")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLocation,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndcLoc")).ToString().Trim().Length) ;

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndCurSym")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorCurrencySymbol,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndCurSym")).ToString().Trim().Length) ; 

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFootNotes")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btFootNotes,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFootNotes")).ToString().Trim().Length) ; 

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSource,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length) ; 

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndPerNm")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorPeriodName,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndPerNm")).ToString().Trim().Length) ; 

						System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(
							m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndFreqNm")).ToString().Trim()),0, 
							f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorFrequencyName,
							0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndFreqNm")).ToString().Trim().Length) ; 
						nFlag=1;

						//Adding to scrip information hash table
						if(m_objScripInfoHashtable.Contains(strKey)==false)
						{
							m_objScripInfoHashtable.Add(strKey,f_objTickerPlantECONDayIndianScripInfo);
						}
					}

				
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			

			}
			// Returns 0 after a cache hit or after at least one row was read. Returns -1 when no
			// row matched, and in that case nothing is cached.
			if(nFlag==1)
			{
	
				return 0;
			}
			else
			{
			

				return -1;
			}

		}//End of GetECOINDIndianScripInfo(int f_nFTCode,byte[] f_btSymbol)
		//==========================================================================================

		//------------------------------------------------------------
		public short GetECOINDIndiaQuickWatch(string f_strSymbol,string f_strInstrument,string f_strCountryName,string f_strFrequencyName,ref CTickerPlantECONDayIndianScripInfo f_objTickerPlantECONDayScripInfo)
		{

			string strGetSymbol="";
			int nGetFTCode=0;
		

			// The country argument is used as the sIndShrtNm filter, together with the frequency
			// name and ssymdescin.
			m_strQueryString = "select nFTCode,sSymbol from ECOINDINDIAScripMaster where sIndFreqNm = '"+EscapeSqlValue(f_strFrequencyName)+"' AND ssymdescin = '"+
				TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol)+"' AND sIndShrtNm = '"+EscapeSqlValue(f_strCountryName)+"'";
	
			m_objDataReader		=	(OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

			if(m_objDataReader != null)
			{
				// Only the first matching row is used, and the break skips any others.
				while(m_objDataReader.Read())
				{
					strGetSymbol=m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSymbol"));
					nGetFTCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					break;

				}
				
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}


			// nGetFTCode stays 0 when the reader is null or no row matched. It is also 0 when the
			// row's FTCode is 0, which the cached lookup would reject anyway.
			if(nGetFTCode == 0)
			{

				return -1;
			}
			else
			{
				// The symbol is converted back to ASCII bytes so the cached lookup can build its
				// key and query. The result reaches the caller through the ref parameter, which
				// may now point to a shared cached instance.
				if(GetECOINDIndianScripInfo(nGetFTCode,Encoding.ASCII.GetBytes(strGetSymbol),ref f_objTickerPlantECONDayScripInfo) == -1)
				{
					return -1;
				}	

				else
				{
					return 0;
				}
			}
		}


	}
}
