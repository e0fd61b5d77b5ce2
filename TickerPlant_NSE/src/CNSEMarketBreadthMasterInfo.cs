/*
 * Loads NSE equity market-breadth master records from the NSEEQMarketBreadthMaster table through
 * the shared CDataLayer and turns each row into a CTickerPlantEquityMarketBreadthIndicatorInfo
 * whose header is set to segment 4 and instrument type 1. A caller can ask for one record by FT
 * code and series, which consults a per-instance key cache before the database, for one record by
 * exact symbol, for prefix matches taken from a portfolio entry, or for the whole table. Other
 * methods return only descriptions, series, FT codes or the latest update time. Each method builds
 * its SQL in m_strQueryString, reads with m_objDataReader and closes the reader before returning,
 * so those two fields carry nothing from one call to the next.
 */
using System;
using System.Collections;
using System.Data;
using System.IO; // for StreamReader and Writer
using System.Runtime.InteropServices; // for Marshal

using TickerPlant_Common;

namespace TickerPlant_NSE
{
	/// <summary>
	/// Summary description for CNSEMarketBreadthMasterInfo.
	/// </summary>
	/// 
	public class CNSEMarketBreadthMasterInfo
	{
		/// <summary>
		/// Severity value passed last to CErrorLog.WriteLog for a missing file, a zero FT code, or
		/// a CreateKey failure while building the name table.
		/// </summary>
		private const short ERROR = 10;
		/// <summary>
		/// Severity value passed to CErrorLog.WriteLog when CreateKey reports failure in the
		/// single-record FT code lookup.
		/// </summary>
		private const short DEBUG = 5;

		/// <summary>
		/// Overwritten by each method with the SQL it is about to run; nothing reads it across
		/// calls.
		/// </summary>
		private string m_strQueryString				= "";
	
		/// <summary>
		/// Obtained from the static CDataLayer.DataLayer property. Every query in this class goes
		/// through its ExecuteQuery, whose result is cast to IDataReader and skipped when null.
		/// </summary>
		private CDataLayer	m_objDataLayer			= CDataLayer.DataLayer;
	
		private IDataReader m_objDataReader			= null;
		
		/// <summary>
		/// Per-instance cache for the FT code and series lookup, keyed by CreateKey strings. Only
		/// that lookup fills it and nothing here empties it, so a row changed in the database after
		/// its first hit is not reread by this instance.
		/// </summary>
		private Hashtable m_objScripInfoHashtable			= new Hashtable();

		/// <summary>
		/// Returns 0 also when the data layer hands back no reader; the read loop sees at most the
		/// single aggregate row.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			int nMaxTime = 0 ;

			// execute query
			m_strQueryString = "select max(nLstUpdTim) as maxtime from NSEEQMarketBreadthMaster";
			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					// max() on an empty table yields one row holding NULL, which leaves nMaxTime at 0.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if
			return nMaxTime;
		}

		/// <summary>
		/// Proceeds only if CCommonFunctions.CheckFileExists does not report -1 for the given name.
		/// It then puts every nFTCode in the table into the static
		/// CCommonFunctions.m_objMBSymbolsHashTable, with the code as both key and value, and
		/// returns 0.
		/// </summary>
		public short InitializeNSEMBFileInfoForSymbolSearch(string f_strFileName)
		{      
			if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
			{
				CErrorLog.WriteLog("NSEScripInfo.cs"," CheckFileExists()","File doesn't exists.",ERROR);
				return -1;
			}


            m_strQueryString = "select nFTCode from NSEEQMarketBreadthMaster";

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					
					// populate Hashtable
					if ( !CCommonFunctions.m_objMBSymbolsHashTable.Contains ( objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode ) ) 
					{
						// The Contains check keeps Hashtable.Add from throwing on a duplicate
						// code. A duplicate can come from a repeated row or from an earlier call,
						// because the table is static and is not cleared here.
						CCommonFunctions.m_objMBSymbolsHashTable.Add ( objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode );
					}

				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if


			return 0;
		}



		/// <summary>
		/// Builds the lookup key from segment, instrument type, FT code and series text joined by
		/// '|', ending in a fixed N. For example, segment 4, instrument 1, FT code 1234 and series
		/// text EQ give 4|1|1234|EQ|N. The series bytes go through
		/// CCommonFunctions.RemoveTrailingNullChar before joining. Always returns 0.
		/// </summary>
		public static short CreateKey( int f_nSegmentId, int f_nInstrumentType, Int32 f_nFTCode, byte[] f_btSeries, ref string f_strKey )
		{
			f_strKey = 
				 f_nSegmentId.ToString() + "|" 
				+ f_nInstrumentType.ToString() + "|" 
				+ f_nFTCode.ToString()         + "|"
				+ CCommonFunctions.RemoveTrailingNullChar(f_btSeries)  + "|"
				+ 'N';

			return 0;
		}

       // For Getting Particular NSE EqMarketBreadth Info From Database
	   public short GetNSEEQMarketBreadthMasterRecord( Int32 f_nFTCode ,byte[] f_btSeries ,ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo )
		{
			// Looks up one record by FT code and series. Returns 0 and sets the ref argument when
			// the cache or the database has the record; otherwise returns -1 and leaves the
			// argument as passed. An FT code of 0 is refused before any lookup. A cache hit hands
			// back the same cached object every time, not a copy.
			short nStatus = 0;
			string strKey = "";

			if ( f_nFTCode == 0 )
			{
				CErrorLog.WriteLog("NSEEQMarketBreadthInfo.cs"," GetNSEEQMarketBreadthMasterRecord()", "FTCode Zero Found ",ERROR);
				return -1;
			}

			// First find from stock of HashTables
			if ( -1 == CreateKey( 4 ,1 , f_nFTCode, f_btSeries, ref strKey) )
			{
				CErrorLog.WriteLog("NSEEQMarketBreadthInfo.cs","  GetNSEEQMarketBreadthMasterRecord()", "CreateKey() Failed.",DEBUG);
				return -1;
			}

			// The key always uses segment 4 and instrument type 1. These match the header values
			// written into the records loaded below and the keys built by the hashtable overload
			// of GetNSEEQMarketBreadthNames.
			if( m_objScripInfoHashtable.Contains(strKey) )
			{
				nStatus = 1; // success
				f_objTickerPlantEquityMarketBreadthIndicatorInfo = (CTickerPlantEquityMarketBreadthIndicatorInfo) m_objScripInfoHashtable[strKey] ; 
			}
			else
			{

				// The series goes through RemoveTrailingNullCharAndHandleSingleQoute before it is
				// placed in quotes in the SQL text; the FT code is an integer and goes in as
				// digits.
				m_strQueryString = "select * from NSEEQMarketBreadthMaster where nFTCode = " + f_nFTCode + " and sSeries = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSeries) + "'";
			
				m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

				if( null != m_objDataReader )
				{
					while ( m_objDataReader.Read() )
					{
						// Only the first row creates a new object. If several rows match, later
						// rows overwrite the fields of that same object, so the last row's values
						// are the ones returned and cached.
						if ( nStatus == 0 )
						{
							f_objTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
						}
						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;				
						
						// Each text column is trimmed, encoded as ASCII (one byte per character)
						// and copied to the start of a fixed buffer, with the string length as the
						// byte count. A value longer than the buffer makes BlockCopy throw, and
						// bytes past the copied length keep whatever the buffer held before.
						System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()   ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length ); 
						System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()    ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length ); 

						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode			              = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
						// Only the first byte of the trimmed market type is kept; an empty value
						// makes the [0] index throw.
						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType                       = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
				
						System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()   ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length ); 
						System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim()  ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length ); 
						System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (   m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim()  ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length ); 

						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag                        = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime                      = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
						f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime                    = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					

						nStatus = 1; // success
						//add into  Hashtable for next time
						if ( !m_objScripInfoHashtable.Contains( strKey )  )
						{
							// A new object, handed back to the caller, becomes the cached value, so
							// later changes made through it also change the cache.
							m_objScripInfoHashtable.Add( strKey ,f_objTickerPlantEquityMarketBreadthIndicatorInfo );
						} // end of if

					} // end of while

					// kill the reader
					m_objDataReader.Close();
					m_objDataReader.Dispose();

				} // end of if

			}

			// nStatus is 1 after a cache hit or after at least one row, so an empty result or a
			// null reader gives -1.
			if ( nStatus == 1 )
				return 0;
			else
				return -1;
		}


		/// <summary>
		/// Searches by prefix, using the portfolio entry's symbol and series after
		/// RemoveTrailingNullCharAndHandleSingleQoute; when the series comes back empty, only the
		/// symbol is matched. For example, symbol RE with no series matches every row whose sSymbol
		/// starts with RE, in any series. One new object per row is appended to the caller's list,
		/// which is not cleared first. Always returns 0.
		/// </summary>
		public short GetNSEEQMarketBreadthMasterInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,CLINKLIST f_objLinkListNSEEQMarketBreadthMaster )
		{
			CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo ;


			string strNSEMBSymbol    = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute  ( f_objTickerPlantPortFolioInfo.m_btCodeSymbol       );
			string strNSEMBSymblDesc = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute  ( f_objTickerPlantPortFolioInfo.m_btSymbolDetailInfo  );
			string strNSEMBSeries    = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute  ( f_objTickerPlantPortFolioInfo.m_btSeries            );

			CLINKLIST ObjLinkListNSEEQMarketBreadthMaster = new CLINKLIST();

			if (strNSEMBSeries == "") 
			{
				m_strQueryString = "select * from NSEEQMarketBreadthMaster where sSymbol like '"+strNSEMBSymbol+"%'";
			} 
			else
			{
				m_strQueryString = "select * from NSEEQMarketBreadthMaster where sSymbol like '"+strNSEMBSymbol+"%' and sSeries like '"+strNSEMBSeries+"%'";
			}

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{

					objTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();

					// Header values are fixed for every row rather than read from the table.
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId     = 4;
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;				

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (  m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() ) 
															       ,0  
															       ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol 
															       ,0 
															       , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length ); 

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (  m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()  )  
															       ,0 
															       ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries 
															       ,0 
															       , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length ); 

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode			= (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType		= System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim()  )[0];
				
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim()  ) 
															  ,0  
															  ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription 
															  ,0 
															  , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length ); 
						
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (  m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim() ) 
															 ,0  
															 ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName
															 ,0 
															 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length ); 

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (  m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim() ) 
															 ,0  
															 ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName 
															 ,0 
															 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length ); 

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag		    = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime          = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime        = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					
					f_objLinkListNSEEQMarketBreadthMaster.AddNode(objTickerPlantEquityMarketBreadthIndicatorInfo);

				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if


			return 0;
			
		}


		 // For Getting All NSEEQMarketBreadth Info From Database
		public short GetNSEEQMarketBreadthMasterInfo( CLINKLIST f_objLinkListNSEEQMarketBreadthMaster )
		{
			// Appends every row of the table to the caller's list, one new object per row, with
			// the same field mapping and header values as the prefix search. The list is not
			// cleared first. Always returns 0.
			m_strQueryString = "select * from NSEEQMarketBreadthMaster ";

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					CTickerPlantEquityMarketBreadthIndicatorInfo objTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() ) ,0  ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length ); 
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim() ) ,0  ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length ); 

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode					  = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType                 = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
				
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim() ) 
															  ,0  
															  ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length ); 
						
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim() ) 
															 ,0  
															 ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName
															 ,0 
															 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length ); 

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim() ) 
															 ,0  
															 ,objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length ); 

					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag		   = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime         = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
					objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime       = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
					
					f_objLinkListNSEEQMarketBreadthMaster.AddNode(objTickerPlantEquityMarketBreadthIndicatorInfo);

				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if



			return 0;
	  
		}

		// ===========================================================FTCode For MarketBreadthNames
		public short GetNSEEQMarketBreadthNames(string f_strSeries ,ArrayList f_ArrayListNSEEQMarketBreadthMaster)
		{
			// Appends to the caller's list each distinct trimmed description for one exact series.
			// A null series is searched as the empty string, and single quotes are doubled before
			// quoting, so O'X appears as O''X in the SQL.
			string strSymbolDescr = ""; 

			m_strQueryString = "select distinct(sSymblDesc) as SymbolDescr from NSEEQMarketBreadthMaster where sSeries = '" + (f_strSeries == null ? "" : f_strSeries.Replace("'", "''")) +"'";

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					strSymbolDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("SymbolDescr")).ToString().Trim();
					f_ArrayListNSEEQMarketBreadthMaster.Add(strSymbolDescr);
				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if

			return 0;
		}


		// ===========================================================FTCode For MarketBreadth Names On Debentures
		public short GetNSEDebenturesMarketBreadthNames(string f_strSeries, ArrayList f_ArrayListNSEDebenturesMarketBreadthMaster)
		{
			// Runs the same series-filtered distinct-description query on the same table as the
			// list overload of GetNSEEQMarketBreadthNames, and appends the results to the given
			// list.
			string strSymbolDescr = ""; 

			m_strQueryString = "select distinct(sSymblDesc) as SymbolDescr from NSEEQMarketBreadthMaster where sSeries = '" + (f_strSeries == null ? "" : f_strSeries.Replace("'", "''")) +"'";

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					strSymbolDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("SymbolDescr")).ToString().Trim();
					f_ArrayListNSEDebenturesMarketBreadthMaster.Add(strSymbolDescr);
				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if

			return 0;
		}

		/// <summary>
		/// Maps each row's CreateKey string to its trimmed description and adds the pair to the
		/// caller's table; the key is built with segment 4 and instrument type 1, as in the FT code
		/// lookup. Returns -1 at once if CreateKey reports failure; otherwise returns 0.
		/// </summary>
		public short GetNSEEQMarketBreadthNames( ref Hashtable f_objHashTableNSEEQMarketBreadthNames )
		{
			string strSymbolDescr = "";

			m_strQueryString = "select nFTCode,sSeries,sSymblDesc as SymbolDescr from NSEEQMarketBreadthMaster";

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					string strKey = "";
					strSymbolDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("SymbolDescr")).ToString().Trim();

					Int32 nFTCode       =  (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// The series goes into a 3-byte buffer, so a trimmed series longer than 3
					// characters makes BlockCopy throw. A shorter series leaves zero bytes at the
					// end, and those are passed to CreateKey with the rest.
					byte[] btSeries     = new byte[3];

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes (  m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim()  ) ,0  ,btSeries ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length ); 

					if ( -1 == CreateKey( 4 ,1 , nFTCode ,btSeries ,ref strKey ) )
					{
						CErrorLog.WriteLog("NSEEQMarketBreadthInfo.cs","  GetNSEEQMarketBreadthNames()", " CreateKey() Failed.",ERROR);
						return -1;
					}

					// Hashtable.Add throws if the key is already present. That happens with an
					// earlier row that has the same FT code and series, or with an entry the
					// caller put in the table before the call.
					f_objHashTableNSEEQMarketBreadthNames.Add( strKey ,strSymbolDescr );

				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if

			return 0;
		}

		/// <summary>
		/// Fills the caller's object in place from rows whose sSymbol equals the given symbol
		/// exactly; the object must already exist, because none is created here. With several
		/// matches the last row's values remain, and with no match the object is unchanged; 0 is
		/// returned in every case. The cache is neither read nor filled.
		/// </summary>
		public short GetNSEEQMarketBreadthMasterRecord( string f_strSymbol ,ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo )
		{
			m_strQueryString = "select * from NSEEQMarketBreadthMaster where sSymbol = '" + (f_strSymbol == null ? "" : f_strSymbol.Replace("'", "''")) + "'";
			
			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length ); 
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim() ) ,0  ,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSeries")).ToString().Trim().Length ); 

					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode					  = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType                 = System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cMrktType")).ToString().Trim())[0];
				
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim() ) 
						,0  
						,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymblDesc")).ToString().Trim().Length ); 
						
					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim() ) 
						,0  
						,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName
						,0 
						, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiSName")).ToString().Trim().Length ); 

					System.Buffer.BlockCopy ( System.Text.Encoding.ASCII.GetBytes ( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim() ) 
						,0  
						,f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName ,0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndiLName")).ToString().Trim().Length ); 

					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag		   = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime         = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
					f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime       = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if


			return 0;
			
		}


		/// <summary>
		/// Accepts a size only when it is an exact multiple of the marshalled size of
		/// tagInfoFeedEquityMarketBreadthIndicatorInfo. If that size is S, a length of 3*S gives 0
		/// and 3*S+1 gives -1. A size of 0 also passes.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if ( 0 == (f_nFileSize%(Marshal.SizeOf(new tagInfoFeedEquityMarketBreadthIndicatorInfo()))) )
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Appends each distinct trimmed series in the table to the caller's list; returns 0 even
		/// when the reader is null.
		/// </summary>
		public short GetSeries(ref ArrayList f_objArraySeries)
		{
			string strSeries = ""; 

			m_strQueryString = "select distinct(sSeries) as Series from NSEEQMarketBreadthMaster  ";

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Series")).ToString().Trim();
					f_objArraySeries.Add(strSeries);
				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if

			return 0;
		}



	}
}
