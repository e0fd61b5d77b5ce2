/*
 * Keeps an in-memory index of DCE contract records read from a binary master file of fixed-size
 * records, and answers lookups by FT code, symbol, expiry, strike, option type and session.
 * GetDCEScripMasterFileInfo decodes file records into a CLINKLIST. LoadDCEScripMasterFileInfo then
 * files each record into four hashtables: detail objects per FT code, exchange symbols per
 * portfolio key, a symbol-to-FT-code table and a display-symbol-to-symbol table. Many queries
 * collect the FT codes whose symbol starts with a prefix, build one portfolio key per FT code, ask
 * the detail object for each exchange symbol filed there, and filter the results. Changed records
 * are queued by AddInChangeRecordsHash and written back in place by WriteDCEFAOScrip through a
 * shared file stream, while WriteOptimumDCEFAOScrip rebuilds the whole file through a temporary
 * copy.
 */
using System;
using System.IO;
using System.Collections;
using TickerPlant_Common ;
using System.Runtime.InteropServices ;
using System.Collections.Generic;

namespace TickerPlant_DCE
{
	/// <summary>
	/// 
	/// Synopsis				:	Provides access to all the DCE FAO scrip information.
	/// 
	/// Member variables		:	m_objDCEFAOScripInfoHashtable   	-- to store contract information
	/// 
	/// </summary>

	public class CDCEFAOScripInfo
	{
		/// <summary>
		/// Main index: maps the CreateKey text (segment|instrument type|FT code) to the
		/// CDCEFAOScripDetail object that receives, through UpdateDCEFAOScripDetail, every loaded
		/// record with that FT code. Only AddOrUpdateDCEFAOScrip adds entries to it.
		/// </summary>
		private Hashtable m_objDCEFAOScripInfoHashtable = new Hashtable() ;
		/// <summary>
		/// Maps a symbol (trailing nulls removed) to the FT code of the first record seen with that
		/// symbol. Later FT codes for the same symbol are not stored. Many queries scan its keys
		/// with StartsWith to collect FT codes.
		/// </summary>
		private Hashtable m_objDCEFAOSymbolAndFTCodeHashTable = new Hashtable() ;
		/// <summary>
		/// Maps a portfolio key from CreatePortfolioKey to an inner Hashtable, which maps each
		/// exchange symbol string to that record's raw exchange-symbol bytes. Those bytes are what
		/// GetDCEFAOScripDetail is later given to pick out one contract of the FT code.
		/// </summary>
		private Hashtable m_objDCEFAOFilteredHashTable = new Hashtable() ;
		/// <summary>
		/// Maps a display symbol, built as symbol + ' ' + exchange part in AddOrUpdateDCEFAOSymbol,
		/// to the bare symbol. For example "GOLD MAR" maps to "GOLD", which the queries then use as
		/// the prefix for the symbol table.
		/// </summary>
		private Hashtable m_objDCEFAOExchangeSymbolHashTable = new Hashtable() ;
		/// <summary>
		/// Shared counter passed by reference into every UpdateDCEFAOScripDetail call.
		/// LoadDCEScripMasterFileInfo sets it to 0 before a full transfer, counts it up per loaded
		/// record, and sets it to -1 for each incremental record.
		/// </summary>
		private int m_nRecordNo=0;

		/// <summary>
		/// Queue of changed records, keyed by CDCEFAOScripDetail.CreateKey. AddInChangeRecordsHash
		/// fills it, and it is emptied only when WriteDCEFAOScrip completes a full pass without
		/// error (or by Cleanup).
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable() ;
		/// <summary>
		/// Smallest LastUpdateTime seen. The two load methods seed it from list node 0; after that
		/// it is only ever lowered.
		/// </summary>
		private int m_nMinTime=0;
		/// <summary>
		/// Largest LastUpdateTime seen. Nothing here resets it, Cleanup included, so across loads
		/// it can only grow.
		/// </summary>
		private int m_nMaxLastUpdatetime = 0;

		/// <summary>
		/// 
		/// Function Name					:	Cleanup
		/// Function Description			:	This function is used to do the 
		///										cleanup activities of the 
		///										object. Should be 
		///										called whenever the object is 
		///										cleaned up.
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public  short Cleanup()
		{			
			// Empties all five tables and always returns 0. The record counter and the two
			// update-time bounds keep their values.
			m_objDCEFAOScripInfoHashtable.Clear( ) ;
			m_objDCEFAOSymbolAndFTCodeHashTable.Clear();			
			m_objDCEFAOFilteredHashTable.Clear();
			m_objDCEFAOExchangeSymbolHashTable.Clear();
			m_objUpdatedKeyHashTable.Clear();
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	GetMaxLastUpdateTime
		/// 
		/// </summary>
		public int GetMaxLastUpdateTime()
		{	
			// Largest LastUpdateTime met so far by AddOrUpdateDCEFAOScrip or
			// ModifyTimeParameterForDCEScripMasterFileInfo.
			return m_nMaxLastUpdatetime ;
		}

		/// <summary>
		/// 
		/// Function Name					:	GetMinLastUpdateTime
		/// 
		/// </summary>
		public  int GetMinLastUpdateTime()
		{	
			// Smallest LastUpdateTime met so far. It starts at 0 and is seeded by the load methods
			// from the first list node.
			return m_nMinTime ;
		}	

		/// <summary>
		/// 
		/// Member Function			:	AddOrUpdateDCEFAOScrip
		/// 
		/// Input Parameters		:	CTickerPlantDCEScripInfo
		///
		/// </summary>
		private  short AddOrUpdateDCEFAOScrip( CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			// Create a key
			string l_strDCEFAOScripKey = "" ;
			CDCEFAOScripDetail lobjCDCEFAOScripDetail;

			// Both time bounds are widened before the key is built, so every record passed in
			// moves them, whatever happens afterwards.
			if(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
			{
				m_nMaxLastUpdatetime=f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime;
			}

			// While m_nMinTime is still 0 and update times are non-negative, this test cannot
			// fire. The load methods therefore seed it from node 0 before any record arrives here.
			if(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime < m_nMinTime)
			{
				m_nMinTime = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime ;
			}
				     
			// The key holds only segment, instrument type and FT code, so all contracts sharing an
			// FT code meet in one detail object. For example, segment 5, type 2 and FT code 1234
			// give "5|2|1234".
			if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID, 
				CConstants.DCE_FAO_INSTRUMENT_TYPE,
				f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode, 
				ref l_strDCEFAOScripKey ))
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs", " AddOrUpdateDCEFAOScrip()" , " CreateKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}

			// An existing detail object is updated in place. The Hashtable holds its reference, so
			// no re-insert is needed.
			if( 1 == IsKeyExist( l_strDCEFAOScripKey ))
			{
				lobjCDCEFAOScripDetail = (CDCEFAOScripDetail) m_objDCEFAOScripInfoHashtable[l_strDCEFAOScripKey] ; 

				if( lobjCDCEFAOScripDetail != null )
				{
					lobjCDCEFAOScripDetail.UpdateDCEFAOScripDetail( f_objTickerPlantDCEScripInfo, ref m_nRecordNo ) ;					
				}
			}
		    else
			{
				// First record for this FT code: a new detail object is filled before it is added,
				// so this path never stores an unfilled one.
				lobjCDCEFAOScripDetail = new CDCEFAOScripDetail( ) ;

			    if( lobjCDCEFAOScripDetail != null )
				{
					lobjCDCEFAOScripDetail.UpdateDCEFAOScripDetail( f_objTickerPlantDCEScripInfo, ref m_nRecordNo );
				
				    // Add the record to the Hash Table
				    m_objDCEFAOScripInfoHashtable.Add( l_strDCEFAOScripKey, lobjCDCEFAOScripDetail ) ; 
				}
			}
			return 0 ;
		}


		/// <summary>
		/// Files the record's exchange symbol under its portfolio key. Queries can then go from (FT
		/// code, instrument, session, option type) to the exchange symbols that exist for that
		/// combination.
		/// </summary>
		private  short AddOrUpdateDCEFAFilteredScrip( CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			// Create a key
			string l_strPortfolioKey = ""; 			
			Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable;
			
			string l_strInstrument = "";
			// The instrument is taken from the first letter of the exchange symbol: 'F' gives
			// FUTURE, 'O' gives OPTION, and anything else leaves it empty. Such a record sits
			// under a key with an empty instrument field, which the lookups here reach only when
			// given an empty instrument.
			string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol );
			if(l_strExchangeSymbol.StartsWith("F")) 
			{ 
				l_strInstrument = "FUTURE" ;
			}
			else if(l_strExchangeSymbol.StartsWith("O")) 
			{ 
				l_strInstrument = "OPTION" ; 
			}

			// For example, FT code 1234, option, session 2 and option type "CE" would give
			// "5|2|1234|OPTION|2|CE". The option type is the record's own with trailing nulls
			// removed, so an empty one makes the key end in '|'.
			if( -1 == 
				CreatePortfolioKey(CConstants.DCE_SEGMENT_ID ,
				CConstants.DCE_FAO_INSTRUMENT_TYPE,
				f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode, 
				l_strInstrument,
				f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator ,
				CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType),
				ref l_strPortfolioKey ))
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs", " AddOrUpdateDCEFAFilteredScrip()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}
			
			// IsSymbolAndFTCodeKeyExist looks in m_objDCEFAOFilteredHashTable, the same table read
			// on the next lines.
			if( 1 == IsSymbolAndFTCodeKeyExist( l_strPortfolioKey ))
			{
				l_hashSEGMENTIDInstrumentFTCodeScripHashTable = (Hashtable) m_objDCEFAOFilteredHashTable[l_strPortfolioKey] ;
				if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable != null )
				{
					// The first record for an exchange symbol keeps its bytes; a later record with
					// the same exchange symbol under the same key is not stored again. Writing the
					// inner table back into the outer one reassigns the same reference.
					if (!l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains (l_strExchangeSymbol)) 
					{
						l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_strExchangeSymbol,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
						m_objDCEFAOFilteredHashTable[l_strPortfolioKey]=l_hashSEGMENTIDInstrumentFTCodeScripHashTable;
					}
				}
			}
			else
			{
				// New portfolio key: its inner table starts with this one exchange symbol.
				l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();

				l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_strExchangeSymbol,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
				m_objDCEFAOFilteredHashTable.Add( l_strPortfolioKey, l_hashSEGMENTIDInstrumentFTCodeScripHashTable ) ;
			}			

			return 0 ;
		}	

		/// <summary>
		/// 
		/// Function Name					:	CreateKey
		/// Function Description			:	This function is used to build
		///										the unique key for the
		///										each Scrip in Hash Table of all Scrips 
		/// 
		/// Return type						:	
		///										static short
		/// 
		/// Argument
		/// Argument 1 Description			:	f_nSegmentId is the segment id
		/// Argument 2 Description			:	f_nInstrumentType is the instrument type
		/// Argument 3 Description			:	f_nFTCode is the FT code of the Scrip
		/// Argument 4 Description			:	This is the unique key for each Scrip
		/// 
		/// </summary>
		public static short CreateKey( int f_nSegmentId , int f_nInstrumentType ,  int f_nFTCode, ref string f_strDCEFAOScripKey )
		{
			// Joins the three numbers with '|', returns the key through the ref parameter and
			// returns 0 in every case. Example: 5, 2 and 1234 give "5|2|1234".
			f_strDCEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' +  f_nFTCode.ToString( );
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	CreatePortfolioKey
		/// Function Description			:	Builds the key of the filtered hash 
		///										from segment, instrument type, FT code,
		///										instrument, session indicator and option type
		/// 
		/// Return type						:	
		///										static short
		/// 
		/// </summary>
		public static short CreatePortfolioKey( int f_nSegmentId , int f_nInstrumentType , int f_nFTCode , string f_strInstrument, int f_nSessionIndicator , string f_strOptionType , ref string f_strPortfolioKey )
		{
			// Extends the CreateKey layout with instrument, session indicator and option type, in
			// that order, and returns 0 in every case. The strings go in as given, so callers must
			// use the spelling AddOrUpdateDCEFAFilteredScrip filed with: FUTURE or OPTION, and the
			// option type without trailing nulls.
			f_strPortfolioKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString( ) +'|'+ f_strInstrument + '|' + f_nSessionIndicator.ToString( ) +'|'+ f_strOptionType ;
			return 0 ;
		}
		
		/// <summary>
		/// 
		/// Function Name					:	IsKeyExist
		/// Function Description			:	This function is used to check 
		///										whether the key for the 
		///										Scrip exists in the Hash Table. 
		/// 
		/// Return type						:	
		///										short
		/// 
		/// Argument
		/// Argument 1 Description			:	f_strDCEFAOScripKey is the 
		///										Hash key  for the Scrip
		/// 
		/// </summary>
		private  short IsKeyExist( string f_strDCEFAOScripKey )
		{
			// Returns 1 when the main index holds the key and 0 otherwise. It does not look at the
			// stored value.
			if( false == m_objDCEFAOScripInfoHashtable.ContainsKey( f_strDCEFAOScripKey ))
				return 0 ;
			return 1 ;
		}
		
		private short IsSymbolAndFTCodeKeyExist( string f_strDCEFAOSymbolAndFTCodeKey )
		{
			// Same 1/0 convention, for the filtered portfolio table.
			if( false == m_objDCEFAOFilteredHashTable.ContainsKey( f_strDCEFAOSymbolAndFTCodeKey ))
				return 0 ;
			return 1 ;
		}

		
		/// <summary>
		/// 
		/// Member Function			:	GetDCEFAOScripInfo
		///  
		/// Synopsis				:	This method will get the scrip information
		///  							for the given FT Code and Exchange Symbol.
		/// 
		/// Input Parameters		:	f_nFTCode, f_btExchangeSymbol
		/// 
		/// Output Parameters		:	CTickerPlantDCEScripInfo
		///
		/// </summary>
		public short GetDCEFAOScripInfo(   int f_nFTCode,byte[] f_btExchangeSymbol , CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			string l_strDCEFAOScripKey = "" ;
			// The detail object created here is replaced by the stored one when the key exists.
			// When the key is missing, the method returns -1 before using it.
			CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();

			if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID, CConstants.DCE_FAO_INSTRUMENT_TYPE, f_nFTCode, ref l_strDCEFAOScripKey ))
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs", " GetDCEFAOScripInfo()" , " CreateKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}
			// Returns -1 for an unknown FT code and when the detail object cannot supply the
			// contract for this exchange symbol. A null stored value leaves the output untouched
			// and still returns 0.
			if( 1 == IsKeyExist( l_strDCEFAOScripKey ) )
			{
				l_objCMScripDetail = ( CDCEFAOScripDetail ) m_objDCEFAOScripInfoHashtable[l_strDCEFAOScripKey];
				if( l_objCMScripDetail != null )
				{
					if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( f_nFTCode,f_btExchangeSymbol,f_objTickerPlantDCEScripInfo ) )
					{
						return -1 ;
					}
				}
			}
			else
			{
				return -1 ;
			}
			return 0 ;
		}

		/// <summary>
		/// 
		/// Member Function			:	GetDCEFAOScripInfo
		///  
		/// Synopsis				:	This method will get the contracts matching 
		///  							the given portfolio (Symbol, Instrument, Expiry Date, 
		///								Strike Price, Option Type and Session Indicator).
		/// 
		/// Output Parameters		:	Link list of CTickerPlantDCEScripInfo
		///
		/// </summary>
		public short GetDCEFAOScripInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,ref CLINKLIST f_objLinkListDCEFAOScripMaster  )
		{
			// Scratch set of distinct FT codes, keyed by their decimal text so that each code is
			// visited once even when several symbol keys share it.
			Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
			
			int l_nFTCode = 0;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo ;
		
			int l_nPortFolioExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate ;
			string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantPortFolioInfo.m_btOptionType );
			string l_strPortFolioStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice.ToString( );
			// The integer portfolio strike is formatted with four decimals, so 1500 becomes
			// "1500.0000". It can then be compared as text with a contract strike formatted the
			// same way below.
			l_strPortFolioStrikePrice = Convert.ToDouble( l_strPortFolioStrikePrice ).ToString( "0.0000" ) ;
			string l_strContractStrikePrice = "" ;
			string l_strSymbol = "" ;
			string l_strExchSymbol = "" ;
			double l_dblStrikePrice = 0 ;

			// An empty option type is replaced by OPTION_TYPE_XX, and the portfolio key is then
			// built with that value.
			if( l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}
			
			int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator ;
			string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantPortFolioInfo.m_btInstrument );
			string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btCodeSymbol );

			// The code symbol is split at its first space only when that space is not its last
			// character. "GOLD MAR" gives symbol "GOLD" and exchange part "MAR". "GOLD" or "GOLD "
			// keep the whole text as the symbol and leave the exchange part empty.
			if( l_strCodeSymbol.Contains(" ") && ( l_strCodeSymbol.IndexOf(" ") != l_strCodeSymbol.Length-1 ))
			{
				l_strSymbol = l_strCodeSymbol.Substring( 0 , l_strCodeSymbol.IndexOf(" "));
				l_strExchSymbol = l_strCodeSymbol.Substring( l_strCodeSymbol.IndexOf(" ")+1).Trim();
			}
			else
			{
				l_strSymbol = l_strCodeSymbol;
			}

			// Every symbol key that starts with the symbol contributes its FT code, so "GOLD" also
			// collects the code stored for "GOLDM". The exact symbol test happens later, per
			// contract.
			while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
			{
				string l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;

				if( l_strKey.StartsWith( l_strSymbol ))
				{
					l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;

					if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
					{
						l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
					}
				}
			}
			// No symbol key matched: returns 0 and leaves the output list unchanged.
			if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
			{					
				return 0;
			}
			IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();
		
			while( lenmrSEGMENTIDInstrumentFTCodeScrip. MoveNext( ))
			{
				int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
				string l_strPortFolioKey = "";	
			
				// The key uses the portfolio's instrument, session and option type, so only
				// exchange symbols filed under exactly that combination are examined for this FT
				// code.
				if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID, CConstants.DCE_FAO_INSTRUMENT_TYPE, l_nCurrentFTCode , l_strInstrument , l_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
				{
					continue;
				}
			
				string l_strScripKey ="";
			
				//Create key for FT Code and check if the key contains in main Hash
				if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
				{
					continue;
				}

				// When the FT code has no entry in the main index, this freshly created detail
				// object is the one asked for contracts below.
				CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
		
				if( 1 == IsKeyExist( l_strScripKey ) ) 
				{
					l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
				}
			
				//If HashTable contains key then only take out the information
				if( false == m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
				{
					continue;
				}

				Hashtable l_objSymbolSessionExchSymbolHashTable = (Hashtable)m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
				
				if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
				{					
					continue;
				}
			
				IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();

				while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
				{	
					// A fresh info object per exchange symbol, because each match is added to the
					// output list and must not be overwritten by the next contract.
					l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
					
					//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
					if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
					{
						continue;
					}

					string l_strContractSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
					int l_nExpiryDate = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;     
					string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
					string l_strCurrentExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);

					// Expiry dates are seconds counted from 1 Jan 1980, and both sides are reduced
					// to month and year text. For example, 86400 seconds gives 2 Jan 1980 and
					// "Jan1980", so a zero-strike query matches on expiry month rather than day.
					DateTime l_objDefaultTime = Convert.ToDateTime("01/01/1980");
					string l_strPortFolioExpiryMonth = l_objDefaultTime.AddSeconds( l_nPortFolioExpiryDate ).ToString("MMMyyyy");
					string l_strContractExpiryMonth = l_objDefaultTime.AddSeconds( l_nExpiryDate ).ToString("MMMyyyy");
					
					// The exchange part is the text after the last ':', cut before the first
					// backslash. For "X:Y:MAR\1" the tail is "MAR\1" and the result is "MAR".
					// Replace keeps the length, so Substring(0, index) still ends just before the
					// backslash.
					string l_strExchangeSymbol =  l_strCurrentExchangeSymbol.Substring(l_strCurrentExchangeSymbol.LastIndexOf(':')+1);
					Int32 index = l_strExchangeSymbol.IndexOf("\\");	
					if(index !=-1)
						l_strExchangeSymbol = l_strExchangeSymbol.Replace("\\"," ").Substring(0,index);

					// The contract strike is turned into text only when the portfolio names a
					// strike. A zero portfolio strike selects the month-based branch further down
					// instead.
					if( f_objTickerPlantPortFolioInfo.m_nStrikePrice != 0 )
					{
						// Whether "0.0000" output contains '.' depends on the current culture's
						// decimal separator. Without it, the raw integer strike is compared; with
						// it, the scaled strike is formatted the same way as the portfolio strike.
						if( !l_strPortFolioStrikePrice.Contains(".") )
						{
							l_strContractStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice.ToString();
						}
						else if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice != 0 )
						{
							l_dblStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;

							if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier != 0 ) 
							{
								// As in the quick-watch and strike-list paths, the stored strike is
								// divided by 10 to the power of the multiplier.
								l_dblStrikePrice = Math.Round(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice / 1.0000, 4) * 1.0000 / Math.Pow( 10 , l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier );
							}
							// Example: a stored strike of 150000 with multiplier 2 gives 1500 and
							// the text "1500.0000".
							l_strContractStrikePrice = l_dblStrikePrice.ToString("0.0000");
						}
					}

					bool l_bSymbolMatch ;
					// When an exchange part was given, the contract symbol must equal the symbol
					// exactly and the contract's exchange part must start with the given one.
					// Otherwise a prefix match on the symbol is enough.
					if( l_strExchSymbol != "" )
					{
						l_bSymbolMatch = l_strContractSymbol.Equals( l_strSymbol ) && l_strExchangeSymbol.StartsWith( l_strExchSymbol ) ;
					}
					else
					{
						l_bSymbolMatch = l_strContractSymbol.StartsWith( l_strSymbol ) ;
					}

					// The session indicator must match in every case.
					if( !l_bSymbolMatch || l_nSessionIndicator != l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator )
					{
						continue;
					}

					// Zero strike: futures and options are taken on expiry month (or any expiry
					// when the portfolio expiry is 0) and on the first letter of the exchange
					// symbol. Options also need an equal option type, or a portfolio option type
					// of "ALL".
					if( f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 )
					{
						if( l_nPortFolioExpiryDate == 0 || l_strPortFolioExpiryMonth == l_strContractExpiryMonth )
						{
							if( ( l_strInstrument == "FUTURE" ) && l_strCurrentExchangeSymbol.StartsWith("F") )
							{
								f_objLinkListDCEFAOScripMaster.AddNode( l_objTickerPlantDCEScripInfo );
							}
							else if( ( l_strInstrument == "OPTION" ) && l_strCurrentExchangeSymbol.StartsWith("O") )
							{
								if( l_strOptionType == "ALL" || l_strOptionType == l_strOptType )
								{
									f_objLinkListDCEFAOScripMaster.AddNode( l_objTickerPlantDCEScripInfo );
								}
							}
						}
					}
					else
					{
						// Non-zero strike: only options qualify. The strike text must match, and
						// the expiry must be equal to the second unless the portfolio expiry is 0.
						if( ( l_strInstrument == "OPTION" ) && l_strCurrentExchangeSymbol.StartsWith("O") )
						{
							if( l_strPortFolioStrikePrice == l_strContractStrikePrice )
							{
								if( l_nPortFolioExpiryDate == l_nExpiryDate || l_nPortFolioExpiryDate == 0 )
								{
									f_objLinkListDCEFAOScripMaster.AddNode( l_objTickerPlantDCEScripInfo );
								}
							}
						}
					}
				}
			}
			return 0 ;
		}


		/// <summary>
		/// 
		/// Member Function			:	GetExpiryDates
		///  
		/// Synopsis				:	This method will get unique Expiry Dates 
		///								of the futures for the given Symbol
		///  
		/// Input Parameters		:	f_strSymbol
		///
		/// </summary>
		public short GetExpiryDates( string f_strSymbol , ref System.Collections.SortedList f_nSortedlistExpiryDates)
		{
			string lstrScripKey = "" ;
			int nFTCode ;
			// Only an exact symbol key is used, and it resolves to the single FT code stored for
			// that symbol. An unknown symbol leaves the scrip key empty, which no key built by
			// CreateKey equals, so the list is left as it was.
			if( true == m_objDCEFAOSymbolAndFTCodeHashTable.ContainsKey( f_strSymbol ))
			{
				nFTCode = Convert.ToInt32( m_objDCEFAOSymbolAndFTCodeHashTable[f_strSymbol] );
				
				//get the name for the Hash Key
				if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID, CConstants.DCE_FAO_INSTRUMENT_TYPE ,nFTCode ,ref lstrScripKey))
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", "  GetExpiryDates()", "CreateKey() Failed.", 10 ) ;
				}
			}	
			// Every record of that FT code is copied into a local list, and the filter below runs
			// over that list.
			CLINKLIST l_objLinkListDCEFAOScripMaster = new CLINKLIST( );
			if( true == m_objDCEFAOScripInfoHashtable.ContainsKey( lstrScripKey ))
			{
				CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
				l_objCMScripDetail = (CDCEFAOScripDetail)m_objDCEFAOScripInfoHashtable[lstrScripKey];

				 //Get the List of FT Codes for the specified Security And Instrument 
				l_objCMScripDetail.GetDCEDetailRecords( l_objLinkListDCEFAOScripMaster );
			}

			//Iterate all the node w.r.t. the FT Code, Exchange Symbol and Instrument to get 
			//populate the Expiry Date List
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			string lstrScripDet = "" ;
		
			// Only records with session indicator 2, option type "XX" and strike 0 contribute.
			// Their expiry dates become SortedList keys, so the caller gets them in ascending
			// order of seconds, each with an object[] value of { "main key|exchange symbol",
			// expiry }.
			for( int nNodeIndex = 0 ; nNodeIndex < l_objLinkListDCEFAOScripMaster.GetNoOfNodes() ; nNodeIndex++ )
			{
				int l_nSessionIndicator ;
				l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
				l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) l_objLinkListDCEFAOScripMaster.GetNode( nNodeIndex ) ; 
				
				if( l_objTickerPlantDCEScripInfo != null )
				{
					string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
					string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType ) ;
 					l_nSessionIndicator = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator ;
					int l_nStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice ;
					lstrScripDet = lstrScripKey + '|' + l_strExchangeSymbol ;

					if( (l_nSessionIndicator==2) && (l_strOptionType=="XX") && (l_nStrikePrice==0))
					{
						// Contains on a SortedList tests keys, so each expiry date is added once
						// and the first record met supplies its value.
						if( false == f_nSortedlistExpiryDates.Contains( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ))
						{
							object[] obj = new object[2];
							obj[0] = lstrScripDet ;
							obj[1] = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ;							
							f_nSortedlistExpiryDates.Add( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate , obj ) ;
						}
				
					}
				}					
			}			
			return 0 ;
		}

		/// <summary>
		/// 
		/// Member Function			:	GetExpiryDates
		///  
		/// Synopsis				:	This method will get unique Expiry Dates for
		///  							the given FT Code and Exchange Symbol.
		/// 
		/// </summary>
		/// <returns>  </returns>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_strExchangeSymbol"></param>
		/// <param name="f_nSortedlistExpiryDates"></param>
		public short GetExpiryDates( int f_nFTCode ,string f_strExchangeSymbol, ref System.Collections.SortedList f_nSortedlistExpiryDates)
		{
			// The argument must contain a ':', because Substring(0, -1) throws otherwise. The part
			// before the last ':' is the instrument name; the part after it, cut at the first
			// backslash, is the expiry text. Example: "X:Y:MAR\1" gives "X:Y" and "MAR".
			string l_szInstrumentName = f_strExchangeSymbol.Substring(0,f_strExchangeSymbol.LastIndexOf(':'));
			string l_szExpiryDate = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':')+1);

			int index = l_szExpiryDate.IndexOf("\\");	
			if(index !=-1)
				l_szExpiryDate = l_szExpiryDate.Substring(0,index);


			string lstrScripKey = "" ;
			
			//get the name for the Hash Key
			if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , f_nFTCode, ref lstrScripKey))
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs", "  GetNSEFAOIndexRecordLinkList()", "CreateKey() Failed.", 10 ) ;
			}
			
			CLINKLIST l_objLinkListDCEFAOScripMaster = new CLINKLIST( );
			if( true == m_objDCEFAOScripInfoHashtable.ContainsKey( lstrScripKey ))
			{
				CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
				l_objCMScripDetail = (CDCEFAOScripDetail)m_objDCEFAOScripInfoHashtable[lstrScripKey];

				 //Get the List of FT Codes for the specified Security And Instrument 
				l_objCMScripDetail.GetDCEDetailRecords( l_objLinkListDCEFAOScripMaster );
			}

			//Iterate all the node w.r.t. the FT Code, Exchange Symbol and Instrument to get 
			//populate the Expiry Date List
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			string l_strExchangeSymbol = "" ;
			string l_strInstName = "";
			string l_ExDate   ="";

			for( int nNodeIndex = 0 ; nNodeIndex < l_objLinkListDCEFAOScripMaster.GetNoOfNodes() ; nNodeIndex++ )
			{
				l_ExDate   ="";
				l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
				l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) l_objLinkListDCEFAOScripMaster.GetNode( nNodeIndex ) ; 
				
				if( l_objTickerPlantDCEScripInfo != null )
				{
					l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
					// Each record's exchange symbol is split the same way as the argument, so it
					// too needs a ':'.
					l_strInstName = l_strExchangeSymbol.Substring(0,l_strExchangeSymbol.LastIndexOf(':'));
					l_ExDate = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':')+1);

					index = l_ExDate.IndexOf("\\");	
					if(index !=-1)
						l_ExDate = l_ExDate.Substring(0,index);

					// Both parts must match exactly. Session, option type and strike are not
					// looked at in this overload.
					if ((l_strInstName ==l_szInstrumentName) && l_ExDate==l_szExpiryDate)
					{
						// Check if the ExpiryDate is already in the list. 
						// If its not there Add with the exchange symbol and expiry date as the value
						if( false == f_nSortedlistExpiryDates.Contains( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ))
						{
							object[] obj = new object[2];
							// Unlike the symbol overload, the stored value holds the record's
							// exchange symbol alone, without the main key in front.
							obj[0] = l_strExchangeSymbol ;
							obj[1] = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ;							
							f_nSortedlistExpiryDates.Add( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate , obj ) ;
						}
					}
				}					
			}			
			return 0 ;
		}

		public short GetExpiryDates( string f_strSymbol, string f_strOptionType , ref ArrayList f_ArrayListExpiryDate)
		{
			// Scans every FT code's records in Hashtable order, instead of going through the
			// symbol table.
			IDictionaryEnumerator lenmrScripDetWithScripCode = m_objDCEFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objScripLinkList = new CLINKLIST();
			CTickerPlantDCEScripInfo l_objScripInfo ;
			string l_strSymbol = "";
			string l_strOptionType = "";

			while(lenmrScripDetWithScripCode.MoveNext())
			{				
				CDCEFAOScripDetail l_objDCEFAOScripDetail = (CDCEFAOScripDetail)lenmrScripDetWithScripCode.Value;

				// A new list per detail object, so the records of one FT code are not mixed with
				// those of the previous one.
				l_objScripLinkList = new CLINKLIST();
				l_objDCEFAOScripDetail.GetDCEDetailRecords( l_objScripLinkList ) ;
				
				for(int l_nScripRow=0;l_nScripRow<l_objScripLinkList.GetNoOfNodes();l_nScripRow++)
				{
					l_objScripInfo = new CTickerPlantDCEScripInfo();
					l_objScripInfo = (CTickerPlantDCEScripInfo)l_objScripLinkList.GetNode(l_nScripRow);
					
					if( l_objScripInfo != null )
					{
						l_strSymbol = CCommonFunctions.RemoveTrailingNullChar( l_objScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol );			   
						l_strOptionType = CCommonFunctions.RemoveTrailingNullChar( l_objScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType );		
					
						// Each expiry is added once. Symbol and option type only have to start
						// with the arguments, so an empty option type accepts every record of the
						// symbol.
						if( f_ArrayListExpiryDate.Contains( l_objScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ) == false )
						{		
							if(l_strSymbol.StartsWith(f_strSymbol))
							{	
								if(l_strOptionType.StartsWith(f_strOptionType))
								{
									f_ArrayListExpiryDate.Add( l_objScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ) ;
								}
							}
						}
					}

					// The scan of this FT code's records stops at the first record whose symbol is
					// not exactly the argument. That record may already have been added above if
					// it starts with the argument. A null node keeps the previous record's symbol
					// for this test.
					if( l_strSymbol != f_strSymbol ) 
					{
						break;
					}
				}
			}
			return 0;

		}

		public short GetExpiryDates( string f_strSymbol, string f_strOptionType,string f_strInstrument,int f_nSessionIndicator ,bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
		
			int l_nFTCode = 0;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
		
			//Get session indicator
			int l_nSessionIndicator = f_nSessionIndicator ;
			//Get option type
			string l_strOptionType = f_strOptionType;
			string l_strExchSymbol = "";
			
			// "N/A" or empty becomes OPTION_TYPE_XX. That value goes into the portfolio key, and
			// each contract's option type must equal it.
			if( l_strOptionType == "N/A" || l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}

			string l_strInstrument = f_strInstrument;
		
			string l_strKey = "";
			while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
			{
				l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;

				// A display symbol such as "GOLD MAR" is turned into its bare symbol through the
				// display-symbol table; any other text is used as it stands. The lookup gives the
				// same result on every pass of this loop.
				if( m_objDCEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					l_strExchSymbol = m_objDCEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					l_strExchSymbol = f_strSymbol ;
				}

				// Prefix test, so FT codes of every symbol that starts with the bare symbol are
				// collected.
				if( l_strKey.StartsWith( l_strExchSymbol ))
				{
					l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
					//Check if the key is already in the HashTable or not
					if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
					{
						//Add the Key to HastTable
						l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
					}
				}
			}
			// Returns -1 when no symbol key starts with it, and leaves the list unchanged.
			if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
			{					
				return -1 ;
			}
			IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();
	
			while( lenmrSEGMENTIDInstrumentFTCodeScrip. MoveNext( ))
			{
				int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
				string l_strPortFolioKey = "";	
			
				if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode , l_strInstrument , l_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", " GetExpiryDates()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
					continue;
				}
			
				string l_strScripKey ="";
			
				//Create key for FT Code and check if the key contains in main Hash
				if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
				{
					continue;
				}

				CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
		
				if( 1 == IsKeyExist( l_strScripKey ) ) 
				{
					l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
				}
			
				// An empty inner table stands in when the portfolio key is absent, so the Count
				// test below skips this FT code.
				Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
				//Check whether the HashTable Contains the PortFolioKey or not
				if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
				{
					l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
				}
			
				if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
				{					
					continue;
				}
			
				IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();

				while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
				{	
					l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
				
					//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
					if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
					{
						continue;
					}
					
					//Take out all data from l_objTickerPlantDCEScripInfo 
					string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
					int l_nExpiryDate = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;     
					string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
					string l_strExchSym = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
					// Exact mode requires: contract symbol equal to the bare symbol, the same
					// session, an equal option type, and the instrument letter (FUTURE needs an
					// exchange symbol starting with 'F', OPTION one starting with 'O').
					if(f_bExactmatch)
					{
						if(l_strSymbol.Equals(l_strExchSymbol))
						{
							if(l_nSessionIndicator == l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator )		
							{	
								if(  ( ( l_strInstrument ==  "OPTION" )  && (l_strExchSym.StartsWith("O"))) || (( l_strInstrument ==  "FUTURE" ) && (l_strExchSym.StartsWith("F")) ))
								{
									if( l_strOptionType == l_strOptType  )
									{
										// When the argument was a display symbol, it differs from
										// the bare symbol, and the contract's exchange part must
										// also equal the text after the argument's first space.
										// Table keys are built as symbol + ' ' + part, so the
										// split always has a second element here.
										if(l_strExchSymbol != f_strSymbol)
										{
											string l_strSym = f_strSymbol.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString();
											string l_strExchangeSymbol =  l_strExchSym.Substring(l_strExchSym.LastIndexOf(':')+1);
											// The contract's exchange part is taken after the last
											// ':' and cut before the first backslash. Without a
											// backslash it stays empty, so only an argument with
											// an empty second part can match that contract.
											Int32 index = l_strExchangeSymbol.IndexOf("\\");	
											string l_strUpdatedExchSymbol="";
											if(index !=-1)
												l_strUpdatedExchSymbol = l_strExchangeSymbol.Substring(0,index);
											if(l_strUpdatedExchSymbol==l_strSym)
											{
												if( false == f_nArrayExpiryDates.Contains( l_nExpiryDate ) )
												{
													f_nArrayExpiryDates.Add( l_nExpiryDate ) ;										
												}
											}
										}
										else
										{
											if( false == f_nArrayExpiryDates.Contains( l_nExpiryDate ) )
											{
												f_nArrayExpiryDates.Add( l_nExpiryDate ) ;										
											}
										}

									}
								}
							}
						}
					}
					else
					{
						// Loose mode: the contract symbol only has to start with the bare symbol,
						// and no exchange part is compared.
						if( l_strSymbol.StartsWith( l_strExchSymbol ))
						{
							if( l_nSessionIndicator == l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator )		
							{															
								if(  ( ( l_strInstrument ==  "OPTION" )  && (l_strExchSym.StartsWith("O"))) || (( l_strInstrument ==  "FUTURE" ) && (l_strExchSym.StartsWith("F")) ))
								{
									if( l_strOptionType == l_strOptType  )
									{
										if( false == f_nArrayExpiryDates.Contains( l_nExpiryDate ) )
										{
											f_nArrayExpiryDates.Add( l_nExpiryDate ) ;										
										}
									}
								}								
							}
						}
					}
				}
			}

			return 0;
		}
		/// <summary>
		/// 
		/// Member Function			:	GetDCEFAOSymbol
		///  
		/// Synopsis				:	This method will get all the symbols 
		///  							with exchange symbol part.
		/// 
		/// Output Parameters		:	f_strArrayListSymbol
		///
		/// </summary>
		public short GetDCEFAOSymbol(ref ArrayList f_strArrayListSymbol )
		{
		
			// Copies every display-symbol key into the list, in Hashtable order, so the list comes
			// back unsorted.
			IDictionaryEnumerator lenmrDCEInfo = m_objDCEFAOExchangeSymbolHashTable.GetEnumerator();
			
			string l_strKey = "";
		
			while( lenmrDCEInfo.MoveNext( ) )
			{
				l_strKey = (string)lenmrDCEInfo.Key;
				f_strArrayListSymbol.Add( l_strKey);
			}

			// Returns -1 when the list is empty afterwards. The count includes anything the caller
			// had already put in it.
			if( f_strArrayListSymbol.Count == 0 )	
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs" , " GetDCEFAOSymbol()" , " GetDCEFAOSymbol() Failed.", CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}
			return 0 ;

		}

		public short GetDCEFAOSymbol( string f_strInstrument , string f_strOptionType , int f_nSessionIndicator , ref ArrayList f_strArrayListSymbol)
		{
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			int l_nSessionIndicator = 0;
			string l_strOptionType = f_strOptionType;
			String l_strPortFolioKey;
			
			if( l_strOptionType == "N/A" || l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}

			// Walks every stored symbol, one FT code each, instead of a prefix subset.
			while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
			{				
				int l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
				l_strPortFolioKey = "";
				if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nFTCode , f_strInstrument , f_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", " GetDCEFAOQuickWatch()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				}
				else
				{
					//Create key for FT Code and check if the key contains in main Hash
					string l_strScripKey ="";
					if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nFTCode,  ref l_strScripKey ))
					{
						continue;
					}

					CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
			
					if( 1 == IsKeyExist( l_strScripKey ) ) 
					{
						l_objCMScripDetail = (CDCEFAOScripDetail)m_objDCEFAOScripInfoHashtable[l_strScripKey];
					}
				
					Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
					//Check whether the HashTable Contains the PortFolioKey or not
					if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
					{
						l_objSymbolSessionExchSymbolHashTable = (Hashtable)m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
					}
				
					if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
					{					
						continue;
					}
				
					IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();
					while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
					{	
						l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
						
						//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
						if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value  , l_objTickerPlantDCEScripInfo ) )
						{
							continue;
						}
						string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
						//Get the SessionIndicator
						l_nSessionIndicator = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;	
						//Create list for generating Index values, Future contract values or Option contract values
						if( (f_strInstrument == "FUTURE") && (f_nSessionIndicator == l_nSessionIndicator) && (l_strOptionType == "XX"))
						{
							// Each symbol is listed once, in discovery order.
							if( false == f_strArrayListSymbol.Contains( l_strSymbol ) )
							{
								f_strArrayListSymbol.Add( l_strSymbol ) ;
							}
						}
						else if( (f_strInstrument == "OPTION") && (f_nSessionIndicator == l_nSessionIndicator) && (l_strOptionType == l_strOptType))
						{
							if(false == f_strArrayListSymbol.Contains(l_strSymbol))
							{
								f_strArrayListSymbol.Add( l_strSymbol );
							}
						}
					}
				}
			}

			return 0 ;
		}


		public short GetDCEFAOSymbolAndDetails( string f_strInstrument , string f_strOptionType , int f_nSessionIndicator , ref Hashtable f_objSymbolFTCodeExchSymbolHashTable)
		{
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			int l_nSessionIndicator = 0;
			string l_strOptionType = f_strOptionType;
			String l_strPortFolioKey;
			
			if( l_strOptionType == "N/A" || l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}

			while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
			{				
				int l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
				l_strPortFolioKey = "";
				if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nFTCode , f_strInstrument , f_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", " GetDCEFAOSymbolAndDetails()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				}
				else
				{
					//Create key for FT Code and check if the key contains in main Hash
					string l_strScripKey ="";
					if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nFTCode,  ref l_strScripKey ))
					{
						continue;
					}

					CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
			
					if( 1 == IsKeyExist( l_strScripKey ) ) 
					{
						l_objCMScripDetail = (CDCEFAOScripDetail)m_objDCEFAOScripInfoHashtable[l_strScripKey];
					}
				
					Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
					//Check whether the HashTable Contains the PortFolioKey or not
					if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
					{
						l_objSymbolSessionExchSymbolHashTable = (Hashtable)m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
					}
				
					if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
					{					
						continue;
					}
				
					IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();
					while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
					{	
						l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
						
						//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
						if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value  , l_objTickerPlantDCEScripInfo ) )
						{
							continue;
						}
						string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
						string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
						
						// Exchange part: the text after the last ':', cut before the first
						// backslash, as in AddOrUpdateDCEFAOSymbol.
						string l_strExchangeSym =  l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':')+1);
						Int32 index = l_strExchangeSym.IndexOf("\\");	
						if(index !=-1)
							l_strExchangeSym = l_strExchangeSym.Replace("\\"," ").Substring(0,index);

						// The output key takes the display form "symbol exchange-part", the same
						// form as the keys of m_objDCEFAOExchangeSymbolHashTable.
						l_strSymbol = l_strSymbol +" "+l_strExchangeSym;

						//Get the SessionIndicator
						l_nSessionIndicator = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;	
						
						// The value is "FT code|exchange symbol up to and including its last
						// backslash", because Remove drops everything after that backslash. With
						// no backslash, LastIndexOf gives -1 and Remove(0) leaves only "1234|" for
						// FT code 1234.
						string l_strSymbolFTCodeExchSymbol = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode.ToString() + '|' +l_strExchangeSymbol.Remove( l_strExchangeSymbol.LastIndexOf("\\")+1);

						//Create list for generating Index values, Future contract values or Option contract values
						if( (f_strInstrument == "FUTURE") && (f_nSessionIndicator == l_nSessionIndicator) && (l_strOptionType == "XX"))
						{
							// The first contract met for a display symbol supplies the value;
							// later ones for the same display symbol are ignored.
							if( false == f_objSymbolFTCodeExchSymbolHashTable.Contains( l_strSymbol ) )
							{
								f_objSymbolFTCodeExchSymbolHashTable.Add( l_strSymbol ,l_strSymbolFTCodeExchSymbol) ;
							}
						}
						else if( (f_strInstrument == "OPTION") && (f_nSessionIndicator == l_nSessionIndicator) && (l_strOptionType == l_strOptType))
						{
							if(false == f_objSymbolFTCodeExchSymbolHashTable.Contains( l_strSymbol ))
							{
								f_objSymbolFTCodeExchSymbolHashTable.Add( l_strSymbol ,l_strSymbolFTCodeExchSymbol);
							}
						}
					}
				}
			}

			return 0 ;
		}

		/// <summary>
		/// 
		/// Member Function					:	GetExpiryDate
		/// Function Description			:	Gets the expiry date of the contract
		///										for the given FT Code and Exchange Symbol
		/// 
		/// Input Parameters				:	f_nFTCode ,f_btExchangeSymbol
		/// 
		/// Output Parameters				:	f_nExpiryDate
		/// 
		/// </summary>
		public short GetExpiryDate( int f_nFTCode, byte[] f_btExchangeSymbol , ref int f_nExpiryDate )
		{
			string l_strDCEFAOScripKey = "" ;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
			CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();

			if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , f_nFTCode , ref l_strDCEFAOScripKey ))
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs", " GetExpiryDate()" , " CreateKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}
			// Returns -1, with a log entry, for an unknown FT code, and -1 when the contract is
			// not found. A null stored value returns 0 and leaves f_nExpiryDate unchanged.
			if( 1 == IsKeyExist( l_strDCEFAOScripKey ) )
			{
				l_objCMScripDetail = ( CDCEFAOScripDetail ) m_objDCEFAOScripInfoHashtable[l_strDCEFAOScripKey];
				if( l_objCMScripDetail != null )
				{
					if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( f_nFTCode,f_btExchangeSymbol,l_objTickerPlantDCEScripInfo ) )
					{
						return -1 ;
					}

					f_nExpiryDate = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ;
				}
			}
			else
			{
				CErrorLog.WriteLog( "DCEScripInfo.cs", " GetExpiryDate()" , " IsKeyExist() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}
			
			return 0 ;

		}

		/// <summary>
		/// 
		/// Member Function			:	GetDCEFAOQuickWatch
		///  
		/// Synopsis				:	This method will get the contract for 
		///  							the given Instrument, Symbol, Expiry Date, 
		///								Strike Price, Option Type and Session Indicator.
		/// 
		/// Output Parameters		:	CTickerPlantDCEScripInfo
		///
		/// </summary>
		public short GetDCEFAOQuickWatch( string f_strInstrument , string f_strSymbol , string f_strOptionType , string f_strStrikePrice , int f_nExpiryDate , int f_nSessionIndicator , ref CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
		
			int l_nFTCode = 0;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
		
			int l_nSessionIndicator = 0 ;
			string l_strStrikePrice = "";
			double l_dblStrikePrice = 0;
			//Get option type
			string l_strOptionType = f_strOptionType;
			string l_strExchSymbol = "";
			
			if( l_strOptionType == "N/A" || l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}

			if( f_strStrikePrice != "" )
			{
				f_strStrikePrice  = Convert.ToDouble( f_strStrikePrice ).ToString( "0.0000" ) ;
			}
		
			string l_strKey = "";
			while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
			{
				l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;

				// The display symbol is mapped to its bare symbol when it is a key of the
				// display-symbol table; otherwise the argument is used as it stands.
				if( m_objDCEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					l_strExchSymbol = m_objDCEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					l_strExchSymbol = f_strSymbol ;
				}

				if( l_strKey.StartsWith( l_strExchSymbol ))
				{
					l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
					//Check if the key is already in the HashTable or not
					if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
					{
						//Add the Key to HastTable
						l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
					}
				}
			}
			// Returns -1 when no symbol key starts with the bare symbol, and leaves the ref
			// argument unchanged.
			if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
			{					
				return -1 ;
			}
			IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();
	
			while( lenmrSEGMENTIDInstrumentFTCodeScrip. MoveNext( ))
			{
				int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
				string l_strPortFolioKey = "";	
			
				if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode , f_strInstrument , f_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", " GetDCEFAOQuickWatch()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				}
				else
				{
					//Create key for FT Code and check if the key contains in main Hash
					string l_strScripKey ="";
					if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
					{
						continue;
					}

					CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
		
					if( 1 == IsKeyExist( l_strScripKey ) ) 
					{
						l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
					}
			
					Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
					//Check whether the HashTable Contains the PortFolioKey or not
					if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
					{
						l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
					}
			
					if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
					{					
						continue;
					}
			
					IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();

					while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
					{	
						l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
				
						//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
						if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
						{
							continue;
						}

						string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
						l_nSessionIndicator = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;

						// The requested and the contract expiry both become upper-case month and
						// year text, e.g. "JAN1980" for 86400 seconds, so any day within the month
						// matches.
						DateTime l_objRdefaultTime = Convert.ToDateTime("01/01/1980");
						l_objRdefaultTime = l_objRdefaultTime.AddSeconds( f_nExpiryDate );
						string l_strExpiryRdefaultTime = l_objRdefaultTime.Date.ToString("MMMyyyy").ToUpper();
						DateTime l_objPdefaultTime = Convert.ToDateTime("01/01/1980");
						l_objPdefaultTime = l_objPdefaultTime.AddSeconds( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate );
						string l_strExpiryPdefaultTime = l_objPdefaultTime.Date.ToString("MMMyyyy").ToUpper();

						// Futures require an exact bare-symbol match, the same session, the same
						// month, and a normalised argument option type of OPTION_TYPE_XX; the
						// contract's own option type is not compared.
						if(( f_strStrikePrice == "" ) && ( f_strInstrument == "FUTURE" ))
						{
							if( l_strSymbol.Equals(l_strExchSymbol) && f_nSessionIndicator==l_nSessionIndicator && l_strOptionType == CConstants.OPTION_TYPE_XX && l_strExpiryRdefaultTime == l_strExpiryPdefaultTime)
							{
								f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo;
								// break leaves only the inner loop. A match under a later FT code
								// replaces this one, so the result is the first match within the
								// last FT code, in Hashtable order, that has one.
								break;
							}
						}
						else
						{
							// The contract strike text is built as in the portfolio query: the raw
							// integer when the argument has no '.', the scaled four-decimal value
							// when it does.
							if( !f_strStrikePrice.Contains(".") )
							{
								l_strStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice.ToString();
							}
							else
							{
								if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice != 0)
								{
									l_dblStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;
			
									if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier != 0 ) 
									{
										l_dblStrikePrice =  Math.Round(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice / 1.0000, 4) * 1.0000 / Math.Pow( 10 , l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier );
									}
									l_strStrikePrice = l_dblStrikePrice.ToString("0.0000");
								}
							}
							
							// Options require a contract option type that starts with the
							// normalised argument, plus equal strike text, the same month and the
							// same session.
							if( l_strSymbol.Equals(l_strExchSymbol ) && l_strOptType.StartsWith(l_strOptionType) && ( l_strStrikePrice == f_strStrikePrice ) && ( l_strExpiryRdefaultTime == l_strExpiryPdefaultTime ) && ( f_nSessionIndicator == l_nSessionIndicator ))
							{
								f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo;
								break;
							}
						}
					}
				}
			}

			// Returns 0 whether or not a contract was found. When nothing matched, the caller's
			// ref object is unchanged.
			return 0 ;
		}
		

		/// <summary>
		/// 
		/// Function Name					:	ConvertStructToClassInfo
		/// Function Description			:	This function is used to convert 
		///										the Structure 
		///										tagInfoFeedDCEScripInfo into class 
		///										CTickerPlantDCEScripInfo
		/// 
		/// Return type						:	
		///										short
		/// 
		/// Argument
		/// Argument 1 Description			:	tagInfoFeedDCEScripInfo
		/// Argument 2 Description			:	CTickerPlantDCEScripInfo
		/// 
		/// </summary>
		private short ConvertStructToClassInfo( tagInfoFeedDCEScripInfo f_stInfoFeedDCEScripinfo , CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			
			//Read all the Data with Order of Field From the Structure 
			f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.InstrumentType ; 
			f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode=f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength=f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.SegmentId ;
	
			// BlockCopy copies fixed byte counts: 12 here, then 21, 3, 21, 101, 21, 11, 11 and 31
			// below. The destination arrays in the class must already exist and be at least that
			// long, or BlockCopy throws.
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);

			// Numeric scrip fields are copied unchanged, including the expiry in seconds and the
			// strike with its multiplier. Scaling happens only at query time.
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate = f_stInfoFeedDCEScripinfo.ScripDetail.ExpiryDate;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode = f_stInfoFeedDCEScripinfo.ScripDetail.FTCode;
			
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime = f_stInfoFeedDCEScripinfo.ScripDetail.LastUpdateTime;

			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator = f_stInfoFeedDCEScripinfo.ScripDetail.SessionIndicator;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice = f_stInfoFeedDCEScripinfo.ScripDetail.StrikePrice;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedDCEScripinfo.ScripDetail.StrikePriceMultiplier;
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedDCEScripinfo.ScripDetail.RealTimeProcessFlag;
			
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.Symbol,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol,0,21);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.OptionType,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType,0,3);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.ExchangeSymbol,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol,0,21);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.Description,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription,0,101);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.TradingUnit,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTradingUnit,0,21);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.PriceQuote,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btPriceQuote,0,11);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.TickSize,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTickSize,0,11);
			
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.Description,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription,0,101);
			Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.DisplaySymbol,0,f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDisplaySymbol,0,31);
			
			
			f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nTPPrecision = f_stInfoFeedDCEScripinfo.ScripDetail.TPPrecision;


			// Returns 0 in every case.
			return 0 ;
            
		}
		
		/// <summary>
		/// 
		/// Member Function			:	GetDCEScripMasterFileInfo
		///  
		/// Synopsis				:	Reads the scrip master records from the file
		///								into the given link list
		/// 
		/// Input Parameters		:	FileName
		///  							
		/// </summary>
		public short GetDCEScripMasterFileInfo( string f_strFileName , CLINKLIST f_objDCEScripMasterList )
		{
			FileStream l_objFsScripMasterInfo ;
			object objScripInfo;
			tagInfoFeedDCEScripInfo l_objTagInfoFeedDCEScripinfo;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			// All master files live in a MarketViewTerminalMasters folder under the startup path,
			// which is created if it is missing.
			string strDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters" ;
			if ( null != strDir )
			{
				if( ! Directory.Exists ( strDir ) )
				{
					Directory.CreateDirectory ( strDir );
				}
			}
			// Ensures a trailing backslash so the file name can be appended directly.
			if ( !strDir.EndsWith("\\") )
			{
				strDir += "\\";
			}
			string l_strFileName = strDir + f_strFileName ;

			// The FAO master file is read through the shared stream held by CGetDCEScripFromFile,
			// which WriteDCEFAOScrip and WriteOptimumDCEFAOScrip also use. Any other file name
			// gets its own read-only stream.
			if (f_strFileName=="DCEFAOScripMaster.dat")
			{
				// A missing FAO master file means there are no records: returns 0 with the list
				// untouched.
				if( false == File.Exists( l_strFileName ))
				{				
					return 0;
				}

				l_objFsScripMasterInfo = CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE;
				
				// The shared stream may have been moved by earlier reads or writes, so it is
				// rewound before reading. It is left open afterwards.
				l_objFsScripMasterInfo.Seek(0,SeekOrigin.Begin);
				// One buffer of exactly one marshalled record is reused for every read.
				byte [] lbyteBuffer = new byte [ Marshal.SizeOf( new tagInfoFeedDCEScripInfo( ) ) ];

				// The loop reads record by record while the stream returns any bytes. A file whose
				// length passes CheckFileSizeIntegrity is read as whole records.
				while( l_objFsScripMasterInfo.Read ( lbyteBuffer, 0 , lbyteBuffer.Length ) > 0 )
				{
					
					l_objTagInfoFeedDCEScripinfo = new tagInfoFeedDCEScripInfo( );
					l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );

					// Each record passes through unmanaged memory: the bytes are copied in,
					// PtrToStructure builds the struct, DestroyStructure runs on the block, and
					// FreeCoTaskMem releases it after the record is added.
					IntPtr lintptrDest = Marshal.AllocCoTaskMem ( Marshal.SizeOf ( l_objTagInfoFeedDCEScripinfo ) ) ; 
				
					Marshal.Copy ( lbyteBuffer , 0 , lintptrDest , Marshal.SizeOf ( l_objTagInfoFeedDCEScripinfo ) ) ;
					objScripInfo = Marshal.PtrToStructure ( lintptrDest , l_objTagInfoFeedDCEScripinfo.GetType( ) )  ;
					l_objTagInfoFeedDCEScripinfo = ( tagInfoFeedDCEScripInfo ) objScripInfo ;
						
					Marshal.DestroyStructure ( lintptrDest , l_objTagInfoFeedDCEScripinfo.GetType() )  ;
					
					ConvertStructToClassInfo( l_objTagInfoFeedDCEScripinfo , l_objTickerPlantDCEScripInfo);
					
					// The list keeps the newly created info object for this record.
					f_objDCEScripMasterList.AddNode(l_objTickerPlantDCEScripInfo);
					
					Marshal.FreeCoTaskMem (lintptrDest);
				}
			}
			else
			{
				// Other files are created empty when they are missing, so the read loop then finds
				// no data.
				if( false == File.Exists( l_strFileName ))
				{				
					FileStream l_objFileStream = new FileStream( l_strFileName , FileMode.CreateNew );
					l_objFileStream.Close();
				}

				l_objFsScripMasterInfo = new FileStream( l_strFileName , FileMode.Open , FileAccess.Read );
				
				byte [] lbyteBuffer = new byte [ Marshal.SizeOf( new tagInfoFeedDCEScripInfo( ) ) ];

				while( l_objFsScripMasterInfo.Read ( lbyteBuffer, 0 , lbyteBuffer.Length ) > 0 )
				{
					l_objTagInfoFeedDCEScripinfo = new tagInfoFeedDCEScripInfo( );
					l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );

					IntPtr lintptrDest = Marshal.AllocCoTaskMem ( Marshal.SizeOf ( l_objTagInfoFeedDCEScripinfo ) ) ; 
				
					Marshal.Copy ( lbyteBuffer , 0 , lintptrDest , Marshal.SizeOf ( l_objTagInfoFeedDCEScripinfo ) ) ;
					objScripInfo = Marshal.PtrToStructure ( lintptrDest , l_objTagInfoFeedDCEScripinfo.GetType( ) )  ;
					l_objTagInfoFeedDCEScripinfo = ( tagInfoFeedDCEScripInfo ) objScripInfo ;
						
					Marshal.DestroyStructure ( lintptrDest , l_objTagInfoFeedDCEScripinfo.GetType() )  ;
					
					ConvertStructToClassInfo( l_objTagInfoFeedDCEScripinfo , l_objTickerPlantDCEScripInfo);
					
					f_objDCEScripMasterList.AddNode(l_objTickerPlantDCEScripInfo);
					
					Marshal.FreeCoTaskMem (lintptrDest);
				}
				// This stream was opened locally and is closed here; the shared FAO stream above
				// is not closed.
				l_objFsScripMasterInfo.Close();
			}	
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	LoadDCEScripMasterFileInfo
		/// Function Description			:	This function is used to Load the 
		///										Scrip Master Contract Information from the list 
		///										in the Hash Tables
		/// 									
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short LoadDCEScripMasterFileInfo( CLINKLIST f_objDCEScripMasterList , TransferType f_enumTransferType )
		{
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = null;
			int l_nNoOfNodes = f_objDCEScripMasterList.GetNoOfNodes();
		
			//if transfer type is full 
			if( f_enumTransferType == TransferType.FULL_TRANSFER)
			{
				// A full transfer restarts the shared counter at 0; for an incremental transfer it
				// is set per record below.
				m_nRecordNo=0;
			}

			// Nodes are read with GetFirstNode and GetNextNode, which move the list's own cursor.
			// nIndex advances for every node, skipped ones included.
			for( int nIndex = 0 ; nIndex < l_nNoOfNodes ; )
			{
				if( 0 == nIndex )
				{
					l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) f_objDCEScripMasterList.GetFirstNode() ;
				}
				else
				{
					l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) f_objDCEScripMasterList.GetNextNode() ;
				}
		
				// Only non-null records with a non-zero RealTimeProcessFlag are indexed. Others
				// are skipped but still counted in nIndex.
				if( l_objTickerPlantDCEScripInfo != null && l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRealTimeProcessFlag!=0)
				{
					
					// m_nMinTime is seeded only when node 0 itself qualifies. Otherwise it keeps
					// its earlier value, and AddOrUpdateDCEFAOScrip can only lower it.
					if(nIndex == 0)
					{
						m_nMinTime = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime;
					}

					if( f_enumTransferType == TransferType.FULL_TRANSFER)
					{
						// Full transfer: the record number is the 1-based node position, so the
						// third node gets 3, which WriteDCEFAOScrip turns into byte offset 2 ×
						// record size. Skipped nodes still use up their numbers, so the numbers
						// follow positions in the list.
						l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo = nIndex+1 ;
						m_nRecordNo++;
					}
					else if( f_enumTransferType == TransferType.INCREMENTAL_TRANSFER )
					{
						
						// Incremental transfer: the record carries 0, and the shared counter is
						// set to -1 before the update call.
						l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo = 0 ;
						m_nRecordNo=-1;
					}
					// The three indexes are filled in this order. The first failure returns -1,
					// leaving earlier nodes indexed and the remaining ones not loaded.
					if( -1 == AddOrUpdateDCEFAOScrip( l_objTickerPlantDCEScripInfo ) )
					{
						CErrorLog.WriteLog( "DCEScripInfo.cs", " LoadDCEScripMasterFileInfo()" , " AddOrUpdateDCEFAOScrip() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1 ;
					}
					if( -1 == AddOrUpdateDCEFAFilteredScrip( l_objTickerPlantDCEScripInfo ))
					{
						CErrorLog.WriteLog( "DCEScripInfo.cs", " LoadDCEScripMasterFileInfo()" , " AddOrUpdateDCEFAFilteredScrip() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1 ;
					}
					if( -1 == AddOrUpdateDCEFAOSymbol( l_objTickerPlantDCEScripInfo ))
					{
						CErrorLog.WriteLog( "DCEScripInfo.cs", " LoadDCEScripMasterFileInfo()" , " AddOrUpdateDCEFAOSymbol() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1 ;
					}
					
				}
				nIndex++ ;
			}		
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	ModifyTimeParameterForDCEScripMasterFileInfo
		/// Function Description			:	This function is used to update the 
		///										minimum and maximum last update time 
		///										from the Scrip Master Contract Information
		/// 									
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short ModifyTimeParameterForDCEScripMasterFileInfo( CLINKLIST f_objDCEScripMasterList , TransferType f_enumTransferType )
		{
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = null;
			int l_nNoOfNodes = f_objDCEScripMasterList.GetNoOfNodes();
		
			//if transfer type is full 
			if( f_enumTransferType == TransferType.FULL_TRANSFER)
			{
				m_nRecordNo=0;
			}

			for( int nIndex = 0 ; nIndex < l_nNoOfNodes ; nIndex++ )
			{
				if( 0 == nIndex )
				{
					l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) f_objDCEScripMasterList.GetFirstNode() ;
				}
				else
				{
					l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) f_objDCEScripMasterList.GetNextNode() ;
				}
		
				// Unlike LoadDCEScripMasterFileInfo, every non-null record counts here, whatever
				// its RealTimeProcessFlag.
				if( l_objTickerPlantDCEScripInfo != null )
				{

					// Node 0 seeds the minimum when it is non-null. The maximum starts from its
					// previous value and is never reset.
					if(nIndex == 0)
					{
						m_nMinTime = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime;
					}

					if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
					{
						m_nMaxLastUpdatetime = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime;
					}

					if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime < m_nMinTime )
					{
						m_nMinTime = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime ;
					}
				}
			}		
			return 0 ;
		}

        public short GetExpiryDates( TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,string f_strSymbol , ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
            IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int l_nFTCode = 0;
            string    l_strExchSym  ="";
            CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;

            //Get session indicator
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator  ;
            string l_strInstrument =  "";
            string l_strSymbol ="";
            //Get option type
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantPortFolioInfo.m_btOptionType );

            // "N/A" or empty becomes OPTION_TYPE_XX, the value used both in the key and in the
            // option-type test.
            if( l_strOptionType == "N/A" || l_strOptionType == "" )
            {
                l_strOptionType = CConstants.OPTION_TYPE_XX;
            }

            // The display symbol is split at its first space, so "GOLD MAR" gives exchange part
            // "MAR". The symbol half is overwritten in the loop below, so only the exchange part
            // from this split is used later.
            if(f_strSymbol.Contains(" ")  && (  f_strSymbol.IndexOf(" ")  != f_strSymbol.Length-1) )
            {
                l_strSymbol =  f_strSymbol.Substring( 0 , f_strSymbol.IndexOf(" "));
                l_strExchSym  = f_strSymbol.Substring( f_strSymbol.IndexOf(" ")+1).Trim();
            }
            else
            {	
                l_strSymbol = f_strSymbol; 
            }

            //Get the Instrument
            l_strInstrument =CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btInstrument );

            string l_strKey ="";
            while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
            {
                l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;

                // The bare symbol comes from the display-symbol table when the argument is a key
                // there; otherwise the whole argument, including any space, is the prefix.
                if( m_objDCEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strSymbol = m_objDCEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strSymbol = f_strSymbol ;
                }

                if( l_strKey.StartsWith( l_strSymbol ))
                {
                    l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
                    //Check if the key is already in the HashTable or not
                    if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
                    {
                        //Add the Key to HastTable
                        l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
                    }
                }
            }
            if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
            {					
                return -1 ;
            }
            IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();

            while( lenmrSEGMENTIDInstrumentFTCodeScrip. MoveNext( ))
            {
                int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
                string l_strPortFolioKey = "";	
			
                if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode , l_strInstrument , l_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
                {
                    CErrorLog.WriteLog( "DCEScripInfo.cs", " GetExpiryDates()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
                }
                else
                {
			
                    string l_strScripKey ="";
                    //Create key for FT Code and check if the key contains in main Hash
                    if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
                    {
                        continue;
                    }

                    CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
		
                    if( 1 == IsKeyExist( l_strScripKey ) ) 
                    {
                        l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
                    }
			
                    Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
                    //Check whether the HashTable Contains the PortFolioKey or not
                    if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
                    {
                        l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
                    }
			
                    if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
                    {					
                        continue;
                    }
			
                    IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();

                    while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
                    {	
                        l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
				
                        //Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
                        if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
                        {
                            continue;
                        }

						string l_strSym    = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol ) ;
                        Int32 l_nExpiryDate = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate ;
                        string l_strOpType  = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType ) ;  

                        string l_strExchangeSymbol =  CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol );
                        string l_strContractExchSym =  l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':')+1);
                        Int32 index = l_strContractExchSym.IndexOf("\\");	
                        if(index !=-1)
                            l_strContractExchSym = l_strContractExchSym.Replace("\\"," ").Substring(0,index);

                        // The contract symbol must start with the bare symbol, and its exchange
                        // part must start with the split-off part. With no space in the argument
                        // that part is empty, and every exchange part passes.
                        if( ( l_strSym.StartsWith( l_strSymbol ) ) &&(l_strContractExchSym.StartsWith( l_strExchSym )))
                        {
                            if( l_nSessionIndicator == l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator )		
                            {															
                                // The instrument is compared with the CConstants values rather
                                // than string literals, together with the first letter of the
                                // exchange symbol.
                                if(  ( ( l_strInstrument == CConstants.OPTION_INSTRUMENT )  && (l_strExchangeSymbol.StartsWith("O"))) ||
                                    (( l_strInstrument == CConstants.FUTURE_INSTRUMENT ) && (l_strExchangeSymbol.StartsWith("F")) ))
                                {
                                    if( l_strOptionType == l_strOpType )
                                    {
                                        if( false == f_nArrayExpiryDates.Contains(l_nExpiryDate) )
                                        {
                                            f_nArrayExpiryDates.Add( l_nExpiryDate ) ;																			
                                        }	
                                    }
                                }
                            }		
                        }
                    }
                }
            }
            return 0;
        }

		/// <summary>
		/// 
		/// Member Function			:	GetExpiryDateForStrikePrice
		///  
		/// Synopsis				:	This method will get unique Expiry Dates 
		///								for the given Symbol, Option Type, Session Indicator and Strike price
		///
		/// </summary>
        public short GetExpiryDateForStrikePrice( string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
            IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int l_nFTCode = 0;
            f_strStrikePrice  = Convert.ToDouble( f_strStrikePrice ).ToString( "0.0000" ) ;
            CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;

            //Get session indicator
            int l_nSessionIndicator = f_nSessionIndicator  ;
            string l_strInstrument =  "";
            string l_strStrikePrice = "";
            double l_dblStrikePrice = 0;
            //Get option type
            string l_strOptionType = f_strOptionType;
            string l_strExchSymbol = "";

            // Only an empty option type is replaced by OPTION_TYPE_XX here; "N/A" is kept as
            // given.
            if( l_strOptionType == "" )
            {
                l_strOptionType = CConstants.OPTION_TYPE_XX;
            }

            // The instrument is fixed to OPTION, so only option contracts are looked at.
            l_strInstrument = "OPTION";
		
            string l_strKey = "";
            while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
            {
                l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;

                if( m_objDCEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strExchSymbol = m_objDCEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strExchSymbol = f_strSymbol ;
                }

                if( l_strKey.StartsWith( l_strExchSymbol ))
                {
                    l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
                    //Check if the key is already in the HashTable or not
                    if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
                    {
                        //Add the Key to HastTable
                        l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
                    }
                }
            }
            if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
            {					
                return -1 ;
            }
            IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();
	
            while( lenmrSEGMENTIDInstrumentFTCodeScrip. MoveNext( ))
            {
                int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
                string l_strPortFolioKey = "";	
			
                if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode , l_strInstrument , l_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
                {
                    CErrorLog.WriteLog( "DCEScripInfo.cs", " GetExpiryDateForStrikePrice()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
                }
                else
                {	
                    //Create key for FT Code and check if the key contains in main Hash
                    string l_strScripKey ="";
			
                    if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
                    {
                        continue;
                    }

                    CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
		
                    if( 1 == IsKeyExist( l_strScripKey ) ) 
                    {
                        l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
                    }
			
                    Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
                    //Check whether the HashTable Contains the PortFolioKey or not
                    if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
                    {
                        l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
                    }
			
                    if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
                    {					
                        continue;
                    }
			
                    IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();

                    while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
                    {	
                        l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
			
                        //Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
                        if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
                        {
                            continue;
                        }
					
                        //Take out all data from l_objTickerPlantDCEScripInfo 
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
                        int l_nExpiryDate = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;     
                        string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
                        string l_strExchSym = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);

                        // Both branches scale the stored strike by 10 to the power of the
                        // multiplier and format it with four decimals. For example, 150000 with
                        // multiplier 2 gives "1500.0000".
                        if( f_strStrikePrice.Contains(".") ) 
                        { 
                            if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice != 0)
                            {
                                l_dblStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;

                                if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier != 0 ) 
                                {
                                    l_dblStrikePrice =  Math.Round(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice / 1.0000, 4) * 1.0000 /Math.Pow( 10 , l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier );
                                }
                                l_strStrikePrice = l_dblStrikePrice.ToString("0.0000");
                            }
                        }
                        else
                        {
                            if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice != 0)
                            {
                                l_dblStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;

                                if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier != 0 ) 
                                {
                                    l_dblStrikePrice =  Math.Round(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice / 1.0000, 4) * 1.0000 / Math.Pow( 10 , l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier );
                                }
                                l_strStrikePrice = l_dblStrikePrice.ToString("0.0000");
                            }
                        }
					
                        // The bare symbol, the strike text and the session must all match before
                        // the option tests are applied.
                        if( ( l_strSymbol == l_strExchSymbol ) && ( f_strStrikePrice == l_strStrikePrice ) && ( l_nSessionIndicator == l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator ) )
                        {
                            if( ( l_strInstrument == "OPTION" ) && l_strExchSym.StartsWith("O") && ( l_strOptionType == l_strOptType ) )
                            {
                                // A display-symbol argument such as "GOLD MAR" also requires the
                                // contract's exchange part (after the last ':', cut at the first
                                // backslash) to equal "MAR". A single-word argument skips this
                                // test.
                                string[] l_strSymbolParts = f_strSymbol.Split(new string[] { " " }, StringSplitOptions.None);
                                string l_strSym = ( l_strSymbolParts.Length > 1 ) ? l_strSymbolParts[1] : "";
                                string l_strInstExch = l_strExchSym.Substring(l_strExchSym.LastIndexOf(':')+1);
                                Int32 index = l_strInstExch.IndexOf("\\");	
                                string l_strUpdatedExchSymbol="";
                                if(index !=-1)
                                    l_strUpdatedExchSymbol = l_strInstExch.Substring(0,index);
                                if( l_strSymbolParts.Length == 1 || l_strUpdatedExchSymbol==l_strSym )
                                {
                                    // A linear scan keeps the list free of duplicates. The foreach
                                    // casts each element to int, so every element already in the
                                    // list must be an int.
                                    bool l_bFound = false;
                                    foreach( int l_nListedExpiryDate in f_nArrayExpiryDates )
                                    {
                                        if( l_nListedExpiryDate == l_nExpiryDate )
                                        {
                                            l_bFound = true;
                                            break;
                                        }
                                    }
                                    if( false == l_bFound )
                                    {
                                        f_nArrayExpiryDates.Add( l_nExpiryDate ) ;										
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }
		/// <summary>
		/// 
		/// Function Name					:	AddOrUpdateDCEFAOSymbol
		/// Function Description			:	This function will store the 
		///										Commodity Symbol with its FT Code
		///										and the Symbol with Exchange Symbol part
		///										in the Hash Tables
		/// 
		/// Return type						:	
		///										short
		/// 
		/// Argument
		/// Argument 1 Description			:	f_objTickerPlantDCEScripInfo is the Class containing the information 
		/// 
		/// </summary>
		private short AddOrUpdateDCEFAOSymbol( CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol ) ;
			string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol ) ;
			// Display symbol = symbol + ' ' + the exchange-symbol text after the last ':', cut at
			// the first backslash. For example, symbol GOLD with "X:Y:MAR\1" gives "GOLD MAR".
			// With no ':', LastIndexOf gives -1 and the whole exchange symbol is kept.
			l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':')+1);
			int index = l_strExchangeSymbol.IndexOf("\\");	
			if(index !=-1)
				l_strExchangeSymbol = l_strExchangeSymbol.Replace("\\"," ").Substring(0,index);
            
			l_strExchangeSymbol = l_strSymbol + " " + l_strExchangeSymbol;

			// Only the first FT code for a symbol is stored; later records with the same symbol
			// but another FT code do not change it.
			if( 0 == IsSymbolKeyExist( l_strSymbol ))
			{
				m_objDCEFAOSymbolAndFTCodeHashTable.Add( l_strSymbol, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode ); 
			}

			// Each display symbol is mapped to its bare symbol once; duplicates are ignored.
			if(0==IsKeyExistsInExchangeSymbolHash( l_strExchangeSymbol ))
			{
				m_objDCEFAOExchangeSymbolHashTable.Add( l_strExchangeSymbol , l_strSymbol ) ; 
			}
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	IsSymbolKeyExist
		/// Function Description			:	This function is used to check 
		///										whether the Symbol exists 
		///										in the Symbol and FT Code Hash Table. 
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short IsSymbolKeyExist( string f_strSymbol )
		{
			// Returns 1 when the exact symbol is a key of the symbol table and 0 otherwise; there
			// is no prefix matching.
			if( false == m_objDCEFAOSymbolAndFTCodeHashTable.ContainsKey( f_strSymbol ))
				return 0 ;
			return 1 ;
		}

		
		
		public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
		{
			// Returns 1 when the exact display symbol is a key of the display-symbol table and 0
			// otherwise.
			if( false == m_objDCEFAOExchangeSymbolHashTable.ContainsKey( f_strExchangeSymbol ))
				return 0 ;
			return 1 ;
		}

		/// <summary>
		/// 
		/// Member Function			:	GetDCEFAOContractScripInfo
		///  
		/// Synopsis				:	This method will get the contracts, grouped by 
		///  							Symbol with Exchange Symbol and sorted by Expiry Date,
		///								for the given portfolio.
		/// 
		/// Output Parameters		:	Link list of sorted contract lists
		///
		/// </summary>

		public short GetDCEFAOContractScripInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,ref CLINKLIST f_objLinkListDCEFAOScripMaster  )
		{
			SortedList<int, CTickerPlantDCEScripInfo> Contract =  new SortedList<int, CTickerPlantDCEScripInfo>();
			Hashtable l_hashSymbolWithColOfContract = new Hashtable();
			Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
			Hashtable l_hashExchangeWithSymbol= new Hashtable();
			
			IDictionaryEnumerator lenmrDCEFAOExchWiseInfo = m_objDCEFAOExchangeSymbolHashTable.GetEnumerator();
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();

			int l_nFTCode = 0;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo ;	
			
			//Get session indicator
			int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator ;
			
			//Get option type
			string l_strCodeSymbol =CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantPortFolioInfo.m_btCodeSymbol );
			string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantPortFolioInfo.m_btOptionType );
			string l_strExchangeSymbol = "";
			
			if( l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}

			string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar ( f_objTickerPlantPortFolioInfo.m_btInstrument );

			string l_strKey = "";
			// The first pass keeps the display symbols that start with the portfolio's code
			// symbol, so "GOLD" selects "GOLD MAR" and "GOLD APR". If none match, the method
			// returns 0 with the output untouched.
			while(lenmrDCEFAOExchWiseInfo.MoveNext())
			{
				l_strKey = (string)lenmrDCEFAOExchWiseInfo.Key;
				if(l_strKey.StartsWith(l_strCodeSymbol))
				{
					l_hashExchangeWithSymbol.Add((string)lenmrDCEFAOExchWiseInfo.Key,(string)lenmrDCEFAOExchWiseInfo.Value);
				}
			}
			if(l_hashExchangeWithSymbol.Count==0)
			{
				return 0;
			}
			lenmrDCEFAOExchWiseInfo = l_hashExchangeWithSymbol.GetEnumerator();
			while(lenmrDCEFAOExchWiseInfo.MoveNext())
			{
				// For each selected display symbol, l_strCodeSymbol now holds that display symbol,
				// and the FT-code set is rebuilt from scratch.
				l_strCodeSymbol = lenmrDCEFAOExchWiseInfo.Key.ToString();
				lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
				l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Clear();

				while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
				{
					l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;
						
					// The display symbol is mapped back to its bare symbol, which is then used as
					// the prefix for the symbol table.
					if( m_objDCEFAOExchangeSymbolHashTable.Contains(l_strCodeSymbol))
					{
						l_strExchangeSymbol = m_objDCEFAOExchangeSymbolHashTable[l_strCodeSymbol].ToString();
					}
					else
					{
						l_strExchangeSymbol = l_strCodeSymbol ;
					}
				
					if( l_strKey.StartsWith( l_strExchangeSymbol ))
					{
						l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
		
						//Check if the key is already in the HashTable or not
						if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
						{
							//Add the Key to HastTable
							l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
						}
					}
				}
				// A display symbol whose bare symbol prefixes no symbol key returns -1 at once,
				// even if earlier display symbols already gathered contracts. The output is filled
				// only at the end, so it gets nothing in that case.
				if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
				{					
					return -1 ;
				}
				IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();
				while( lenmrSEGMENTIDInstrumentFTCodeScrip.MoveNext( ))
				{
					int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
					string l_strPortFolioKey = "";	
				
					// A failed key build also returns -1 with nothing added to the output.
					if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode , l_strInstrument , l_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
					{
						CErrorLog.WriteLog( "DCEScripInfo.cs", " GetExpiryDates()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1;
					}
				
					string l_strScripKey ="";
				
					//Create key for FT Code and check if the key contains in main Hash
					if( -1 == CreateKey(CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
					{
						continue;
					}

					CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
			
					if( 1 == IsKeyExist( l_strScripKey ) ) 
					{
						l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
					}
				
					Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
					//Check whether the HashTable Contains the PortFolioKey or not
					if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
					{
						l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
					}
				
					if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
					{					
						continue;
					}
				
					IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();
		
					while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
					{	
						l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
						//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
						if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
						{
							continue;
						}

						string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);
						string  l_strExchSym = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
						
						// The contract must have exactly the bare symbol, the portfolio's session,
						// the matching instrument letter and the normalised option type.
						if( l_strSymbol.Equals(l_strExchangeSymbol))
						{
							if( l_nSessionIndicator == l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator )		
							{															
								if(  ( ( l_strInstrument == CConstants.OPTION_INSTRUMENT )  && (l_strExchSym.StartsWith("O"))) ||
									(( l_strInstrument == CConstants.FUTURE_INSTRUMENT ) && (l_strExchSym.StartsWith("F")) ))
								{
									if( l_strOptionType == l_strOptType  )
									{
										// The display symbol differs from its bare symbol because
										// it adds a space and the exchange part. Contracts are
										// then grouped under the display symbol whenever it
										// contains the contract symbol; the contract's own
										// exchange part is not compared.
										if(l_strExchangeSymbol != l_strCodeSymbol)
										{
											if( l_strCodeSymbol.Contains( l_strSymbol ))
											{
												if (l_hashSymbolWithColOfContract.Contains(l_strCodeSymbol))
												{
													// Each group is a SortedList keyed by expiry
													// seconds. An expiry of 0 or below is left out, and
													// the first contract for an expiry is the one kept.
													if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate>0)
													{
														Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
														Contract =(SortedList<int, CTickerPlantDCEScripInfo>)l_hashSymbolWithColOfContract[l_strCodeSymbol];
														if(false == Contract.ContainsKey (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
														{
															Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
															l_hashSymbolWithColOfContract[l_strCodeSymbol] =Contract;
														}
													}
												}
												else
												{
													if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate>0)
													{
														Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
														Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
														l_hashSymbolWithColOfContract[l_strCodeSymbol] =Contract;
													}
												}
											}
										}
										else
										{
											// Equal display and bare symbols: grouped the same
											// way, but without the positive-expiry test.
											if (l_hashSymbolWithColOfContract.Contains(l_strSymbol))
											{
												Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
												Contract =(SortedList<int, CTickerPlantDCEScripInfo>)l_hashSymbolWithColOfContract[l_strCodeSymbol];
												if(false == Contract.ContainsKey (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
												{
													Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
													l_hashSymbolWithColOfContract[l_strCodeSymbol] =Contract;
												}
											}
											else
											{
												Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
												Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
												l_hashSymbolWithColOfContract[l_strCodeSymbol] =Contract;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			IDictionaryEnumerator iksExp;
			iksExp = l_hashSymbolWithColOfContract.GetEnumerator();
			// Each group becomes one node of the output list, in Hashtable order. The caller
			// receives SortedList<int, CTickerPlantDCEScripInfo> objects, not info objects.
			while(iksExp.MoveNext())
			{
				f_objLinkListDCEFAOScripMaster.AddNode(iksExp.Value);
			}
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	ConvertClassToStructInfo
		/// Function Description			:	This function is used to convert 
		///										the class CTickerPlantDCEScripInfo
		///										into the Structure tagInfoFeedDCEScripInfo
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		private short ConvertClassToStructInfo( CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo  , ref tagInfoFeedDCEScripInfo f_stInfoFeedDCEScripinfo )
		{
			// The struct's byte arrays are allocated here at their fixed sizes before each
			// BlockCopy, so the struct may come in with null arrays. The class arrays must be at
			// least as long as those sizes.
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType; 
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgVersion,0,12);

			f_stInfoFeedDCEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;
			f_stInfoFeedDCEScripinfo.ScripDetail.FTCode = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode;
			f_stInfoFeedDCEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime;
			f_stInfoFeedDCEScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;
			f_stInfoFeedDCEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;
			f_stInfoFeedDCEScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier;
			f_stInfoFeedDCEScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRealTimeProcessFlag;

			f_stInfoFeedDCEScripinfo.ScripDetail.Symbol = new byte[21];
			Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol,0,f_stInfoFeedDCEScripinfo.ScripDetail.Symbol,0,21);
			f_stInfoFeedDCEScripinfo.ScripDetail.OptionType = new byte[3];
			Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType,0,f_stInfoFeedDCEScripinfo.ScripDetail.OptionType,0,3);
			f_stInfoFeedDCEScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
			Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol,0,f_stInfoFeedDCEScripinfo.ScripDetail.ExchangeSymbol,0,21);
			f_stInfoFeedDCEScripinfo.ScripDetail.TPPrecision = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nTPPrecision;
			f_stInfoFeedDCEScripinfo.ScripDetail.Description = new byte[101];
			Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription,0,f_stInfoFeedDCEScripinfo.ScripDetail.Description,0,101);
			f_stInfoFeedDCEScripinfo.ScripDetail.DisplaySymbol = new byte[31];
			Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDisplaySymbol,0,f_stInfoFeedDCEScripinfo.ScripDetail.DisplaySymbol,0,31);

			// Returns 0 in every case.
			return 0 ;
		}

		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// Returns 0 when the file length is a whole number of marshalled records and -1
			// otherwise. With a 400-byte record, for example, 1200 bytes pass and 1300 fail; a
			// length of 0 passes.
			if( 0 == (f_nFileSize % Marshal.SizeOf(new tagInfoFeedDCEScripInfo())))
				return 0;
			return -1;
		}


		/// <summary>
		/// 
		/// Function Name					:	AddInChangeRecordsHash
		/// Function Description			:	This function is used to store the 
		///										changed Scrip records in the Hash Table
		///										of updated keys
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short AddInChangeRecordsHash( CLINKLIST f_objDCEScripMasterList )
		{
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = null;
			int l_nNoOfNodes = f_objDCEScripMasterList.GetNoOfNodes();
		
			
			// Nodes are read through the list's cursor with GetFirstNode and GetNextNode, as in
			// the load methods.
			for( int nIndex = 0 ; nIndex < l_nNoOfNodes ; nIndex++ )
			{
				if( 0 == nIndex )
				{
					l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) f_objDCEScripMasterList.GetFirstNode() ;
				}
				else
				{
					l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) f_objDCEScripMasterList.GetNextNode() ;
				}
		
				if( l_objTickerPlantDCEScripInfo != null )
				{
					string l_strExchSym="";
					// The queue key comes from CDCEFAOScripDetail.CreateKey over segment,
					// instrument type, FT code and the exchange-symbol bytes. WriteDCEFAOScrip
					// later hands it back to that class to find the record number.
					if( -1 ==  CDCEFAOScripDetail.CreateKey( CConstants.DCE_SEGMENT_ID ,
						CConstants.DCE_FAO_INSTRUMENT_TYPE ,
						l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode ,
						l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol, 
						ref l_strExchSym ))
					{
						CErrorLog.WriteLog( "DCEScripInfo.cs", " AddInChangeRecordsHash()" , " CreateKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1 ;
					}
					
					// A key already queued keeps its first record; a later change to the same
					// contract before WriteDCEFAOScrip runs is not stored.
					if( false == m_objUpdatedKeyHashTable.Contains( l_strExchSym ))
					{
						m_objUpdatedKeyHashTable.Add( l_strExchSym , l_objTickerPlantDCEScripInfo ) ;
					}
				}
			}		
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	WriteDCEFAOScrip
		/// Function Description			:	Writes the changed Scrip records
		///										at their record position in the scrip master file.
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short WriteDCEFAOScrip( )
		{
			try
			{
				// Writes go through the shared master-file stream, which is not closed here.
				FileStream l_ScripMasterFile = CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE;

				IDictionaryEnumerator lIDictEnum = m_objUpdatedKeyHashTable.GetEnumerator();
				while( lIDictEnum.MoveNext() )
				{
					string l_strScripKey = lIDictEnum.Key.ToString() ;
					CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo(); 
					l_objTickerPlantDCEScripInfo = (CTickerPlantDCEScripInfo)lIDictEnum.Value ;
					string l_strScripMasterKey = "";
					// The FT-code key finds the detail object, and the queued key then asks it for
					// the record's 1-based position in the file.
					if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID  ,
						CConstants.DCE_FAO_INSTRUMENT_TYPE,
						l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode , 
						ref l_strScripMasterKey ))
					{
						CErrorLog.WriteLog( "DCEScripInfo.cs", " WriteDCEFAOScrip()" , " CreateKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1 ;
					}
					if( true == m_objDCEFAOScripInfoHashtable.ContainsKey( l_strScripMasterKey ))
					{
						CDCEFAOScripDetail lobjCDCEFAOScripDetail = (CDCEFAOScripDetail) m_objDCEFAOScripInfoHashtable[ l_strScripMasterKey ] ;

						int l_nRecordNo = 0 ;
						// A contract the detail object cannot place is skipped. The queue is still
						// cleared at the end if the other entries succeed.
						if( -1 == lobjCDCEFAOScripDetail.GetDCEFAOScripDetail( l_strScripKey , ref l_nRecordNo ) )
						{
							continue ;
						}

						// The stored record number overrides whatever the queued object carried.
						l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo = l_nRecordNo ;
    
						tagInfoFeedDCEScripInfo lobjTagInfoFeedDCEScripInfo = new tagInfoFeedDCEScripInfo( ) ;
						ConvertClassToStructInfo( l_objTickerPlantDCEScripInfo , ref lobjTagInfoFeedDCEScripInfo ) ;

						// The struct is marshalled into a byte array of exactly one record through
						// a temporary unmanaged block.
						int lintStructureSize = Marshal.SizeOf ( lobjTagInfoFeedDCEScripInfo ) ; 

						byte[] lbyteBuf = new byte[lintStructureSize];

						IntPtr lintptrMsg = Marshal.AllocCoTaskMem( lbyteBuf.Length );

						Marshal.StructureToPtr( lobjTagInfoFeedDCEScripInfo, lintptrMsg, true );
						Marshal.Copy( lintptrMsg, lbyteBuf, 0, lbyteBuf.Length );

						Marshal.FreeCoTaskMem( lintptrMsg );
	
						// The offset is (record number − 1) × record size, so record 3 of 400-byte
						// records starts at byte 800. A record number below 1 gives a negative
						// offset, which Seek rejects with an exception, and the method then
						// returns -1.
						l_ScripMasterFile.Seek( (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo - 1)*lintStructureSize , SeekOrigin.Begin ) ;

						l_ScripMasterFile.Write( lbyteBuf , 0 , lintStructureSize ) ;
					}
					else
					{
						// A queued FT code missing from the main index stops the write with -1.
						// Entries already written stay on disk, and the queue is kept.
						CErrorLog.WriteLog( "DCEScripInfo.cs", "  WriteDCEFAOScrip()", "Key does not exist in Hash" , CConstants.NSE_CLOSE_FILES ) ;	
						return -1;
					}
				}
				// Only a full pass clears the queue. After any -1 it is kept, and the next call
				// writes every entry again.
				m_objUpdatedKeyHashTable.Clear( ) ;
				return 0 ;
			}
			catch( Exception )
			{
				// Any exception ends in -1 with the queue kept; nothing is logged on this path.
				return -1 ;
			}
		}
		/// <summary>
		/// 
		/// Function Name					:	GetDCEFAOScripInfo
		/// Function Description			:	This function is used to Get the 
		///										Scrip Master Contract Information from the Hash Table
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short GetDCEFAOScripInfo( CLINKLIST f_objLinkListDCEFAOScripMaster )
		{
			CDCEFAOScripDetail l_objDCEFAOScripDetail;
			IDictionaryEnumerator lIDictEnum = m_objDCEFAOScripInfoHashtable.GetEnumerator( ) ;	
			// The output list is cleared first, then every detail object appends its records in
			// Hashtable order.
			f_objLinkListDCEFAOScripMaster.DeleteAllNodes( ) ;

			while( lIDictEnum.MoveNext( ) )
			{
				l_objDCEFAOScripDetail = (CDCEFAOScripDetail)lIDictEnum.Value ;
				l_objDCEFAOScripDetail.GetDCEDetailRecords( f_objLinkListDCEFAOScripMaster );
			}
			return 0 ;
		}

		/// <summary>
		/// 
		/// Function Name					:	WriteOptimumDCEFAOScrip
		/// Function Description			:	This function writes the 
		///										Scrip Master Contract Information to a Temp File 
		///										and replaces the scrip master file with it
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short WriteOptimumDCEFAOScrip( )
		{
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
			// The temporary file sits next to the master file in the same folder, so File.Copy
			// stays within one directory.
			String l_strTempFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TempDCEFAOScripMaster.dat" ;
			String l_strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\DCEFAOScripMaster.dat" ;

			short l_snExpired = 0 ;

			// A leftover temporary file is removed first, so that FileMode.CreateNew below can
			// succeed.
			if( true == File.Exists( l_strTempFileName ))
			{
				File.Delete( l_strTempFileName ) ;
			}

			FileStream l_WriteScripMasterFile = new FileStream( l_strTempFileName , FileMode.CreateNew, FileAccess.Write );
			// Records whether the shared master stream has been disposed, so the catch block knows
			// whether to reopen it.
			bool l_bSharedStreamDisposed = false ;
			try
			{
				CLINKLIST l_objDCEFAOScripMasterList = new CLINKLIST( );

				//Get the Details of all the ACTIVE Scrips from the Hash Table
				if( -1 == GetDCEFAOScripInfo( l_objDCEFAOScripMasterList) )
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", "  WriteOptimumDCEFAOScrip()", "GetDCEFAOScripInfo() Failed.", CConstants.NSE_CLOSE_FILES ) ;
					l_WriteScripMasterFile.Close( ) ;
					File.Delete( l_strTempFileName ) ;
					return -1 ;
				}

				int l_nNoOfNodes = l_objDCEFAOScripMasterList.GetNoOfNodes();
		
				//Write the Active Scrips to the file
				for( int nIndex = 0 ; nIndex < l_nNoOfNodes ; nIndex++ )
				{
					if( 0 == nIndex )
					{
						l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) l_objDCEFAOScripMasterList.GetFirstNode() ;
					}
					else
					{
						l_objTickerPlantDCEScripInfo = ( CTickerPlantDCEScripInfo ) l_objDCEFAOScripMasterList.GetNextNode() ;
					}
		
					if( l_objTickerPlantDCEScripInfo != null )
					{
						// Expiry is checked only when CurrentTimeStamp is non-zero; otherwise
						// every record is written. A record for which CheckForExpiry leaves the
						// flag at 0 is not written.
						if( 0 != CCommonFunctions.CurrentTimeStamp )
						{
							if( -1 == CCommonFunctions.CheckForExpiry( l_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId ,
								l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate , ref l_snExpired ) )
							{
								CErrorLog.WriteLog( "DCEScripInfo.cs", "  WriteOptimumDCEFAOScrip()", "CheckForExpiry() Failed.", CConstants.NSE_CLOSE_FILES ) ;
								l_WriteScripMasterFile.Close( ) ;
								File.Delete( l_strTempFileName ) ;
								return -1 ;
							}

							if( 0 == l_snExpired )
							{
								continue ;
							}
						}

						tagInfoFeedDCEScripInfo lobjTagInfoFeedDCEScripInfo = new tagInfoFeedDCEScripInfo( ) ;
						ConvertClassToStructInfo( l_objTickerPlantDCEScripInfo , ref lobjTagInfoFeedDCEScripInfo ) ;

						int lintStructureSize = Marshal.SizeOf ( lobjTagInfoFeedDCEScripInfo ) ; 

						byte[] lbyteBuf = new byte[lintStructureSize];

						IntPtr lintptrMsg = Marshal.AllocCoTaskMem( lbyteBuf.Length );

						Marshal.StructureToPtr( lobjTagInfoFeedDCEScripInfo, lintptrMsg, true );
						Marshal.Copy( lintptrMsg, lbyteBuf, 0, lbyteBuf.Length );

						Marshal.FreeCoTaskMem( lintptrMsg );

						// Records are written back to back in list order, so a record's position
						// in the new file follows the list rather than its old offset.
						l_WriteScripMasterFile.Write( lbyteBuf , 0 , lintStructureSize ) ;
					}					
				}
				//Close The Temporary File
				l_WriteScripMasterFile.Close( ) ;
	
				//Close the original file and copy the optimum file
				CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE.Dispose( ) ;
				// The shared stream is released before File.Copy overwrites the file it held open,
				// and is reopened on the same path right after.
				l_bSharedStreamDisposed = true ;
				File.Copy( l_strTempFileName , l_strFileName , true ) ;
				// The master file is reopened from the same startup-path location used above.
				CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE = new FileStream(l_strFileName,FileMode.OpenOrCreate,FileAccess.ReadWrite);
				l_bSharedStreamDisposed = false ;
				File.Delete( l_strTempFileName ) ;
				return 0 ;
			}
			catch( Exception e )
			{
				// On failure, the temporary stream is closed (a second Close is harmless), the
				// shared stream is reopened if it had been disposed, and the temporary file is
				// removed before the error is logged.
				l_WriteScripMasterFile.Close( ) ;
				if( true == l_bSharedStreamDisposed )
				{
					CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE = new FileStream( l_strFileName , FileMode.OpenOrCreate , FileAccess.ReadWrite ) ;
				}
				File.Delete( l_strTempFileName ) ;
				CErrorLog.WriteLog( "DCEScripInfo.cs", "WriteOptimumDCEFAOScrip()" , e.Message, CConstants.NSE_CLOSE_FILES ) ;
				return -1 ;
			}			
		}

		/// <summary>
		/// 
		/// Function Name					:	GetLatestScrip
		/// Function Description			:	Gets the future contract of the given 
		///										Symbol that has not expired as of the given date
		/// 
		/// Return type						:	
		///										short
		/// 
		/// </summary>
		public short GetLatestScrip( string f_strSymbol , int f_nCurrentDate , ref CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo )
		{
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			string l_strSymbol;
			// Only a display symbol known to the display-symbol table is served. Anything else
			// returns 0 with the output unchanged.
			if( true == m_objDCEFAOExchangeSymbolHashTable.Contains( f_strSymbol ) )
			{
				l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo() ;
				l_strSymbol = (string)m_objDCEFAOExchangeSymbolHashTable[f_strSymbol] ;
				IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();
				int l_nFTCode = 0 ;
				// The current date is cut to midnight and expressed again as seconds since 1 Jan
				// 1980. For example, 90000 (01:00 on 2 Jan 1980) becomes 86400.
				DateTime l_objDefaultTime = DateTime.Parse( "01-01-1980" );
				DateTime l_objCurrentDate = l_objDefaultTime.AddSeconds( f_nCurrentDate ).Date;
				TimeSpan l_objTimeSpan = l_objCurrentDate - l_objDefaultTime;
				int	l_nCurrentDateInTotalSecondsFromEpoch = Convert.ToInt32( l_objTimeSpan.TotalSeconds );
				
				
				// Takes the first FT code whose symbol key starts with the bare symbol. When
				// several keys match, which one comes first depends on Hashtable order.
				while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
				{
					string l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;
					if( l_strKey.StartsWith( l_strSymbol ))
					{
						l_nFTCode =(int)lenmrSymbolFTCodeHashTable.Value;
						break ;
					}
				}
				if( l_nFTCode != 0 )
				{
					string	l_strPortFolioKey = "";
					// Looks only at futures filed with session CConstants.VALUE_2 and option type
					// OPTION_TYPE_XX.
					if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , 
						l_nFTCode ,	 CConstants.FUTURE_INSTRUMENT ,
						CConstants.VALUE_2 ,
						CConstants.OPTION_TYPE_XX , ref l_strPortFolioKey ))
					{	
						CErrorLog.WriteLog( "DCEScripInfo.cs", " GetLatestScrip()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
						return -1 ;
					}
			
					string l_strScripKey ="";
		
					//Create key for FT Code and check if the key contains in main Hash
					if( -1 ==  CreateKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nFTCode ,  ref l_strScripKey ))
					{						
						return -1 ;
					}

					CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
	
					if( 1 ==  IsKeyExist( l_strScripKey ) ) 
					{
						l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
					}
		
					Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
					//Check whether the HashTable Contains the PortFolioKey or not
					if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
					{
						l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
					}
		
					// No exchange symbols under that key: returns 0 with the output unchanged.
					if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
					{					
						return 0;
					}

					IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();
					int l_nObtainFirstRecord = 0 ;
					while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
					{	
						l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
						//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
						if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nFTCode , ( byte[] ) lenmrDCEScripWithPortFolioKey.Value ,  l_objTickerPlantDCEScripInfo ) )
						{
							continue;
						}

						// The first contract read is accepted on expiry alone (not before today),
						// without the symbol and suffix tests applied to later ones.
						if( l_nObtainFirstRecord == 0 )
						{
							l_nObtainFirstRecord++ ;

							if(  l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate >= l_nCurrentDateInTotalSecondsFromEpoch )
							{
								f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo ;
							}

							continue ;
						}

						string l_strSym    = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol ) ;
						string l_strExchangeSymbol =  CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol );
							
						if( l_strSym.Equals( l_strSymbol  ) )
						{
							// Later contracts need the exact bare symbol and an exchange symbol
							// containing the last two characters of the display symbol; "GOLD
							// MAR", for example, needs "AR".
							string l_strSymbolSuffix = f_strSymbol.Substring( f_strSymbol.Length - 2 ) ;
							if( l_strExchangeSymbol.Contains( l_strSymbolSuffix ) )
							{
								// Both branches apply the same test, so the result is the last
								// qualifying contract in enumeration order. This branch reads the
								// FT code of the caller's object, which must therefore not be
								// null.
								if( f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode == 0 )
								{
									if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate >= l_nCurrentDateInTotalSecondsFromEpoch )
									{
										f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo ;
									}
								}
								else
								{
									if( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate >= l_nCurrentDateInTotalSecondsFromEpoch )
									{
										f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo ;
									}
								}
							}
						}
					}
				}
			}
			return 0 ;
		}

		/// <summary>
		/// 
		/// Member Function			:	GetDCEFAOStrikePrice
		///  
		/// Synopsis				:	 This method will get array of unique Strike Price 
		///  				 
		/// Input Parameters		:	f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate
		/// 
		/// Output Parameters		:	Array List Of StrikePrice
		///
		/// </summary>
		public short GetDCEFAOStrikePrice(string f_strSymbol, string f_strInstrument , string f_strOptionType ,int f_nSessionIndicator ,  int f_nExpiryDate ,  ref ArrayList f_nArrayStrikePrices )
		{
			//for Future contract strike Price equal to zero		
			if( f_strInstrument == "FUTURE")
			{
				// Futures have no strike: returns 0 and leaves the list untouched.
				return 0;
			}

			Hashtable l_hashSEGMENTIDInstrumentFTCodeScripHashTable = new Hashtable();
			IDictionaryEnumerator lenmrSymbolFTCodeHashTable = m_objDCEFAOSymbolAndFTCodeHashTable.GetEnumerator();

			int l_nFTCode = 0;
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;

			int l_nSessionIndicator = 0 ;
			double l_dblStrikePrice = 0 ;	
			string l_strOptionType = f_strOptionType;
			string l_strExchSymbol="";

			if( l_strOptionType == "N/A" || l_strOptionType == "" )
			{
				l_strOptionType = CConstants.OPTION_TYPE_XX;
			}
			string l_strKey = "";
			while( lenmrSymbolFTCodeHashTable.MoveNext( ) ) 
			{
				l_strKey = (string)lenmrSymbolFTCodeHashTable.Key;

				// The display symbol is mapped to its bare symbol only for the prefix scan of the
				// symbol table.
				if( m_objDCEFAOExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					l_strExchSymbol = m_objDCEFAOExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					l_strExchSymbol = f_strSymbol ;
				}

				if( l_strKey.StartsWith( l_strExchSymbol ))
				{
					l_nFTCode = (int)lenmrSymbolFTCodeHashTable.Value;
					//Check if the key is already in the HashTable or not
					if( !	l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Contains( l_nFTCode.ToString()) )
					{
						//Add the Key to HastTable
						l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Add( l_nFTCode.ToString(),l_nFTCode);
					}
				}
			}
			if( l_hashSEGMENTIDInstrumentFTCodeScripHashTable.Count == 0  ) 
			{					
				return -1 ;
			}
			IDictionaryEnumerator lenmrSEGMENTIDInstrumentFTCodeScrip = l_hashSEGMENTIDInstrumentFTCodeScripHashTable.GetEnumerator();
	
			while( lenmrSEGMENTIDInstrumentFTCodeScrip. MoveNext( ))
			{
				int l_nCurrentFTCode = (int)lenmrSEGMENTIDInstrumentFTCodeScrip.Value;
				string l_strPortFolioKey = "";	
			
				if( -1 == CreatePortfolioKey( CConstants.DCE_SEGMENT_ID , CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode , f_strInstrument , f_nSessionIndicator , l_strOptionType , ref l_strPortFolioKey ))
				{
					CErrorLog.WriteLog( "DCEScripInfo.cs", " GetDCEFAOQuickWatch()" , " CreatePortfolioKey() Failed." , CConstants.NSE_CLOSE_FILES ) ;
				}
				else
				{
					//Create key for FT Code and check if the key contains in main Hash
					string l_strScripKey ="";
					if( -1 == CreateKey( CConstants.DCE_SEGMENT_ID ,CConstants.DCE_FAO_INSTRUMENT_TYPE , l_nCurrentFTCode,  ref l_strScripKey ))
					{
						continue;
					}

					CDCEFAOScripDetail l_objCMScripDetail = new CDCEFAOScripDetail();
		
					if( 1 == IsKeyExist( l_strScripKey ) ) 
					{
						l_objCMScripDetail = ( CDCEFAOScripDetail )m_objDCEFAOScripInfoHashtable[l_strScripKey];
					}
			
					Hashtable l_objSymbolSessionExchSymbolHashTable = new Hashtable();
					//Check whether the HashTable Contains the PortFolioKey or not
					if( m_objDCEFAOFilteredHashTable.Contains( l_strPortFolioKey ))
					{
						l_objSymbolSessionExchSymbolHashTable = ( Hashtable )m_objDCEFAOFilteredHashTable[l_strPortFolioKey];
					}
			
					if( l_objSymbolSessionExchSymbolHashTable.Count == 0  ) 
					{					
						continue;
					}
			
					IDictionaryEnumerator lenmrDCEScripWithPortFolioKey = l_objSymbolSessionExchSymbolHashTable.GetEnumerator();
					while( lenmrDCEScripWithPortFolioKey. MoveNext( ))
					{	
						l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo( );
					
						//Get the Details of the Contract as per the Scrip Code obtained from  PortFolioKey
						if( -1 == l_objCMScripDetail.GetDCEFAOScripDetail( l_nCurrentFTCode , ( byte[] )lenmrDCEScripWithPortFolioKey.Value, l_objTickerPlantDCEScripInfo ) )
						{
							continue;
						}
		
						string l_strtSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						string l_strOptType = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);      
						l_nSessionIndicator = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator ;							
						DateTime l_objRdefaultTime = Convert.ToDateTime("01/01/1980");
						l_objRdefaultTime = l_objRdefaultTime.AddSeconds( f_nExpiryDate );
						string l_strExpiryRdefaultTime = l_objRdefaultTime.Date.ToString("MMMyyyy").ToUpper();
						DateTime l_objPdefaultTime = Convert.ToDateTime("01/01/1980");
						l_objPdefaultTime = l_objPdefaultTime.AddSeconds( l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate );
						string l_strExpiryPdefaultTime = l_objPdefaultTime.Date.ToString("MMMyyyy").ToUpper();
						// Here the symbol and option-type arguments are compared as given, not the
						// bare symbol or the normalised option type used to build the keys. The
						// expiry is compared by upper-case month and year, as in
						// GetDCEFAOQuickWatch.
						if( ( f_strSymbol == l_strtSymbol ) && 
							( f_strOptionType == l_strOptType ) && ( f_nSessionIndicator == l_nSessionIndicator ) 
							&& ( l_strExpiryRdefaultTime == l_strExpiryPdefaultTime ) )
						{
							// The strike is scaled as elsewhere, so 150000 with multiplier 2 gives
							// "1500.0000". The list holds these strings once each, in discovery
							// order, unsorted.
							l_dblStrikePrice = ( ( Math.Round(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice / 1.0000, 4) * 1.0000 ) /Math.Pow( 10 , l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier ));
							
							if( false == f_nArrayStrikePrices.Contains( l_dblStrikePrice.ToString("0.0000") ) )
							{
								f_nArrayStrikePrices.Add( l_dblStrikePrice.ToString("0.0000") ) ;
							}
						}
					}
				}
			}

			return 0 ;
		}

		/// <summary>
		/// 
		/// Member Function			:	GetDCEQuickWatch
		///  
		/// Synopsis				:	This method will get the contract for the given
		///								Symbol, Expiry Date, Instrument, Option Type, Strike Price and Session
		///  				 
		/// Output Parameters		:	CTickerPlantDCEScripInfo
		///
		/// </summary>
		public short GetDCEQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType, string f_strOptionType, string f_strStrikePrice, int f_nSessionIndicator, ref CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
		{		
			// Scans every record of every FT code instead of going through the portfolio table.
			IDictionaryEnumerator lenmrDCEInfo = m_objDCEFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objDCEScripInfoList = new CLINKLIST();
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;
			int l_nSessionIndicator = 0;

			while(lenmrDCEInfo.MoveNext())
			{
				CDCEFAOScripDetail l_objDCEFAOScripDetail = (CDCEFAOScripDetail)lenmrDCEInfo.Value;

				l_objDCEScripInfoList = new CLINKLIST();
				l_objDCEFAOScripDetail.GetDCEDetailRecords(l_objDCEScripInfoList);
			
				for(int l_nScripRow=0;l_nScripRow<l_objDCEScripInfoList.GetNoOfNodes();l_nScripRow++)
				{
					l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
					l_objTickerPlantDCEScripInfo = (CTickerPlantDCEScripInfo)l_objDCEScripInfoList.GetNode(l_nScripRow);

					if(l_objTickerPlantDCEScripInfo != null)
					{
						string l_strSymbolExchange = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
						l_strSymbolExchange = l_strSymbolExchange.Substring(l_strSymbolExchange.LastIndexOf(':')+1);
						int index = l_strSymbolExchange.IndexOf("\\");	
						if(index !=-1)
							l_strSymbolExchange = l_strSymbolExchange.Replace("\\"," ").Substring(0,index);
						
						string l_strBfSymbol =  CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						// Builds the record's display symbol as symbol + ' ' + exchange part
						// (after the last ':', cut at the first backslash) for comparison with the
						// argument.
						string l_szSymbolFTCodeInfo = l_strBfSymbol + " " + l_strSymbolExchange;

						l_nSessionIndicator = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;
						
						string l_strCode = "";
						double l_dblStrikePrice=0;

						// The display symbol and the session must match exactly, and the expiry
						// must be equal to the second.
						if(l_szSymbolFTCodeInfo.Equals(f_strSymbol) && l_nSessionIndicator.Equals(f_nSessionIndicator))
						{
							if(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate==f_nExpiryDate)
							{
								if(f_strInstrumentType=="OPTION")
								{
									l_dblStrikePrice = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice * 1.0000 / Math.Pow(10 , l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier);
									l_strCode = l_dblStrikePrice.ToString("0.0000");

									if( (Convert.ToDouble(l_strCode) == Convert.ToDouble(f_strStrikePrice)) && (CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType) == f_strOptionType))
									{
										f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo;
									}
								}
								else
								{
									// Any instrument text other than OPTION accepts the contract
									// without strike or option-type tests.
									f_objTickerPlantDCEScripInfo = l_objTickerPlantDCEScripInfo;
								}
							}
						}
					}
				}
			}
			// There is no break, so the last matching record in enumeration order is returned. The
			// method returns 0 even when nothing matched.
			return 0;
		}

		/// <summary>
		/// 
		/// Member Function			:	GetContractTypeRecordsWithSymbol
		///  
		/// Synopsis				:	This method will get the contracts, grouped by
		///								Symbol with Exchange Symbol, for the given symbol
		/// Input Parameters		:	f_strSymbol, f_bExactmatch	
		///					
		/// Output Parameters		:	Link list of sorted contract lists
		///
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListDCEFAOScripMaster)
		{			
			SortedList<int, CTickerPlantDCEScripInfo> Contract =  new SortedList<int, CTickerPlantDCEScripInfo>();
			Hashtable l_SymbolWithColOfContract= new Hashtable();
			
			IDictionaryEnumerator lenmrDCEInfo = m_objDCEFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objDCEScripInfoList = new CLINKLIST();
			CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;

			string l_strSymbolWhichisFromLogin = "";

			while(lenmrDCEInfo.MoveNext())
			{
				CDCEFAOScripDetail l_objDCEFAOScripDetail = (CDCEFAOScripDetail)lenmrDCEInfo.Value;

				l_objDCEScripInfoList = new CLINKLIST();
				l_objDCEFAOScripDetail.GetDCEDetailRecords(l_objDCEScripInfoList);
			
				for(int l_nScripRow=0;l_nScripRow<l_objDCEScripInfoList.GetNoOfNodes();l_nScripRow++)
				{
					l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
					l_objTickerPlantDCEScripInfo = (CTickerPlantDCEScripInfo)l_objDCEScripInfoList.GetNode(l_nScripRow);

					if(l_objTickerPlantDCEScripInfo != null)
					{
						string l_strSymbolExchange = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
						// Takes the text after the first ':' (the other display-symbol builders in
						// this class cut at the last one), then cuts it before the first
						// backslash.
						l_strSymbolExchange = l_strSymbolExchange.Substring(l_strSymbolExchange.IndexOf(':')+1);
						int index = l_strSymbolExchange.IndexOf("\\");	
						if(index !=-1)
							l_strSymbolExchange = l_strSymbolExchange.Replace("\\"," ").Substring(0,index);
						
						l_strSymbolWhichisFromLogin = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol);
						l_strSymbolWhichisFromLogin= l_strSymbolWhichisFromLogin + " " + l_strSymbolExchange ;
					
						// Exact mode: only records whose display symbol equals the argument are
						// grouped.
						if(f_bExactmatch)
						{
							if(l_strSymbolWhichisFromLogin.Equals( f_strSymbol))
							{
								// Each display symbol gets a SortedList keyed by expiry seconds,
								// and the first record for an expiry is kept. Unlike
								// GetDCEFAOContractScripInfo, a zero expiry is not filtered out.
								if( true == l_SymbolWithColOfContract.Contains( l_strSymbolWhichisFromLogin ))
								{
									Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
									Contract =(SortedList<int, CTickerPlantDCEScripInfo>)l_SymbolWithColOfContract[l_strSymbolWhichisFromLogin];
									if(false == Contract.ContainsKey (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
									{
										Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
									}
									l_SymbolWithColOfContract[l_strSymbolWhichisFromLogin] =Contract;
								}
								else
								{
									Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
									if(false == Contract.ContainsKey (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
									{
										Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
									}
									l_SymbolWithColOfContract[l_strSymbolWhichisFromLogin] =Contract;
								}
							}
						}
						else
						{
							// Loose mode: an empty argument takes every record; otherwise the
							// display symbol must start with the argument.
							if( ( f_strSymbol == "") || ( l_strSymbolWhichisFromLogin.StartsWith( f_strSymbol)))
							{
								if( true == l_SymbolWithColOfContract.Contains( l_strSymbolWhichisFromLogin ))
								{
									Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
									Contract =(SortedList<int, CTickerPlantDCEScripInfo>)l_SymbolWithColOfContract[l_strSymbolWhichisFromLogin];
									if(false == Contract.ContainsKey (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
									{
										Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
									}
									l_SymbolWithColOfContract[l_strSymbolWhichisFromLogin] =Contract;
								}
								else
								{
									Contract= new SortedList<int, CTickerPlantDCEScripInfo>();
									if(false == Contract.ContainsKey (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
									{
										Contract.Add(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate,l_objTickerPlantDCEScripInfo);
									}
									l_SymbolWithColOfContract[l_strSymbolWhichisFromLogin] =Contract;
								}
							}
						}
					}
				}
					
			}
			IDictionaryEnumerator icksDCE;
			icksDCE = l_SymbolWithColOfContract.GetEnumerator();

			while(icksDCE.MoveNext())
			{
				// Each group becomes one output node, in Hashtable order; the nodes are SortedList
				// objects rather than info objects.
				f_objLinkListDCEFAOScripMaster.AddNode(icksDCE.Value);
			}

			return 0;
		}
		}
}
