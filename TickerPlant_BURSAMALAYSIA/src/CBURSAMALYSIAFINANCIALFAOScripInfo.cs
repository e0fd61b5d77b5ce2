/*
 * Keeps an in-memory index of financial futures and options scrip records read from fixed-size
 * binary master files, and answers lookups over it by symbol, instrument, option type, strike,
 * expiry and session. GetBURSAMALYSIAFINACIALFAOScripMasterFileInfo marshals each file record onto
 * a linked list, and LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo then files every record with
 * a non-zero RealTimeProcessFlag in four shared tables: FTCode key to detail object, portfolio key
 * to raw exchange symbols, symbol to FTCode, and display-symbol text to symbol. Most query methods
 * walk those tables in the same order: from a symbol to its FTCodes, from each FTCode to a
 * portfolio key and its raw exchange symbols, then ask the detail object for the full record and
 * filter it. Changed records are queued by AddInChangeRecordsHashBURSAMALAYSIAFINANCILAFAO and
 * written back in place at their 1-based record number by WriteBURSAMALAYSIAFINANCIALFAOScrip.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;
using System.Collections.Generic;

#endregion
namespace TickerPlant_BURSAMALAYSIA
{
    #region CLASSES

	/// <summary>
	/// Each instance owns its tables and counters. Only the two key builders are static, so other
	/// classes can produce the same key text without an instance.
	/// </summary>
	public class CBURSAMALYSIAFINANCIALFAOScripInfo
	{

		#region DECLARATION 
		
		//Hash to Save CBURSAMALYSIAFINANCIALFAOScripDetail , The hash will be indexed by [SegmentId|InstrumentType|FTCode]
		private Hashtable m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable = new Hashtable ();
		
		//Hash to Save FTCode, The hash will be indexed by Symbol
		private Hashtable m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable = new Hashtable ();

		//Hash to Save ExchangeSymbols by SegmentId+InstrumentType+FTCode+Instrument+SessionIndicator+OptionType
		private Hashtable m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable= new Hashtable ();

        /// <summary>
        /// Maps the upper-cased text taken from a record's display symbol (after the last ':' and
        /// before the first backslash) to that record's symbol, keeping the first symbol seen for
        /// each text. Query methods either prefix-match its keys against a portfolio code or look a
        /// symbol up as an exact, case-sensitive key, and then use the mapped symbol to search the
        /// symbol-to-FTCode table.
        /// </summary>
        private Hashtable m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable = new Hashtable();

		//Hash to Save added & updated records during incremental load
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable ();

		/// <summary>
		/// Running record counter shared with each CBURSAMALYSIAFINANCIALFAOScripDetail, which
		/// receives it by reference when a record is filed. A complete transfer resets it to 0 and
		/// adds one per numbered record; a journal transfer sets it to -1.
		/// </summary>
		private int m_nRecordNo;

		/// <summary>
		/// Smallest LastUpdateTime seen. A load or a ModifyTime call seeds it from the first list
		/// node, and later records can only lower it; until it is seeded it stays at 0 unless a
		/// record carries a negative time.
		/// </summary>
		private int	m_nMinTime;

		/// <summary>
		/// Largest LastUpdateTime seen. It only ever grows, and no method in this class resets it.
		/// </summary>
		private int m_nMaxLastUpdatetime;
		#endregion

		#region FUNCTIONS
		
		/// <summary>
		/// Cleans up all Hash Tables
		/// </summary>
		/// <returns></returns>
		public short Cleanup()
		{
			// Empties the five tables. m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime keep their
			// values, so a reload after Cleanup still compares times against the old maximum.
			m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable.Clear();
			m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.Clear();
			m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Clear();
            m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Clear();
			m_objUpdatedKeyHashTable.Clear();
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Returns the Maximum Last Update time.
		/// </summary>
		/// <returns></returns>
		public int GetBURSAMALYSIAFINANCIALFAOMaxLastUpdateTime()
		{
			// Reads the high-water mark kept by AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip and
			// ModifyTimeParameterForBURSAMALYSIAFINANCIALFAOScripMasterFileInfo; it stays 0 until
			// a record with a later time is seen.
			return m_nMaxLastUpdatetime;
		}

		/// <summary>
		/// Returns the Minimum Time.
		/// </summary>
		/// <returns></returns>
		public  int GetBURSAMALYSIAFINANCIALFAOMinLastUpdateTime()
		{
			// Returns m_nMinTime, which a load seeds from the first list node and which is only
			// lowered after that.
			return m_nMinTime;
		}

		/// <summary>
		/// Check File Size is Multiple of Structure Size
		/// </summary>
		/// <param name="f_nFileSize"></param>
		/// <returns></returns>
		public short CheckFileSizeIntegrityBURSAMALYSIAFINANCIALFAO (Int64 f_nFileSize)
		{
			// Marshal.SizeOf gives the unmanaged size of one record, so the file must hold whole
			// records only. For a record size of S, a file of 3*S bytes passes and one of 3*S+1
			// bytes fails; an empty file also passes, because 0 modulo S is 0.
			if((f_nFileSize % Marshal.SizeOf (typeof (tagInfoFeedBURSAMALAYSIAScripInfo ))) == 0)
			{
				return CConstants.SUCCESS;
			}
			return CConstants.FAILURE;
		}

		/// <summary>
		/// Will Add or Update the ScripInfo of a particular Scrip
		/// </summary>
		/// <param name="f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo"></param>
		/// <returns></returns>
		private short AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo  )
		{
            // Files one record under its FTCode key and updates the time bounds. All records with
            // the same FTCode share one CBURSAMALYSIAFINANCIALFAOScripDetail. The first record
            // creates it, and each record is handed to its update method together with m_nRecordNo
            // by reference, so the detail object can read or change the shared counter.
            string l_strBURSAMALYSIAFINANCIALFAOScripKey = "";

			// The bounds are updated before the key is built, so they move even when filing fails
			// afterwards.
			if(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
				m_nMaxLastUpdatetime =f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
			
			if(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime <m_nMinTime)
				m_nMinTime=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;

			// Segment id 50 and instrument type 3 are fixed, so FTCode 1234 gives the key
			// "50|3|1234". Every lookup in this class builds the same key from the FTCode alone.
			if ( -1 == CreateKey(50, 3,
				f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,
				ref l_strBURSAMALYSIAFINANCIALFAOScripKey))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip()","CreateKey() Failed.",CConstants.LOG_LEVEL_7);
				return CConstants.FAILURE;
			}
					
			// An existing key means an earlier record with this FTCode already created the shared
			// detail, so only its update method runs and the table entry itself is left in place.
			if( CConstants.TRUE == IsKeyExist(l_strBURSAMALYSIAFINANCIALFAOScripKey))
			{
                CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strBURSAMALYSIAFINANCIALFAOScripKey];

				if(l_objBURSAMALYSIAFINANCIALFAOScripDetail!=null)
				{
					l_objBURSAMALYSIAFINANCIALFAOScripDetail.UpdateBURSAMALAYSIAFINANCIALFAOScripDetail(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo, ref m_nRecordNo);						
				}
				
			}
			else
			{
				// First record for this FTCode. The detail is filled before it is added, so a key
				// created here never maps to an unfilled detail.
				CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail ();

				if(l_objBURSAMALYSIAFINANCIALFAOScripDetail!=null)
				{
					l_objBURSAMALYSIAFINANCIALFAOScripDetail.UpdateBURSAMALAYSIAFINANCIALFAOScripDetail (f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo,ref m_nRecordNo);
					m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable.Add (l_strBURSAMALYSIAFINANCIALFAOScripKey , l_objBURSAMALYSIAFINANCIALFAOScripDetail);
				}			
			}

			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Will Add or Update the FilteredInfo of a particular Scrip
		/// </summary>
		/// <param name="f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo"></param>
		/// <returns></returns>
		private short AddOrUpdateBURSAMALYSIAFINANCIALFAOFilteredScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo)
		{
            // Indexes the record's raw exchange symbol under a portfolio key built from its
            // FTCode, instrument word, session indicator and option type. The query methods
            // rebuild the same key from a portfolio's instrument, session and option type, so this
            // table is what narrows each FTCode to one instrument, session and option type.
            string l_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey = "";
			Hashtable l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols;
			string l_strInstrument = "";

			string exchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

			// The instrument word depends only on the first letter of the exchange symbol: "S"
			// gives SPREAD, "F" FUTURE and "O" OPTION. Any other first letter leaves it empty,
			// which files the record under a key with an empty instrument field.
			if(exchangeSymbol.StartsWith("S"))
			{
				l_strInstrument="SPREAD";
			}
			else if (exchangeSymbol.StartsWith("F"))
			{
				l_strInstrument="FUTURE";
			}
			else if (exchangeSymbol.StartsWith("O"))
			{
				l_strInstrument="OPTION";
			}

   
			// Example: FTCode 1234, an exchange symbol starting with "O", session 1 and option
			// type "C" give "50|3|1234|OPTION|1|C". An empty option type leaves the key ending in
			// "|". The lookups put "XX" in place of an empty portfolio option type, so they reach
			// only entries whose stored option type is the text "XX".
			if(-1 ==CreatePortfolioKey(50,3 , f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,
				l_strInstrument, f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator,
				CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType),ref l_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFINANCIALFAOFilteredScrip()"," CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
				return CConstants.FAILURE;
			}
					
			if( CConstants.TRUE == IsSymbolAndFTCodeKeyExist(l_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey))
			{
				
				// Each portfolio key maps to an inner table from trimmed exchange symbol text to
				// the raw byte array, and a symbol already present is not added again. Hashtable
				// holds the inner table by reference, so writing it back stores the same object.
				l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey];
				
				if((null != l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols)&&!l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols.Contains(exchangeSymbol))
				{
					l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols.Add(exchangeSymbol, f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
					m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey] = l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols;
				}
				
			}
			else
			{
				// First record for this portfolio key: a new inner table that holds only this
				// exchange symbol.
				l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols= new Hashtable();

				l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols.Add(exchangeSymbol, f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
				
				m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Add (l_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey , l_objBURSAMALYSIAFINANCIALFAOFilteredSymbols);
			}
			
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Will Add or Update the FTCode By Symbol of a particular Scrip
		/// </summary>
		/// <param name="f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo"></param>
		/// <returns></returns>
		private short AddOrUpdateBURSAMALYSIAFINANCIALFAOSymbolAndFTCode(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo)
		{
			// Fills the two symbol tables from one record. One maps the trimmed symbol to its
			// FTCode, and the other maps upper-cased display-symbol text to the symbol. In both,
			// the first record seen for a key wins and later records with the same key are
			// ignored.
			string exchangeSymbol="";
			string symbol = "";
			symbol=CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
			exchangeSymbol= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);

            // Keeps the text after the last ':' (the whole string when there is none, since
            // LastIndexOf gives -1) and then cuts it at the first backslash. Example: "AB:XY12\Z"
            // becomes "XY12\Z", the backslash is at index 4, and the result is "XY12".
            exchangeSymbol = exchangeSymbol.Substring(exchangeSymbol.LastIndexOf(':') + 1);
            int index = exchangeSymbol.IndexOf("\\");

            if (index != -1)
            {
                exchangeSymbol = exchangeSymbol.Replace("\\", " ").Substring(0, index);
            }

			// Hashtable compares string keys exactly and case-sensitively, so symbols differing
			// only in case get separate entries.
			if (CConstants.FALSE == IsSymbolKeyExist(symbol))
			{
				m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.Add(symbol, f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
			}
            // The display-symbol text is upper-cased for both the check and the add, so "xy12" and
            // "XY12" share one entry.
            if (CConstants.FALSE == IsKeyExistsInExchangeSymbolHash(exchangeSymbol.ToUpper()))
            {
                m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Add(exchangeSymbol.ToUpper(), symbol);
            }
			return CConstants.SUCCESS;
        }


		/// <summary>
		/// Reads the records of the ScripMaster file into the given list
		/// </summary>
		/// <param name="f_strFileName"></param>
		/// <param name="f_objBURSAMALYSIAScripMasterList"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINACIALFAOScripMasterFileInfo(string f_strFileName,CLINKLIST f_objBURSAMALYSIAScripMasterList)
		{
            // Reads every fixed-size record of the named master file into
            // f_objBURSAMALYSIAScripMasterList and leaves the hash tables alone;
            // LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo files the records afterwards. The
            // file sits in a MarketViewTerminalMasters folder under the terminal start-up path,
            // and that folder is created when it is missing.
            string l_strBURSAMALYSIAFINANCIALFAOScripMaster=CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters";
			if(l_strBURSAMALYSIAFINANCIALFAOScripMaster != null)
			{
				if(!System.IO.Directory.Exists(l_strBURSAMALYSIAFINANCIALFAOScripMaster))
					System.IO.Directory.CreateDirectory(l_strBURSAMALYSIAFINANCIALFAOScripMaster);     	
			}
			// Makes sure the folder path ends in a backslash before the file name is appended.
			if(!(l_strBURSAMALYSIAFINANCIALFAOScripMaster.EndsWith("\\")))
				l_strBURSAMALYSIAFINANCIALFAOScripMaster = l_strBURSAMALYSIAFINANCIALFAOScripMaster +"\\";
					
					
			string l_strFileName = l_strBURSAMALYSIAFINANCIALFAOScripMaster+f_strFileName;

            // Only this file name is read through the stream held by
            // CGetBURSAMALAYSIAFINANCIALFAOScripFromFile, the same stream
            // WriteBURSAMALAYSIAFINANCIALFAOScrip writes to. If that file is missing, nothing is
            // read. Any other name is opened here, and created empty first if it does not exist.
            if (f_strFileName == "BURSAMALAYSIAFinancialFAOScripMaster.dat")
            {
               
				if(System.IO.File.Exists (l_strFileName))
				{  
					
					
                    // The shared stream is rewound to the start. It is left open, because it comes
                    // from CGetBURSAMALAYSIAFINANCIALFAOScripFromFile and is also used for
                    // writing.
                    FileStream l_objStreamReader = CGetBURSAMALAYSIAFINANCIALFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALFAO;
					
					l_objStreamReader.Seek(0, SeekOrigin.Begin);
					//Creating a byte buffer
					byte [] l_objbBuffer= new byte [Marshal.SizeOf(typeof (tagInfoFeedBURSAMALAYSIAScripInfo ))];
					
					// Each pass reads up to one record's worth of bytes into the same buffer. The
					// loop ends when Read returns 0 at end of file.
					while(l_objStreamReader.Read (l_objbBuffer , 0 , l_objbBuffer.Length) > 0 )
					{
						tagInfoFeedBURSAMALAYSIAScripInfo l_stBURSAMALYSIAFINANCIALFAOScripInfo=new tagInfoFeedBURSAMALAYSIAScripInfo  ();
						
						CTickerPlantBURSAMALAYSIAScripInfo l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo ();
						
						// The bytes are copied into unmanaged memory so that
						// Marshal.PtrToStructure can lay them out as
						// tagInfoFeedBURSAMALAYSIAScripInfo, fixed-length byte fields included.
						IntPtr l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr = Marshal.AllocCoTaskMem (Marshal.SizeOf(l_stBURSAMALYSIAFINANCIALFAOScripInfo ));
						
						Marshal.Copy (l_objbBuffer , 0 , l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr , Marshal.SizeOf(l_stBURSAMALYSIAFINANCIALFAOScripInfo ));
						
						Object l_objBURSAMALYSIAFINANCIALFAOScripInfoObject = Marshal.PtrToStructure(l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr , l_stBURSAMALYSIAFINANCIALFAOScripInfo.GetType());
						
						l_stBURSAMALYSIAFINANCIALFAOScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo)l_objBURSAMALYSIAFINANCIALFAOScripInfoObject ;
						
						// DestroyStructure releases any memory the marshaller attached to fields
						// inside the unmanaged block; the managed copy has already been taken. The
						// block itself is freed with FreeCoTaskMem once the record is on the list.
						Marshal.DestroyStructure(l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr,l_stBURSAMALYSIAFINANCIALFAOScripInfo.GetType());

						ConvertStructToClassInfo(l_stBURSAMALYSIAFINANCIALFAOScripInfo,l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo);
						f_objBURSAMALYSIAScripMasterList.AddNode(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo);

						Marshal.FreeCoTaskMem(l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr);						
					}
				}		
				
			}
			
			else
			{
				// A missing file is created empty, so the read below finds no records and the list
				// is left as it was.
				if(!(System.IO.File.Exists(l_strFileName)))
				{
					FileStream f_objStreamWriter = new FileStream(l_strFileName,FileMode.CreateNew);
					f_objStreamWriter.Close();
				}
						
				// This stream belongs to the call and is closed after the loop. Each record is
				// marshalled the same way as in the branch above.
				FileStream l_objStreamReader = new FileStream (l_strFileName , FileMode.Open ,FileAccess.Read);
				byte [] l_objbBuffer= new byte [Marshal.SizeOf(typeof (tagInfoFeedBURSAMALAYSIAScripInfo ))];
				
				while(l_objStreamReader.Read (l_objbBuffer , 0 , l_objbBuffer.Length) > 0 )
				{
					
					tagInfoFeedBURSAMALAYSIAScripInfo l_stBURSAMALYSIAFINANCIALFAOScripInfo=new tagInfoFeedBURSAMALAYSIAScripInfo  ();
					
					CTickerPlantBURSAMALAYSIAScripInfo l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo ();
					
					IntPtr l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr = Marshal.AllocCoTaskMem (Marshal.SizeOf(l_stBURSAMALYSIAFINANCIALFAOScripInfo ));
					
					Marshal.Copy (l_objbBuffer , 0 , l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr , Marshal.SizeOf(l_stBURSAMALYSIAFINANCIALFAOScripInfo ));
					
					Object l_objBURSAMALYSIAFINANCIALFAOScripInfoObject = Marshal.PtrToStructure(l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr , l_stBURSAMALYSIAFINANCIALFAOScripInfo.GetType());
					
					l_stBURSAMALYSIAFINANCIALFAOScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo)l_objBURSAMALYSIAFINANCIALFAOScripInfoObject ;
					
					Marshal.DestroyStructure(l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr,l_stBURSAMALYSIAFINANCIALFAOScripInfo.GetType());
					
					ConvertStructToClassInfo(l_stBURSAMALYSIAFINANCIALFAOScripInfo , l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo);
					
					f_objBURSAMALYSIAScripMasterList.AddNode(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo);
						
					Marshal.FreeCoTaskMem(l_IptrBURSAMALYSIAFINANCIALFAOScripInfoStructPtr);						
				}	
					
				l_objStreamReader.Close();
			
						
			}
			return CConstants.SUCCESS;
			

		}


		/// <summary>
		/// Loads the Memory Structures,Hashs etc with information from the ScripMaster list
		/// </summary>
		/// <param name="f_objBURSAMALYSIAScripMasterList"></param>
		/// <param name="f_enumTransferType"></param>
		/// <returns></returns>
		public short LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo (CLINKLIST f_objBURSAMALYSIAScripMasterList,TransferType   f_enumTransferType)
		{
			// Files every list node with a non-zero RealTimeProcessFlag into the tables, in list
			// order. For each node it first sets the record numbering for the transfer type, then
			// calls AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip,
			// AddOrUpdateBURSAMALYSIAFINANCIALFAOFilteredScrip and
			// AddOrUpdateBURSAMALYSIAFINANCIALFAOSymbolAndFTCode in that order. The first failure
			// returns FAILURE: earlier nodes stay filed and later ones are not visited.
			CTickerPlantBURSAMALAYSIAScripInfo l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo = null;

			int l_nNumNodes=f_objBURSAMALYSIAScripMasterList.GetNoOfNodes();

			if(f_enumTransferType==TransferType.COMPLETE_TRANSFER)
			{
				// A complete transfer restarts the numbering. Other transfer types carry on from
				// the current m_nRecordNo.
				m_nRecordNo=0;
			}
			
			for( int l_nIndex = 0 ; l_nIndex < l_nNumNodes ; ++l_nIndex)
			{
				// The first node is taken with GetFirstNode and each later one with GetNextNode,
				// so the walk relies on the list's state between calls. The count is fixed by
				// GetNoOfNodes before the walk starts.
				if(l_nIndex==0)
				{
					l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALYSIAScripMasterList.GetFirstNode();
				}
				else
				{
					l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALYSIAScripMasterList.GetNextNode();
				}
				if (l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo != null)
				{
					// Nodes with a zero flag are skipped entirely, but they still use up a value
					// of l_nIndex.
					if(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag!=0)
					{
						// Only the first node seeds m_nMinTime, and only when it passes the flag
						// check; later nodes lower it inside
						// AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip.
						if(l_nIndex==0)
							m_nMinTime=l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;

						if(f_enumTransferType==TransferType.COMPLETE_TRANSFER)
						{
							// Record numbers are the 1-based list position, skipped nodes
							// included. Example: with nodes 0, 1 and 2 and node 1 unflagged, the
							// record numbers are 1 and 3, and m_nRecordNo is incremented once per
							// flagged node, before that node is filed.
							l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo=(l_nIndex+1);
							++m_nRecordNo;
						}
						else if(f_enumTransferType==TransferType.COMPLETEJRNL_TRANSFER)
						{
							// A journal transfer gives every record number 0 and sets the shared
							// counter to -1 before each filing.
							l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo=0;
							m_nRecordNo=-1;
						}

						// The detail is filed under its FTCode key before the symbol tables point
						// at that FTCode; the queries reach details through those tables.
						if(CConstants.FAILURE==AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo))
						{
							CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo()","AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip() Failed.",CConstants.LOG_LEVEL_7);
							return CConstants.FAILURE;
						}
						if(CConstants.FAILURE==AddOrUpdateBURSAMALYSIAFINANCIALFAOFilteredScrip(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo))
						{
							CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo()","AddOrUpdateBURSAMALYSIAFINANCIALFAOFilteredScrip() Failed.",CConstants.LOG_LEVEL_7);
							return CConstants.FAILURE;
						}
						if(CConstants.FAILURE==AddOrUpdateBURSAMALYSIAFINANCIALFAOSymbolAndFTCode(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo))
						{
							CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo()","AddOrUpdateBURSAMALYSIAFINANCIALFAOSymbolAndFTCode() Failed.",CConstants.LOG_LEVEL_7);
							return CConstants.FAILURE;
						}
					}
				}
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Create key for Hash to Store ScripInfo
		/// </summary>
		/// <param name="f_nSegmentId"></param>
		/// <param name="f_nInstrumentType"></param>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_strBURSAMALYSIAFINANCIALFAOScripKey"></param>
		/// <returns></returns>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strBURSAMALYSIAFINANCIALFAOScripKey )
		{
			// The first operand is already a string, so every '+' here concatenates strings; with
			// an int first, 50 + '|' would add the character code instead. Example: (50, 3, 1234)
			// gives "50|3|1234". The method only formats text and returns SUCCESS.
			f_strBURSAMALYSIAFINANCIALFAOScripKey = f_nSegmentId.ToString()+ '|' + f_nInstrumentType + '|' + f_nFTCode;
			return CConstants.SUCCESS;
		}


		/// <summary>
		/// Create key for Hash to Portfolio Info
		/// </summary>
		/// <param name="f_nSegmentId"></param>
		/// <param name="f_nInstrumentType"></param>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strPortfolioKey"></param>
		/// <returns></returns>
		public static short CreatePortfolioKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,String f_strInstrument ,int f_nSessionIndicator ,String f_strOptionType , ref string f_strPortfolioKey )
		{
			// Extends the CreateKey format with instrument, session and option type. Example: (50,
			// 3, 1234, "FUTURE", 1, "XX") gives "50|3|1234|FUTURE|1|XX". A null instrument or
			// option type becomes an empty field in the concatenation.
			f_strPortfolioKey = f_nSegmentId.ToString()+ '|' + f_nInstrumentType + '|' + f_nFTCode +'|'+ f_strInstrument+'|'+f_nSessionIndicator+'|' + f_strOptionType;
			return CConstants.SUCCESS;
		}


		/// <summary>
		/// Key Exists or Not
		/// </summary>
		/// <param name="f_strBURSAMALYSIAFINANCIALFAOScripKey"></param>
		/// <returns></returns>
		 private short IsKeyExist (string f_strBURSAMALYSIAFINANCIALFAOScripKey )
			{
				// Exact, case-sensitive check against the FTCode-keyed detail table. It returns
				// the CConstants TRUE/FALSE shorts, not a bool.
				if ( false == m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable.ContainsKey(f_strBURSAMALYSIAFINANCIALFAOScripKey) )
				{
					return CConstants.FALSE;
				}
				return CConstants.TRUE;
			}

		 private short IsSymbolAndFTCodeKeyExist (string f_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey)
			{
				// Same check against the portfolio-key table filled by
				// AddOrUpdateBURSAMALYSIAFINANCIALFAOFilteredScrip.
				if ( false == m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.ContainsKey(f_strBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeKey) )
				{
					return CConstants.FALSE;
				}
				return CConstants.TRUE;
			}

        public  short IsSymbolKeyExist (string f_strSymbol)
			{
				// Public check against the symbol-to-FTCode table. Keys were stored as returned by
				// CCommonFunctions.RemoveTrailingNullChar and must match exactly, case included.
				if ( false == m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol) )
				{
					return CConstants.FALSE;
				}
				return CConstants.TRUE;
            }

        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            // Public check against the display-symbol table. Its keys are stored upper-cased, so a
            // caller has to pass upper-case text to find them.
            if (false == m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return CConstants.FALSE;
            }
            return CConstants.TRUE;
        }

		/// <summary>
		/// Calls the function to retrieve the ScripDetail record of a particular ScripCode
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btExchangeSymbol"></param>
		/// <param name="f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINANCIALFAOScripInfo(int f_nFTCode ,byte [] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo)
		{
			// Fills the caller's object with the record for the given FTCode and raw exchange
			// symbol by delegating to that FTCode's shared detail object. An unknown FTCode or a
			// failure from the detail gives FAILURE; a null stored under the key gives SUCCESS and
			// leaves the caller's object untouched.
			string l_strBURSAMALYSIAFINANCIALFAOScripKey="";
            CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail =new CBURSAMALYSIAFINANCIALFAOScripDetail() ;
		
			if ( -1 == CreateKey(50, 3,f_nFTCode,ref l_strBURSAMALYSIAFINANCIALFAOScripKey))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALFAOScripInfo()","CreateKey() Failed.",CConstants.LOG_LEVEL_7);
				return CConstants.FAILURE;
			}
			
			if(CConstants.TRUE == IsKeyExist(l_strBURSAMALYSIAFINANCIALFAOScripKey))
			{
				l_objBURSAMALYSIAFINANCIALFAOScripDetail=(CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strBURSAMALYSIAFINANCIALFAOScripKey];

                if (null != l_objBURSAMALYSIAFINANCIALFAOScripDetail && CConstants.FAILURE == l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo))
				{
					return CConstants.FAILURE;
				}	
			}
			else
			{
				return CConstants.FAILURE;
			}
			
            return CConstants.SUCCESS;
		}

		/// <summary>
		/// Returns the ScripInfo of all the active ScripInfos in the Application.Used for Portfolio Watch
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_objLinkListBURSAMALYSIAFINANCIALFAOScripMaster"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINANCIALFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListBURSAMALYSIAFINANCIALFAOScripMaster)																												
		{
			// Collects for Portfolio Watch every record that matches the portfolio's code symbol,
			// instrument, option type, session, expiry and strike. It first turns the code into a
			// set of FTCodes through the two symbol tables. Then, for each FTCode, it rebuilds the
			// portfolio key, reads the raw exchange symbols filed under it and asks the detail
			// object for each full record before filtering. Matches are appended to the caller's
			// list, which is not cleared first.
			Hashtable l_objTempHashForFailedDetail=new Hashtable();
            
			IDictionaryEnumerator l_objIDSymbol;
			CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
			int l_nFTCode=0;
			
			// An empty option type becomes "XX" before it goes into the portfolio key.
			string l_strOptioType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			if(l_strOptioType=="")
				l_strOptioType="XX";

			string l_strCompStrikePrice = "";
			double l_dStrikePrice = 0;
			double l_dPortfolioStrikePrice = Convert.ToDouble(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
			// Formatting uses the current culture, so the text contains '.' only where that
			// culture's decimal separator is a point. The strike branch below uses this to choose
			// between comparing raw integers and comparing scaled four-decimal text. Example:
			// strike 250 gives "250.0000".
			string l_strStrikePrice = l_dPortfolioStrikePrice.ToString("0.0000");
			int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
			
			string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
			
			string CodeSymbol=CCommonFunctions.RemoveTrailingNullChar (f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string l_strSymbolValue = "";

			// First pass: each display-symbol entry whose key starts with the code symbol,
			// ignoring case, yields a symbol, and each symbol key that starts with that symbol
			// (case-sensitive) yields an FTCode. Example: code "XY" can match keys "XY12" and
			// "XYZ"; each then adds the FTCodes of its own symbol and of any longer symbol that
			// shares its prefix.
			IDictionaryEnumerator l_objIDExge=m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.GetEnumerator();
            while (l_objIDExge.MoveNext())
            {
                string aExcgeKey = (string)l_objIDExge.Key;
				
                if (aExcgeKey.StartsWith(CodeSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    l_strSymbolValue = l_objIDExge.Value.ToString();

                    l_objIDSymbol = m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
                    while (l_objIDSymbol.MoveNext())
                    {
                        string l_strSymbolKey = (string)l_objIDSymbol.Key;
                        if (l_strSymbolKey.StartsWith(l_strSymbolValue))
                        {
                            l_nFTCode=(int)l_objIDSymbol.Value;
                            // The set is keyed by the FTCode's text, so an FTCode reached through
                            // several symbols is processed only once.
                            if(!l_objTempHashForFailedDetail.Contains (l_nFTCode.ToString()))
                            {
                                l_objTempHashForFailedDetail.Add(l_nFTCode.ToString(), l_nFTCode);
                            }
                        }
                    }
                }
            }

            // No FTCode matched. The list is left as it was and the call still reports SUCCESS.
            if (l_objTempHashForFailedDetail.Count == 0)
            {
                return CConstants.SUCCESS;
            }

            IDictionaryEnumerator l_objIDTempHash= l_objTempHashForFailedDetail.GetEnumerator();
            while(l_objIDTempHash.MoveNext())
			{
				int l_nTempFTCode=(int)l_objIDTempHash.Value;
                string l_strPortfolioKey = "";
				
				// The portfolio key uses the portfolio's instrument, session and option type, so
				// the loop below reaches only exchange symbols filed under that same combination
				// for this FTCode.
				if(-1 ==CreatePortfolioKey(50,3, l_nTempFTCode,l_strInstrument,l_nSessionIndicator,l_strOptioType,ref l_strPortfolioKey))
				{
					CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALFAOScripInfo()","CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
				}
				else
				{
                    string l_strScripKey = "";
                    if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
					{
                        // When the FTCode key is missing, the newly constructed detail object is
                        // used as it is. Records are then asked of it only if the portfolio key
                        // has entries.
                        CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
						if(1==IsKeyExist(l_strScripKey))
						{
                            l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
						}
						
						Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=new Hashtable();
						if(m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
						{
							l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
						}
						// An FTCode with no entries under the portfolio key adds nothing.
						if(l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count!=0)
						{
							IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();
							
							while(aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
							{
								byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[]) aBURSAMALYSIAFINANCIALFAOScripDetail.Value;
								
								l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

								// A new object is filled for every exchange symbol, so each node
								// added to the list is a separate record object.
								if(-1!=l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode,l_btObjBURSAMALYSIAFINANCIALFAOScripDetail,l_objBURSAMALYSIAFINANCIALFAOScripInfo))
								{
                                    string l_strCodeSym = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
									int l_nLastTradedDte=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
									string exchangeSymbol=CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

									// This test is true exactly when the portfolio strike is 0,
									// which selects matching without a strike.
									if(f_objTickerPlantPortFolioInfo.m_nStrikePrice==0||f_objTickerPlantPortFolioInfo.m_nStrikePrice==0) 
									{
										// Without a strike, the display symbol must start with the
										// code symbol (case-sensitive) and the session must match.
										// The expiry must equal the record's, unless the portfolio
										// expiry is 0, which accepts any.
										if(l_strCodeSym.StartsWith(CodeSymbol)&&(l_nExpiryDate==0||l_nExpiryDate==l_nLastTradedDte)&&(l_nSessionIndicator==l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
										{
											// FUTURE accepts exchange symbols that start with "F"
											// or "S". OPTION needs "O" and an option type of "ALL"
											// or equal to the record's. Any other instrument word
											// adds nothing.
											if(l_strInstrument=="FUTURE" && exchangeSymbol.StartsWith("F") ||(l_strInstrument=="FUTURE" && exchangeSymbol.StartsWith("S")))
											{
												f_objLinkListBURSAMALYSIAFINANCIALFAOScripMaster.AddNode(l_objBURSAMALYSIAFINANCIALFAOScripInfo);
											}
											else if(l_strInstrument=="OPTION" && exchangeSymbol.StartsWith("O") && (l_strOptioType =="ALL" || l_strOptioType == l_strOptionType))	
											{
												f_objLinkListBURSAMALYSIAFINANCIALFAOScripMaster.AddNode(l_objBURSAMALYSIAFINANCIALFAOScripInfo);
											}
										}
									}
									else
									{
										// With a strike, a portfolio strike text without '.' means
										// the record's raw integer strike is compared as text.
										// Otherwise a non-zero record strike is divided by 100 and
										// formatted to four places, so 25000 gives "250.0000".
										// l_strCompStrikePrice is declared outside the loops, so a
										// record with strike 0 is compared against the text left
										// by the previous record, or "" for the first.
										if(!l_strStrikePrice.Contains(".") )
										{
											l_strCompStrikePrice=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
										}
										else if (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
										{  
											l_dStrikePrice=Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 100.0, 4);
											if(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier !=0)
											{
												// With a multiplier, the raw strike is divided by
												// 10 to its power. Example: a raw strike of 25000
												// with multiplier 2 gives 250, formatted as
												// "250.0000".
												l_dStrikePrice = Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) * (1 / (Math.Pow(10, l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
											}
											l_strCompStrikePrice=l_dStrikePrice.ToString("0.0000");
										}
											
                                        // The strike path only accepts the instrument word
                                        // "OPTION" and option exchange symbols. The strings
                                        // are compared after both sides are formatted to four
                                        // decimals.
                                        if (l_strCodeSym.StartsWith(CodeSymbol) &&(l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && l_strInstrument == "OPTION" && exchangeSymbol.StartsWith("O") && l_strStrikePrice == l_strCompStrikePrice)	
										{
											// The expiry is tested only after the strike, and a
											// portfolio expiry of 0 accepts any record expiry.
											if(l_nExpiryDate==l_nLastTradedDte || l_nExpiryDate==0)
											{
												f_objLinkListBURSAMALYSIAFINANCIALFAOScripMaster.AddNode(l_objBURSAMALYSIAFINANCIALFAOScripInfo);
											} 
										}
									}
								}
							}
						}
					}
				}
			}
			return CConstants.SUCCESS;

		}

		/// <summary>
		/// Returns all the Symbols
		/// </summary>
		/// <param name="f_strArrayListSymbol"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINANCIALFAOSymbol(ref ArrayList f_strArrayListSymbol)
		{
			// Copies every key of the symbol-to-FTCode table into the caller's list and skips any
			// already there. ArrayList.Contains scans the list, so the work grows with the square
			// of the symbol count.
			IDictionaryEnumerator l_objIDSymbol= m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
			string l_strSymbol = "";

			while(l_objIDSymbol.MoveNext())
			{
				l_strSymbol = (string)l_objIDSymbol.Key;
				if(!f_strArrayListSymbol.Contains(l_strSymbol))
				{
					f_strArrayListSymbol.Add(l_strSymbol);
				}
			}

			// FAILURE is reported only when the list is still empty afterwards. A caller that
			// passes a non-empty list gets SUCCESS even when the table is empty.
			if(f_strArrayListSymbol.Count==0)
			{
				CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALFAOSymbol()","GetBURSAMALYSIAFINANCIALFAOSymbol() Failed.",CConstants.LOG_LEVEL_7);
				return CConstants.FAILURE;
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Will Pick the Symbols for a Particular Portfolio Struct
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_strArrayListSymbol"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINANCIALFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListSymbol)																												
		{
			// Picks the display symbols that match a portfolio, for use as watch entries. The code
			// symbol may carry a second word: "ABC XYZ" splits into CodeSymbol "ABC" and
			// l_strSymbolWithoutType "XYZ". The second word then has to prefix the display symbol
			// in the strike path.
			CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
			int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

			string l_strOptioType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			if(l_strOptioType=="")
				l_strOptioType="XX";

			string l_strCompStrikePrice = "";
			double l_dStrikePrice = 0;
			double l_dPortfolioStrikePrice =Convert.ToDouble( f_objTickerPlantPortFolioInfo.m_nStrikePrice);
			string l_strStrikePrice = l_dPortfolioStrikePrice.ToString("0.0000");
			int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
			
			string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			
			string l_strCodeSymbol=CCommonFunctions.RemoveTrailingNullChar (f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string CodeSymbol="";
			String l_strSymbolWithoutType="";

			string l_strScripName="";

			// A space in last position does not split: "ABC " becomes "ABC" with no second word.
			// Only the first space splits, and the rest is trimmed, so "A B C" gives "A" and "B
			// C".
			if(l_strCodeSymbol.Contains(" ")&&(l_strCodeSymbol.IndexOf(" ")!=(l_strCodeSymbol.Length-1)))
			{
				CodeSymbol=l_strCodeSymbol.Substring(0,l_strCodeSymbol.IndexOf(" "));
				l_strSymbolWithoutType=l_strCodeSymbol.Substring(l_strCodeSymbol.IndexOf(" ")).Trim();
			}
			else
			{
				CodeSymbol=l_strCodeSymbol.Trim();
			}

			// Every entry of the symbol table is visited, so each FTCode is tried with the
			// portfolio's instrument, session and option type. The code symbol is compared only
			// later, in the strike path.
			IDictionaryEnumerator l_objIDSymbol= m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
			while(l_objIDSymbol.MoveNext())
			{
				int l_nTempFTCode=(int)l_objIDSymbol.Value;
                string l_strPortfolioKey = "";
				if(-1 ==CreatePortfolioKey(50,3, l_nTempFTCode,l_strInstrument ,l_nSessionIndicator,l_strOptioType,ref l_strPortfolioKey))
				{
					CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALFAOSymbol()","CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
				}
				else
				{
                    string l_strScripKey = "";
                    if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
					{
                        CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
						if(1==IsKeyExist(l_strScripKey))
						{
                            l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
						}
						
						Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=new Hashtable();
						if(m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
						{
							l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
						}
						if(l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count!=0)
						{
							IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();

							
							while(aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
							{
								byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[]) aBURSAMALYSIAFINANCIALFAOScripDetail.Value;
								
								l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
								
								if(-1!=l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode,l_btObjBURSAMALYSIAFINANCIALFAOScripDetail,l_objBURSAMALYSIAFINANCIALFAOScripInfo))
								{
									l_strScripName = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
									int l_nLastTradedDte=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									string l_OptioType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
									
									string l_strScripSym = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);

									string l_strExpSymName=l_strScripSym;

									// A portfolio strike of 0 selects the path without a strike.
									// There, neither CodeSymbol nor l_strSymbolWithoutType is
									// compared with the record; only expiry, session, instrument
									// and option type decide. The result is the display symbols of
									// every FTCode whose portfolio-key entries fit.
									if(f_objTickerPlantPortFolioInfo.m_nStrikePrice==0||f_objTickerPlantPortFolioInfo.m_nStrikePrice==0) 
									{
										// The two sub-branches differ only for OPTION: with a
										// second word the display symbol is added as stored, and
										// without one it is upper-cased. FUTURE entries are
										// upper-cased in both.
										if (l_strSymbolWithoutType!="")
										{

											if((l_nExpiryDate==0||l_nExpiryDate==l_nLastTradedDte)&&(l_nSessionIndicator==l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                            {
                                                if (l_strInstrument=="FUTURE")
                                                {
                                                    // Both the check and the add use the upper-cased
                                                    // text, so each display symbol appears once.
                                                    if (!f_strArrayListSymbol.Contains(l_strScripSym.ToUpper()))
                                                    {
                                                        f_strArrayListSymbol.Add(l_strScripSym.ToUpper());
                                                    }
                                                }
                                                else if(l_strInstrument=="OPTION" && (l_strOptioType =="ALL" || l_strOptioType == l_OptioType) && !(f_strArrayListSymbol.Contains(l_strScripSym)))	
                                                {
                                                    f_strArrayListSymbol.Add(l_strScripSym);
                                                }
                                            }
										}
										else
										{
											if((l_nExpiryDate==0||l_nExpiryDate==l_nLastTradedDte)&&(l_nSessionIndicator==l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
											{
												if(l_strInstrument=="FUTURE")
												{
                                                    if (!f_strArrayListSymbol.Contains(l_strScripSym.ToUpper()))
                                                    {
                                                        f_strArrayListSymbol.Add(l_strScripSym.ToUpper());
                                                    }
												}
												else if (l_strInstrument=="OPTION" && (l_strOptioType =="ALL" || l_strOptioType == l_OptioType)&& !f_strArrayListSymbol.Contains(l_strScripSym.ToUpper()))	
												{
													f_strArrayListSymbol.Add(l_strScripSym.ToUpper());
												}
											}
										}
									}
									else
									{
										// The comparison strike text is built as in the ScripInfo
										// overload. That includes keeping the previous record's
										// text when this record's strike is 0.
										if(!l_strStrikePrice.Contains(".") )
										{
											l_strCompStrikePrice=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
										}
										else if (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
										{  
											l_dStrikePrice=Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 100.0, 4);
											if(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier !=0)
											{
                                                l_dStrikePrice = Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1, 4) * (1 / (Math.Pow(10, l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
											}
											l_strCompStrikePrice=l_dStrikePrice.ToString("0.0000");
										}
											
										if (l_strSymbolWithoutType!="")
										{
                                            // With a second word, the record's symbol must equal
                                            // CodeSymbol exactly and its display symbol must start
                                            // with the second word. The duplicate check uses the
                                            // stored text, while the text added is upper-cased.
                                            if (l_strScripName.Equals(CodeSymbol) && l_strExpSymName.StartsWith(l_strSymbolWithoutType) && (l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && l_strInstrument == "OPTION" && l_strScripSym.StartsWith("O") && l_strStrikePrice == l_strCompStrikePrice && (l_nExpiryDate == l_nLastTradedDte || l_nExpiryDate == 0)&& !f_strArrayListSymbol.Contains(l_strExpSymName))
											{
												f_strArrayListSymbol.Add(l_strExpSymName.ToUpper());
											}
										}
										else
										{

                                            // Without a second word, the symbol only needs
                                            // CodeSymbol as a prefix. In both strike cases the "O"
                                            // test is made on the display symbol, not the exchange
                                            // symbol.
                                            if (l_strScripName.StartsWith(CodeSymbol) && (l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && l_strInstrument == "OPTION" && l_strScripSym.StartsWith("O") && l_strStrikePrice == l_strCompStrikePrice)	
											{
												if(l_nExpiryDate==l_nLastTradedDte || l_nExpiryDate==0)
												{
													if(!f_strArrayListSymbol.Contains(l_strScripSym.ToUpper()))
														f_strArrayListSymbol.Add(l_strScripSym.ToUpper()); 
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Will Pick the ExchangeSymbols for a Particular Portfolio Struct
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_strArrayListExchangeSymbol"></param>
		/// <returns></returns>
		public short GetBURSAMALAYSIAFINANCIALFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref ArrayList f_strArrayListExchangeSymbol)																												
		{
			// Returns the short exchange-symbol texts (after the last ':', with backslashes turned
			// into spaces) that match a portfolio. The outer loop runs once per display-symbol
			// entry and repeats the full pass over every FTCode each time, so the same candidates
			// are examined many times and the Contains checks keep one copy of each.
			IDictionaryEnumerator l_objIDExge=m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.GetEnumerator();
			// The symbol enumerator is created once and is reset at the start of each outer pass.
			IDictionaryEnumerator l_objIDSymbol= m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
			CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
			string l_strPortfolio = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
			string l_strOptioType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			string l_strCompStrikePrice = "";
			double l_dStrikePrice = 0;
			double l_dPortfolioStrikePrice =Convert.ToDouble( f_objTickerPlantPortFolioInfo.m_nStrikePrice);
			string l_strStrikePrice = l_dPortfolioStrikePrice.ToString("0.0000");
			int l_nExpiryDate =f_objTickerPlantPortFolioInfo.m_nExpiryDate;
			if(l_strOptioType=="")
				l_strOptioType="XX";
			

			while(l_objIDExge.MoveNext())
			{
				// l_strValue is the symbol mapped from the display-symbol entry. Only the strike
				// path compares it with the portfolio code.
				string l_strValue=(string)l_objIDExge.Value;
			
				l_objIDSymbol.Reset();
				while(l_objIDSymbol.MoveNext())
				{
					int l_nTempFTCode=(int)l_objIDSymbol.Value;
                    string l_strPortfolioKey = "";

					if(-1 ==CreatePortfolioKey(50,3, l_nTempFTCode,l_strInstrument,l_nSessionIndicator,l_strOptioType, ref l_strPortfolioKey))
					{
						CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIAFINANCIALFAOExchangeSymbol()","CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
					}
					else
					{
                        string l_strScripKey = "";
                        if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
						{
                            CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
							if(1==IsKeyExist(l_strScripKey))
							{
                                l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
							}
						
							Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=new Hashtable();
							if(m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
							{
								l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
							}
							if(l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count!=0)
							{
								IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();

								while(aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
								{
									byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[]) aBURSAMALYSIAFINANCIALFAOScripDetail.Value;
									
									l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
									
									if(-1!=l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode,l_btObjBURSAMALYSIAFINANCIALFAOScripDetail,l_objBURSAMALYSIAFINANCIALFAOScripInfo))
									{
										String l_strScripID = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
										int l_nLastTradedDte=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
										String l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
										String l_strComSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
										// Example: exchange symbol "AB:XY12\Z" gives "XY12 Z".
										// Without a ':', the whole text is used.
										String l_strShortStrikePrice = l_strComSymbol.Substring(l_strComSymbol.LastIndexOf(':') + 1);
										if(l_strShortStrikePrice.Contains("\\"))
										{
											l_strShortStrikePrice=l_strShortStrikePrice.Replace("\\"," ");
										}
									
										if(f_objTickerPlantPortFolioInfo.m_nStrikePrice==0||f_objTickerPlantPortFolioInfo.m_nStrikePrice==0) 
										{
                                            // Without a strike, the record's symbol must equal the
                                            // portfolio code exactly, and the usual expiry test (0
                                            // accepts any) and session test apply.
                                            if (l_strScripID.Equals(l_strPortfolio) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nLastTradedDte) && (l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
											{
												// FUTURE needs an exchange symbol that starts with
												// "F". The option branch tests for the instrument
												// word "FINANCIALFAO", not "OPTION", together with
												// "O" and an option type of "ALL" or equal to the
												// record's.
												if (l_strInstrument == "FUTURE" && l_strComSymbol.StartsWith("F"))
												{
													if(!(f_strArrayListExchangeSymbol.Contains( l_strShortStrikePrice)))
													{
														f_strArrayListExchangeSymbol.Add(l_strShortStrikePrice);
													}
												}
												else if(l_strInstrument=="FINANCIALFAO" && l_strComSymbol.StartsWith("O") && (l_strOptioType =="ALL" || l_strOptioType == l_strScripOptionType) && !(f_strArrayListExchangeSymbol.Contains(l_strShortStrikePrice)))	
												{
													f_strArrayListExchangeSymbol.Add(l_strShortStrikePrice);
												}
											}
										}
										else
										{
											// The comparison strike text is built as in the other
											// portfolio methods: raw integer text when the
											// portfolio strike text has no '.', otherwise division
											// by 100 or multiplier scaling, formatted to four
											// places.
											if(!l_strStrikePrice.Contains(".") )
											{
												l_strCompStrikePrice=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
											}
											else if (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
											{  
												l_dStrikePrice=Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 100.0, 4);
												if(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier !=0)
												{
                                                    l_dStrikePrice = Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1, 4) * (1 / (Math.Pow(10, l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
												}
												l_strCompStrikePrice=l_dStrikePrice.ToString("0.0000");
											}
											
                                            // With a strike, the outer entry's symbol, not the
                                            // record's, must equal the portfolio code. Only OPTION
                                            // records with an "O" exchange symbol and equal strike
                                            // text pass.
                                            if (l_strValue.Equals(l_strPortfolio) && (l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && l_strInstrument == "OPTION" && l_strComSymbol.StartsWith("O") && l_strStrikePrice == l_strCompStrikePrice)	
											{
												if(l_nExpiryDate==l_nLastTradedDte || l_nExpiryDate==0)
												{
													if(!f_strArrayListExchangeSymbol.Contains(l_strShortStrikePrice))
														f_strArrayListExchangeSymbol.Add(l_strShortStrikePrice);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Reads the Structure and puts information into the Class of this file
		/// </summary>
		/// <param name="f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo"></param>
		/// <param name="f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo"></param>
		/// <returns></returns>
		private short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAScripInfo  f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo)
		{
			// Copies a marshalled file record into the class form that every other method uses,
			// field by field. The byte fields are copied with fixed lengths of 21, 21, 3, 101, 11,
			// 26, 101, 51 and 21 bytes, so the struct arrays and the class arrays must both be at
			// least that long, or Buffer.BlockCopy throws ArgumentException.
			// ConvertClassToStructInfo does the reverse.
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.SegmentId;
			// The message version copies all 12 bytes here, as ConvertClassToStructInfo copies 12
			// bytes back.
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.FTCode;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.SettleDateLast;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExpiryDate;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.StrikePrice;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.CurrencyCode;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice =f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.SettlementPrice;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.LastUpdateTime ;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier =f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.StrikePriceMultiplier;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator =f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.SessionIndicator;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag =f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.RealTimeProcessFlag;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.FirstDeliveryDate;
			f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate=f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.LastDeliveryDate;
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExchangeSymbol,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol,0,21);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.Symbol,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol,0,21);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.OptionType,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType,0,3);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.Description,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription,0,101);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ShortSymbol,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol,0,11);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.UniqueSymbol,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol,0,26);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExchangeDescription,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription,0,101);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.DisplaySymbol,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol,0,51);
			Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ISIN,0,f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN,0,21);
			return CConstants.SUCCESS;
		}

		
		/// <summary>
		/// Returns Sorted List Of Expiry Dates For an Exchange Symbol
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_strExchangeSymbol"></param>
		/// <param name="f_nSortedlistExpiryDates"></param>
		/// <returns></returns>
		public short GetBURSAMALAYSIAFINANCIALFAOExpiryDates(int f_nFTCode,string  f_strExchangeSymbol, ref System.Collections.SortedList f_nSortedlistExpiryDates)
		{
			// Builds a SortedList from expiry date to a two-element array holding the full
			// exchange symbol and the first delivery date. It covers the records of one FTCode
			// whose exchange symbol has the same prefix and short part as f_strExchangeSymbol.
			// SortedList keeps its keys ordered, so the dates come out ascending, and the first
			// record seen for each expiry is kept.
			string l_strSymbol ="";
			string l_strShortStrikePrice = "";
			int index = -1;
			string l_strKey="";

			// f_strExchangeSymbol must contain ':'. Without one, LastIndexOf gives -1 and
			// Substring(0, -1) throws ArgumentOutOfRangeException. Example: "AB:XY12\3" gives
			// prefix "AB" and, after the cut below, short part "XY12".
			l_strSymbol = f_strExchangeSymbol.Substring(0 , f_strExchangeSymbol.LastIndexOf(':'));
			l_strShortStrikePrice = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);

			// Here the cut is at the last backslash, while
			// AddOrUpdateBURSAMALYSIAFINANCIALFAOSymbolAndFTCode cuts at the first. Both sides of
			// the comparison below use this same rule.
			index = l_strShortStrikePrice.LastIndexOf("\\");
			if (index != -1)
			{
				l_strShortStrikePrice = l_strShortStrikePrice.Substring(0, index);
			}

			// A failure here is only logged, and the lookup goes on with whatever key text was
			// produced.
			if ( -1 == CreateKey(50, 3 ,f_nFTCode , ref l_strKey ))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  GetBURSAMALAYSIAFINANCIALFAOExpiryDates()","CreateKey() Failed.",CConstants.LOG_LEVEL_7);
			}
			CLINKLIST l_objLinkList=new CLINKLIST();
			// An unknown FTCode leaves the local list empty, so nothing is added and the call
			// still returns SUCCESS.
			if(m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable.ContainsKey(l_strKey))
			{
				CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail =	new CBURSAMALYSIAFINANCIALFAOScripDetail() ; 
				l_objBURSAMALYSIAFINANCIALFAOScripDetail=(CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strKey];

                l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAODetailRecords(l_objLinkList);

			}
			for(int nindex=0 ; nindex < l_objLinkList.GetNoOfNodes() ; nindex++)
			{
				CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo=new CTickerPlantBURSAMALAYSIAScripInfo();
				l_objBURSAMALYSIAFINANCIALFAOScripInfo =(CTickerPlantBURSAMALAYSIAScripInfo)l_objLinkList.GetNode(nindex);
				if( l_objBURSAMALYSIAFINANCIALFAOScripInfo!=null)
				{
					string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
					// Every stored exchange symbol reached here must also contain ':', for the
					// same reason as the argument.
					string ExgSymbol = l_strExchangeSymbol.Substring(0,l_strExchangeSymbol.LastIndexOf(':'));
					string ExgSymStrikePrice = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
					index = ExgSymStrikePrice.LastIndexOf("\\");
					if (index != -1)
					{
						ExgSymStrikePrice = ExgSymStrikePrice.Substring(0, index);
					}

					// The prefix and the short part must both match exactly and case-sensitively.
					// An expiry already present as a key is skipped, because SortedList.Add throws
					// on a duplicate key.
					if (( ExgSymStrikePrice == l_strShortStrikePrice) && (ExgSymbol == l_strSymbol)
						&& (!(f_nSortedlistExpiryDates.Contains(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))))
					{
						Object[] l_ExpiryDate = new Object[2];
						
						l_ExpiryDate[0] = (string)l_strExchangeSymbol;
						l_ExpiryDate[1] = (int)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;

						f_nSortedlistExpiryDates.Add(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_ExpiryDate);
					}
				}
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Returns Array Of Expiry Dates For a Symbol -- Financial Future and Option
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_nArrayExpiryDates"></param>
		/// <returns></returns>
		public short GetBURSAMALAYSIAFINANCIALFAOExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,String f_strSymbol,ref ArrayList f_nArrayExpiryDates)
		{
			// Lists the distinct expiry dates of records that match a portfolio's code symbol,
			// instrument, option type and session. It picks one symbol through the display-symbol
			// table, collects the FTCodes whose symbols start with it, and then filters each
			// record reached through the portfolio key.
			Hashtable l_objTempHashForFailedDetail=new Hashtable();
			string l_strSymbol="";
			string l_excgSymbol="";
			IDictionaryEnumerator l_objIDExge=m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.GetEnumerator();
			IDictionaryEnumerator l_objIDSymbol= m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
			int l_nFTCode=0;
				
			l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string l_strOptioType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			if(l_strOptioType=="")
				l_strOptioType="XX";
			
			string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

			// This pass compares the table's values (symbols), not its keys, with the portfolio
			// code, ignoring case. When several match, the last one enumerated wins, and Hashtable
			// does not define its enumeration order.
			while(l_objIDExge.MoveNext())
			{
				string l_strValue=(string)l_objIDExge.Value;

				if(l_strValue.StartsWith(l_strSymbol , StringComparison.OrdinalIgnoreCase))
				{   
					l_excgSymbol = l_objIDExge.Value.ToString();
				}
			}
			// If no symbol matched, l_excgSymbol stays "". Every string starts with "", so every
			// FTCode in the symbol table is then collected.
			while(l_objIDSymbol.MoveNext())
			{
                string l_strScripCode = (string)l_objIDSymbol.Key;

				if(l_strScripCode.StartsWith(l_excgSymbol))
				{
					l_nFTCode =(int)l_objIDSymbol.Value;
                    if (!l_objTempHashForFailedDetail.Contains(l_nFTCode.ToString()))
					{
						l_objTempHashForFailedDetail.Add(l_nFTCode.ToString(), l_nFTCode);
					}
				}
			}
			// No FTCode found: SUCCESS, with the caller's list unchanged.
			if(l_objTempHashForFailedDetail.Count==0)
			{
				return CConstants.SUCCESS;
			}
			IDictionaryEnumerator l_objIDTempHash= l_objTempHashForFailedDetail.GetEnumerator();
			while(l_objIDTempHash.MoveNext())
			{
				int l_nTempFTCode=(int)l_objIDTempHash.Value;

                string l_strPortfolioKey = "";
				if(-1 ==CreatePortfolioKey(50,3, l_nTempFTCode,l_strInstrument,l_nSessionIndicator,l_strOptioType,ref l_strPortfolioKey))
				{
					CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIAFINANCIALFAOExpiryDates()","CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
				}
				else
				{
                    string l_strScripKey = "";
                    if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
					{
                        CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
						if(1==IsKeyExist(l_strScripKey))
						{
                            l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
						}
						
						Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=new Hashtable();
						if(m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
						{
							l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
						}
						if(l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count!=0)
						{
							IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();
							
							while(aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
							{
								byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[]) aBURSAMALYSIAFINANCIALFAOScripDetail.Value;
								
								CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
								
								if(-1!=l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode,l_btObjBURSAMALYSIAFINANCIALFAOScripDetail,l_objBURSAMALYSIAFINANCIALFAOScripInfo))
								{
									int l_nExpiryDate=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									if(!f_nArrayExpiryDates.Contains(l_nExpiryDate))
									{
										String l_strScripName = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                        string l_strScripOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);

                                        // The display symbol must start with the portfolio code
                                        // (case-sensitive), and the session must match.
                                        if (l_strScripName.StartsWith(l_strSymbol) && l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            // Only FUTURE and OPTION return dates, and the
                                            // record's option type must equal the portfolio's
                                            // after the "XX" substitution.
                                            if (l_strInstrument == "FUTURE" || l_strInstrument == "OPTION")
                                            {
                                                if (l_strOptioType == l_strScripOptionType)
                                                {
                                                    // When f_strSymbol differs from the portfolio code,
                                                    // it must equal the record's upper-cased display
                                                    // symbol exactly, which narrows the result to one
                                                    // contract name. Otherwise the prefix test alone
                                                    // decides.
                                                    if(l_strSymbol!=f_strSymbol)
                                                    {
                                                        if(l_strScripName.StartsWith(l_strSymbol)&&f_strSymbol==(CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol)).ToUpper()&&(!f_nArrayExpiryDates.Contains(l_nExpiryDate)))
                                                        {
                                                            f_nArrayExpiryDates.Add(l_nExpiryDate);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if(l_strScripName.StartsWith(l_strSymbol)&&(!f_nArrayExpiryDates.Contains(l_nExpiryDate)))
                                                        {
                                                            f_nArrayExpiryDates.Add(l_nExpiryDate);
                                                        }
                                                    }
                                                }
                                            }
                                        }
									}
								}
							}
						}
					}
				}
			}
			return CConstants.SUCCESS;
		}

        /// <summary>
        /// Returns the contract ScripInfos of the matching Exchange Symbols sorted by Expiry Date
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster"></param>
        /// <returns></returns>
        public short GetBURSAMALYSIAFINANCIALFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster)
        {
            // Groups the contracts that match a portfolio by display-symbol entry and orders each
            // group by expiry. Each matching entry gets a SortedList keyed by expiry date. The
            // caller's list receives one node per group, and each node is that SortedList<int,
            // CTickerPlantBURSAMALAYSIAScripInfo>, not a single record.
            SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo> l_SortedListBURSAMALAYSIACNCInfo = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
            Hashtable l_objhashtableBURSAMALAYSIACNCInfo = new Hashtable();
            Hashtable l_objTempHashForFailedDetail = new Hashtable();
            
            IDictionaryEnumerator l_objIDExge = m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator l_objIDSymbol = m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
           
            CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
            int l_nFTCode = 0;

            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string l_strOptioType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string l_strStrikePricekey = "";

            if (l_strOptioType == "")
                l_strOptioType = "XX";

            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            string CodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            
            Hashtable l_objSortedSearchResults = new Hashtable();
            string l_strExchangeSymbol = "";
            while (l_objIDExge.MoveNext())
            {
                l_strExchangeSymbol = (string)l_objIDExge.Key;


                // && binds tighter than ||, so this reads as a case-insensitive prefix match when
                // m_bExactStatus is false, or a case-sensitive exact match when it is true.
                // Example: code "xy" matches key "XY12" only in the first mode.
                if (l_strExchangeSymbol.StartsWith(CodeSymbol, StringComparison.OrdinalIgnoreCase) && (!f_objTickerPlantPortFolioInfo.m_bExactStatus) || (l_strExchangeSymbol.Equals(CodeSymbol) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                {
                    // Matches are copied into a separate Hashtable before the second pass.
                    // Hashtable keeps no order, so the groups come out in an undefined order.
                    l_objSortedSearchResults.Add((string)l_objIDExge.Key, (string)l_objIDExge.Value);
                }
            }
            // No matching entry: SUCCESS, with nothing added.
            if (l_objSortedSearchResults.Count == 0)
            {
                return CConstants.SUCCESS;
            }
            l_objIDExge = l_objSortedSearchResults.GetEnumerator();
            string l_strKey="";
            string l_strSymbolKey = "";
            while (l_objIDExge.MoveNext())
            {
                l_strKey = l_objIDExge.Key.ToString();

                // Each matched entry gets a fresh enumerator and an emptied FTCode set, so each
                // group collects only its own FTCodes.
                l_objIDSymbol = m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();

                l_objTempHashForFailedDetail.Clear();
                while (l_objIDSymbol.MoveNext())
                {
                    l_strSymbolKey = (string)l_objIDSymbol.Key;
                    // l_strKey came from the display-symbol table, so this lookup finds its mapped
                    // symbol. That symbol, not the display text, is the prefix tested against the
                    // symbol keys, and it is later compared with each record's symbol.
                    if (m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Contains(l_strKey))
                    {
                        l_strStrikePricekey = m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable[l_strKey].ToString();
                    }
                    else
                    {
                        l_strStrikePricekey = l_strKey;
                    }

                    if (l_strSymbolKey.StartsWith(l_strStrikePricekey))
                    {
                        l_nFTCode = (int)l_objIDSymbol.Value;
                        if (!l_objTempHashForFailedDetail.Contains(l_nFTCode.ToString()))
                        {
                            l_objTempHashForFailedDetail.Add(l_nFTCode.ToString(), l_nFTCode);
                        }

                    }
                }

                // A matched entry with no FTCode ends the whole call with FAILURE. The groups
                // built so far are dropped, since they are copied to the caller only at the end.
                if (l_objTempHashForFailedDetail.Count == 0)
                {
                    return CConstants.FAILURE;
                }

                IDictionaryEnumerator l_objIDTempHash = l_objTempHashForFailedDetail.GetEnumerator();
                while (l_objIDTempHash.MoveNext())
                {
                    int l_nTempFTCode = (int)l_objIDTempHash.Value;

                    string l_strPortfolioKey = "";
                    // A portfolio key failure also ends the call here, whereas the other query
                    // methods log it and go on.
                    if (-1 == CreatePortfolioKey(50, 3, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptioType, ref l_strPortfolioKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALFAOContractScripInfo()", " CreatePortfolioKey() Failed.", CConstants.LOG_LEVEL_7);
                        return CConstants.FAILURE;
                    }

                    string l_strScripKey = "";
                    if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
                    {
                        CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
                        if (1 == IsKeyExist(l_strScripKey))
                        {
                            l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
                        }

                        Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
                        {
                            l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey = (Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
                        }
                        if (l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count != 0)
                        {
                            IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();


                            while (aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
                            {
                                byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[])aBURSAMALYSIAFINANCIALFAOScripDetail.Value;

                                l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                                if (-1 != l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode, l_btObjBURSAMALYSIAFINANCIALFAOScripDetail, l_objBURSAMALYSIAFINANCIALFAOScripInfo))
                                {
                                    string l_strScripID = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                    string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    string l_strComSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                    string l_strScripSym = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();

                                    string l_strcompstrikeprice = Convert.ToString(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);

                                    // The record's symbol must equal the mapped symbol exactly and
                                    // its session must match. OPTION needs an "O" exchange symbol
                                    // and FUTURE an "F" one, and the option types must then be
                                    // equal.
                                    if (l_strScripID.Equals(l_strStrikePricekey) && l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {
                                        if (l_strInstrument == "OPTION" && l_strComSymbol.StartsWith("O") || (l_strInstrument == "FUTURE" && l_strComSymbol.StartsWith("F")))
                                        {
                                            if (l_strOptioType == l_strOptionType)
                                            {
                                                // When the mapped symbol differs from the
                                                // display-symbol key, only records whose upper-cased
                                                // display symbol equals that key join its group.
                                                if (l_strStrikePricekey != l_strKey)
                                                {
                                                    if (l_strScripSym == l_strKey)
                                                    {
                                                        // The group for this key already exists. Any record
                                                        // with a positive expiry is added unless that expiry
                                                        // is already present, since SortedList.Add throws on
                                                        // a duplicate key.
                                                        if (l_objhashtableBURSAMALAYSIACNCInfo.Contains(l_strKey))
                                                        {
                                                            if (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                                            {
                                                                l_SortedListBURSAMALAYSIACNCInfo = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>)l_objhashtableBURSAMALAYSIACNCInfo[l_strKey];
                                                                if (!l_SortedListBURSAMALAYSIACNCInfo.ContainsKey(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                                {
                                                                    l_SortedListBURSAMALAYSIACNCInfo.Add(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objBURSAMALYSIAFINANCIALFAOScripInfo);
                                                                    l_objhashtableBURSAMALAYSIACNCInfo[l_strKey] = l_SortedListBURSAMALAYSIACNCInfo;
                                                                }
                                                            }
                                                        }
                                                        else if (l_strStrikePrice == l_strcompstrikeprice && l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            // The group is started only by a record whose raw
                                                            // strike text equals the portfolio's and whose
                                                            // expiry is positive. Example: a portfolio strike of
                                                            // 25000 starts the group only with a record whose
                                                            // raw strike is 25000; after that, later records
                                                            // join whatever their strike.
                                                            l_SortedListBURSAMALAYSIACNCInfo = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                            if (!l_SortedListBURSAMALAYSIACNCInfo.ContainsKey(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                            {
                                                                l_SortedListBURSAMALAYSIACNCInfo.Add(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objBURSAMALYSIAFINANCIALFAOScripInfo);
                                                                l_objhashtableBURSAMALAYSIACNCInfo[l_strKey] = l_SortedListBURSAMALAYSIACNCInfo;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (l_objhashtableBURSAMALAYSIACNCInfo.Contains(l_strScripID))
                                                {
                                                    // Here the mapped symbol equals the display-symbol
                                                    // key, so l_strScripID, l_strStrikePricekey and
                                                    // l_strKey hold the same text, and this test asks
                                                    // whether the group for l_strKey exists. In this
                                                    // branch, neither the strike nor a positive expiry
                                                    // is required.
                                                    l_SortedListBURSAMALAYSIACNCInfo = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>)l_objhashtableBURSAMALAYSIACNCInfo[l_strKey];

                                                    if (!l_SortedListBURSAMALAYSIACNCInfo.ContainsKey(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                    {
                                                        l_SortedListBURSAMALAYSIACNCInfo.Add(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objBURSAMALYSIAFINANCIALFAOScripInfo);
                                                        l_objhashtableBURSAMALAYSIACNCInfo[l_strKey] = l_SortedListBURSAMALAYSIACNCInfo;
                                                    }
                                                }
                                                else
                                                {
                                                    // First record for this group: a new SortedList
                                                    // starts with it.
                                                    l_SortedListBURSAMALAYSIACNCInfo = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                    if (!l_SortedListBURSAMALAYSIACNCInfo.ContainsKey(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                                    {
                                                        l_SortedListBURSAMALAYSIACNCInfo.Add(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, l_objBURSAMALYSIAFINANCIALFAOScripInfo);
                                                        l_objhashtableBURSAMALAYSIACNCInfo[l_strKey] = l_SortedListBURSAMALAYSIACNCInfo;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Each group is added to the caller's list as a whole SortedList, in Hashtable order.
            IDictionaryEnumerator l_objICNCList = l_objhashtableBURSAMALAYSIACNCInfo.GetEnumerator();
            while (l_objICNCList.MoveNext())
            {
                f_objLinkListBURSAMALAYSIAFINANCIALFAOScripMaster.AddNode(l_objICNCList.Value);
            }
            return CConstants.SUCCESS;
        }

		public short GetBURSAMALAYSIAFINANCIALFAOExpiryDates(string f_strSymbol, string f_strOptionType, ref System.Collections.ArrayList f_ArrayListExpiryDate)
		{
			// Lists the expiry dates of records whose symbol starts with f_strSymbol and whose
			// option type starts with f_strOptionType. It scans every FTCode's detail records
			// directly instead of going through a portfolio key. An empty f_strOptionType matches
			// every option type, since every string starts with "".
			IDictionaryEnumerator l_objIDScripDetailHash = m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable.GetEnumerator();

			CLINKLIST l_ObjCLINKLIST = new CLINKLIST();
			
			CTickerPlantBURSAMALAYSIAScripInfo  l_objBURSAMALYSIAFINANCIALFAOScripInfo; 
			CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail ;

			string l_strSymbol="";
			string l_strOptioType="";

			
			while(l_objIDScripDetailHash.MoveNext())
			{
				l_objBURSAMALYSIAFINANCIALFAOScripDetail =(CBURSAMALYSIAFINANCIALFAOScripDetail)l_objIDScripDetailHash.Value;

				l_ObjCLINKLIST = new CLINKLIST();
				 l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAODetailRecords(l_ObjCLINKLIST);

				// Each detail's records are read by index from a fresh list.
				for (int nindex=0 ; nindex < l_ObjCLINKLIST.GetNoOfNodes() ; nindex++)
				{
					l_objBURSAMALYSIAFINANCIALFAOScripInfo=new CTickerPlantBURSAMALAYSIAScripInfo();
					l_objBURSAMALYSIAFINANCIALFAOScripInfo =(CTickerPlantBURSAMALAYSIAScripInfo)l_ObjCLINKLIST.GetNode(nindex);

					if( l_objBURSAMALYSIAFINANCIALFAOScripInfo!=null)
					{
						l_strSymbol =  CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
						l_strOptioType=  CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);

						if((!(f_ArrayListExpiryDate.Contains(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)))
							&& l_strSymbol.StartsWith(f_strSymbol) && l_strOptioType.StartsWith(f_strOptionType))
						{
							f_ArrayListExpiryDate.Add(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
						}
					}
					// After the first record whose symbol is not exactly f_strSymbol, the rest of
					// that detail's records are skipped. Example: with f_strSymbol "AB" and a
					// first record with symbol "ABC", that expiry is added by the prefix test and
					// then the loop breaks. A null node leaves l_strSymbol at the previous value,
					// and that value decides the break.
					if(l_strSymbol!=f_strSymbol)
						break;
				}
			}
			return CConstants.SUCCESS;
		}

		public short GetBURSAMALAYSIAFINANCIALFAOExpiryDates(String f_strSymbol,String f_strOptionType,String f_strInstrument,int f_nSessionIndicator,bool f_bExactmatch,ref System.Collections.ArrayList f_nArrayExpiryDates)
        {
            // Lists expiry dates for a symbol given as plain arguments. The symbol is first looked
            // up as an exact key in the display-symbol table; if it is found, the mapped symbol
            // becomes CodeSymbol, otherwise f_strSymbol is used as it is. f_bExactmatch chooses
            // between an exact and a prefix comparison of the record's symbol with CodeSymbol.
            Hashtable l_objTempHashForFailedDetail = new Hashtable();
            string CodeSymbol = "";
            IDictionaryEnumerator l_objIDSymbol = m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();

            CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
            int l_nFTCode = 0;

            int l_nSessionIndicator = f_nSessionIndicator;

            string l_strOptioType = f_strOptionType;

            if (l_strOptioType == "")
                l_strOptioType = "XX";

            string l_strInstrument = f_strInstrument;

            string l_strKey = "";
            while (l_objIDSymbol.MoveNext())
            {
                l_strKey = (string)l_objIDSymbol.Key;
                // This lookup does not depend on the loop variable, so CodeSymbol is the same on
                // every pass.
                if (m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    CodeSymbol = m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    CodeSymbol  = f_strSymbol ;
                }

                // Symbol keys are prefix-matched case-sensitively, and an empty CodeSymbol would
                // match every key.
                if (l_strKey.StartsWith(CodeSymbol))
                {
                    l_nFTCode = (int)l_objIDSymbol.Value;
                    if (!l_objTempHashForFailedDetail.Contains(l_nFTCode.ToString()))
                    {
                        l_objTempHashForFailedDetail.Add(l_nFTCode.ToString(), l_nFTCode);
                    }
                }
            }
            // No FTCode found gives FAILURE here, where the portfolio overload returns SUCCESS.
            if (l_objTempHashForFailedDetail.Count == 0)
            {
                return CConstants.FAILURE;
            }

            IDictionaryEnumerator l_objIDTempHash = l_objTempHashForFailedDetail.GetEnumerator();
            while (l_objIDTempHash.MoveNext())
            {
                int l_nTempFTCode = (int)l_objIDTempHash.Value;

                string l_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 3, l_nTempFTCode, l_strInstrument, l_nSessionIndicator, l_strOptioType, ref l_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIAFINANCIALFAOExpiryDates()", "CreatePortfolioKey() Failed.", CConstants.LOG_LEVEL_7);
                }
                else
                {
                    string l_strScripKey = "";
                    if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
                    {
                        CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
                        if (1 == IsKeyExist(l_strScripKey))
                        {
                            l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
                        }

                        Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
                        {
                            l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey = (Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
                        }
                        // An FTCode whose portfolio key holds no symbols is skipped, and later
                        // FTCodes are still visited.
                        if (l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count == 0)
                        {
                            continue;
                        }
                            IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();

                            while (aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
                            {
                                byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[])aBURSAMALYSIAFINANCIALFAOScripDetail.Value;

                                l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                                if (-1 != l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode, l_btObjBURSAMALYSIAFINANCIALFAOScripDetail, l_objBURSAMALYSIAFINANCIALFAOScripInfo))
                                {
                                    String l_strScripID = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                    int l_nLastTradedDte = l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    String l_OptioType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    String l_strComSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                    if (f_bExactmatch)
                                    {
                                        if (l_strScripID.Equals(CodeSymbol) && (l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (l_strInstrument == "FUTURE" || l_strInstrument == "OPTION") && l_strOptioType == l_OptioType)
                                        {
                                            // CodeSymbol differs from f_strSymbol only when it was
                                            // mapped through the display-symbol table. In that
                                            // case the record's upper-cased display symbol must
                                            // equal f_strSymbol, so only that contract's dates are
                                            // returned.
                                            if (CodeSymbol != f_strSymbol)
                                            {
                                                if (l_strScripID == CodeSymbol && f_strSymbol == (CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol)).ToUpper() && (!f_nArrayExpiryDates.Contains(l_nLastTradedDte)))
                                                {
                                                    f_nArrayExpiryDates.Add(l_nLastTradedDte);
                                                }
                                            }
                                            else if (!f_nArrayExpiryDates.Contains(l_nLastTradedDte))
                                            {
                                                f_nArrayExpiryDates.Add(l_nLastTradedDte);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (l_strScripID.StartsWith(CodeSymbol) && (l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                        {
                                            // Without exact matching, the option branch needs the
                                            // instrument word "FINANCIALFAO" and an "O" exchange
                                            // symbol, FUTURE needs "F", and the option types must
                                            // still be equal. && binds tighter than ||, so each
                                            // instrument word is paired with its own first letter.
                                            if (l_strInstrument == "FINANCIALFAO" && (l_strComSymbol.StartsWith("O")) || ((l_strInstrument == "FUTURE" && (l_strComSymbol.StartsWith("F")))))
                                            {
                                                if (l_strOptioType == l_OptioType)
                                                {
                                                    if (!f_nArrayExpiryDates.Contains(l_nLastTradedDte))
                                                    {
                                                        f_nArrayExpiryDates.Add(l_nLastTradedDte);
                                                    }
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            return CConstants.SUCCESS;
        }
		
		/// <summary>
		/// Returns expiry date for particular scrip
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btExchangeSymbol"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <returns></returns>
		public short GetBURSAMALAYSIAFINANCIALFAOExpiryDate(int f_nFTCode,byte [] f_btExchangeSymbol , ref int f_nExpiryDate)
		{
			// Returns the expiry of the record for an FTCode and raw exchange symbol, fetched
			// through the FTCode's detail object. f_nExpiryDate is written only on success. An
			// unknown FTCode or a detail failure gives FAILURE, and a null stored detail gives
			// SUCCESS with the value unchanged.
			CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo=new CTickerPlantBURSAMALAYSIAScripInfo();
			
			string l_strKey="";
						
			CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail ();
			
			if ( -1 == CreateKey(50, 3 ,f_nFTCode , ref l_strKey ))
			{
				CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIAFINANCIALFAOExpiryDate()","CreateKey() Failed.",CConstants.LOG_LEVEL_7);
				return CConstants.FAILURE;
			}
			
			if(CConstants.TRUE == IsKeyExist(l_strKey))
			{
				l_objBURSAMALYSIAFINANCIALFAOScripDetail=(CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strKey];

                if (null != l_objBURSAMALYSIAFINANCIALFAOScripDetail)
				{
					if(CConstants.FAILURE==l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(f_nFTCode, f_btExchangeSymbol , l_objBURSAMALYSIAFINANCIALFAOScripInfo))
					{
						return  CConstants.FAILURE;
					}	
					f_nExpiryDate=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
				}
				
			}
			else
			{
				return CConstants.FAILURE;
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Returns Array of Expiry Dates Based on StrikePrice
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_strStrikePrice"></param>
		/// <param name="f_nArrayExpiryDates"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINANCIALFAOExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice , ref System.Collections.ArrayList f_nArrayExpiryDates)
		{
			// Lists the expiry dates of OPTION records with a given symbol, option type, session
			// and strike text. The symbol is mapped through the display-symbol table as in the
			// other argument-based overloads, and the last two characters of f_strSymbol must
			// appear in the record's exchange symbol.
			Hashtable l_objTempHashForFailedDetail=new Hashtable();
			string CodeSymbol="";
			IDictionaryEnumerator l_objIDSymbol= m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();

			CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
			int l_nFTCode=0;

			int l_nSessionIndicator = f_nSessionIndicator;
			Double l_nStrikePrice=0;
			string l_strStrikePrice = "";
			string l_strOptioType = f_strOptionType;
			if(l_strOptioType=="")
				l_strOptioType="XX";
			
			string l_strKey="";
			// The instrument is fixed, so only entries filed under OPTION portfolio keys are
			// reached.
			string l_strInstrument = "OPTION";

			while(l_objIDSymbol.MoveNext())
			{
				l_strKey = (string)l_objIDSymbol.Key;
				if(m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					CodeSymbol=m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					CodeSymbol = f_strSymbol;				
				}
                    
				if(l_strKey.StartsWith(CodeSymbol))
				{
					l_nFTCode =(int)l_objIDSymbol.Value;
					if(!l_objTempHashForFailedDetail.Contains(l_nFTCode.ToString()))
					{
						l_objTempHashForFailedDetail.Add(l_nFTCode.ToString(), l_nFTCode);
					}
				}	
			}
			if(l_objTempHashForFailedDetail.Count==0)
			{
				return CConstants.FAILURE;
			}

			IDictionaryEnumerator l_objIDTempHash= l_objTempHashForFailedDetail.GetEnumerator();
			while(l_objIDTempHash.MoveNext())
			{
				int l_nTempFTCode=(int)l_objIDTempHash.Value;
                string l_strPortfolioKey = "";
				if(-1 ==CreatePortfolioKey(50,3, l_nTempFTCode,l_strInstrument ,l_nSessionIndicator,l_strOptioType,ref l_strPortfolioKey))
				{
					CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALFAOExpiryDateForStrikePrice()","CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
				}
				else
				{
                    string l_strScripKey = "";
                    if (-1 != CreateKey(50, 3, l_nTempFTCode, ref l_strScripKey))
					{
                        CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail();
						if(1==IsKeyExist(l_strScripKey))
						{
                            l_objBURSAMALYSIAFINANCIALFAOScripDetail = (CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
						}
						
						Hashtable l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=new Hashtable();
						if(m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
						{
							l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
						}
						// An FTCode with no symbols under its portfolio key is skipped, and later
						// FTCodes are still visited.
						if(l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.Count==0)
						{
							continue;
						}
                        IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objCTempHashForBURSAMALYSIAFINANCIALFAOScripDetailkey.GetEnumerator();

                        while (aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
                        {
                            byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[])aBURSAMALYSIAFINANCIALFAOScripDetail.Value;

                            l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                            if (-1 != l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode, l_btObjBURSAMALYSIAFINANCIALFAOScripDetail, l_objBURSAMALYSIAFINANCIALFAOScripInfo))
                            {
                                string l_strScripID = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                int l_nExpiryDate = l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);

                                string l_strComSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                // If f_strStrikePrice has no '.', the raw integer strike is
                                // compared as text, such as "25000". Otherwise, unlike the
                                // portfolio methods, there is no division by 100: the raw value is
                                // scaled only by the multiplier.
                                if (!f_strStrikePrice.Contains("."))
                                {
                                    l_strStrikePrice = (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice).ToString();
                                }
                                else if (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                                {
                                    // A record strike of 0 leaves l_strStrikePrice as the previous
                                    // record set it, because it is declared outside the loops.
                                    l_nStrikePrice = (double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                    if (l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                                    {
                                        // Example: a raw strike of 25000 with multiplier 2 gives 250,
                                        // formatted as "250.0000". With no multiplier, 25 gives
                                        // "25.0000".
                                        l_nStrikePrice = Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1, 4) * (1 / (Math.Pow(10, l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
                                    }

                                    l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                                }

                                if (l_strScripID == CodeSymbol && l_strStrikePrice == f_strStrikePrice && l_nSessionIndicator == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && (l_strInstrument == "OPTION") && l_strComSymbol.StartsWith("O") && l_strOptioType == l_strOptionType)
                                {
                                    // f_strSymbol needs at least two characters, or Substring
                                    // throws ArgumentOutOfRangeException. Example: "ABCD12" gives
                                    // "12", and only exchange symbols containing "12" pass.
                                    string fmstSymbol = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if (l_strComSymbol.Contains(fmstSymbol) && !f_nArrayExpiryDates.Contains(l_nExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(l_nExpiryDate);
                                    }
                                }
                            }
                        }
						
					}

				}
			}
			return CConstants.SUCCESS;

		}
        
        /// <summary>
		/// Returns the ScripInfo matching the given Instrument, Symbol, Option Type, Strike Price, Expiry Date and Session
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strStrikePrice"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_objTickerPlantBURSAMALAYSIAScripInfo"></param>
		/// <returns></returns>
        public short GetBURSAMALAYSIAFINANCIALFAOQuickWatch(string f_strInstrument, string f_strSymbol,string f_strOptionType,string f_strStrikePrice ,int f_nExpiryDate,int f_nSessionIndicator,ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
		{
			// Finds the single record that matches a quick-watch entry and writes it to the ref
			// argument. The symbol is mapped to CodeSymbol through the display-symbol table, and
			// its FTCodes are collected by prefix. Each FTCode's records are then filtered either
			// as a future without a strike or by strike. When nothing matches, SUCCESS is still
			// returned and the caller's object is unchanged.
			Hashtable l_objTempHashForScripDetail=new Hashtable();
			string CodeSymbol ="";
			IDictionaryEnumerator l_objIDSymbol= m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();

			CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo;
			int l_nFTCode=0;

			int l_nSessionIndicator=0;
			double l_nStrikePrice=0;
			string l_strOptioType = f_strOptionType;
			// Both "N/A" and an empty option type become "XX", for the portfolio key and for the
			// future test.
			if((l_strOptioType=="N/A")||(l_strOptioType==""))
				l_strOptioType="XX";
			
			string l_strKey="";

			while(l_objIDSymbol.MoveNext())
			{
				l_strKey = (string)l_objIDSymbol.Key;
				if(m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					CodeSymbol=m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					CodeSymbol = f_strSymbol;				
				}
                    
				if(l_strKey.StartsWith(CodeSymbol))
				{
					l_nFTCode =(int)l_objIDSymbol.Value;
					if(!l_objTempHashForScripDetail.Contains(l_nFTCode.ToString()))
					{
						l_objTempHashForScripDetail.Add(l_nFTCode.ToString(), l_nFTCode);
					}
				}	
			}
			if(l_objTempHashForScripDetail.Count==0)
			{
				return CConstants.FAILURE;
			}

			IDictionaryEnumerator l_objIDTempHash= l_objTempHashForScripDetail.GetEnumerator();
			while(l_objIDTempHash.MoveNext())
			{
				int l_nTempFTCode=(int)l_objIDTempHash.Value;
                string l_strPortfolioKey = "";
				// The key uses the caller's instrument and session, and a key failure ends the
				// call with FAILURE.
				if(-1 ==CreatePortfolioKey(50,3, l_nTempFTCode,f_strInstrument ,f_nSessionIndicator,l_strOptioType,ref l_strPortfolioKey))
				{
					CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALAYSIAFINANCIALFAOQuickWatch()","CreatePortfolioKey() Failed.",CConstants.LOG_LEVEL_7);
					return CConstants.FAILURE;
				}

				string l_strScripKey = "";
				if(-1 !=CreateKey(50,3,l_nTempFTCode,ref l_strScripKey))
				{
					CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail = new CBURSAMALYSIAFINANCIALFAOScripDetail ();
					if(1==IsKeyExist(l_strScripKey))
					{
						l_objBURSAMALYSIAFINANCIALFAOScripDetail =(CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];
					}

					Hashtable l_objTempHashForScripDetailkey=new Hashtable();
					if(m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable.Contains(l_strPortfolioKey))
					{
						l_objTempHashForScripDetailkey=(Hashtable)m_objBURSAMALYSIAFINANCIALFAOFilteredHashTable[l_strPortfolioKey];
					}
					if(l_objTempHashForScripDetailkey.Count!=0)
					{
						IDictionaryEnumerator aBURSAMALYSIAFINANCIALFAOScripDetail = l_objTempHashForScripDetailkey.GetEnumerator();

						while(aBURSAMALYSIAFINANCIALFAOScripDetail.MoveNext())
						{
							byte[] l_btObjBURSAMALYSIAFINANCIALFAOScripDetail = (byte[]) aBURSAMALYSIAFINANCIALFAOScripDetail.Value;

							l_objBURSAMALYSIAFINANCIALFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

							if(-1!=l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_nTempFTCode,l_btObjBURSAMALYSIAFINANCIALFAOScripDetail,l_objBURSAMALYSIAFINANCIALFAOScripInfo))
							{
								String l_strScripID = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
								String l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
								string l_strScripSym = CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
								l_nSessionIndicator = l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
								// A future lookup is an empty strike together with the instrument
								// FUTURE. Any other combination goes to the strike comparison
								// below.
								if((f_strStrikePrice =="") && (f_strInstrument =="FUTURE"))
								{
									// The future test checks that the argument's option type, not
									// the record's, is "XX". It also needs the display symbol to
									// equal f_strSymbol exactly, case included.
									if(l_strScripID.Equals(CodeSymbol)&&f_nSessionIndicator==l_nSessionIndicator&&l_strOptioType=="XX"&&f_nExpiryDate == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate&&l_strScripSym==f_strSymbol)
									{
										f_objTickerPlantBURSAMALAYSIAScripInfo=l_objBURSAMALYSIAFINANCIALFAOScripInfo;
										// break leaves only the loop over this FTCode's exchange
										// symbols. Later FTCodes are still searched, so a later
										// match replaces this one.
										break;
									}
								}
								else
								{
									Double l_strcompstrikeprice= 0;
									if(f_strStrikePrice!="")
									{
										l_strcompstrikeprice=Convert.ToDouble(f_strStrikePrice);
										if(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
										{
											// A record strike of 0 leaves l_nStrikePrice at the
											// previous record's value, or 0 for the first, because
											// it is declared outside the loops.
											l_nStrikePrice=(double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
										}
										if(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
										{
											// The input is scaled up to the record's raw units and
											// rounded to a whole number. Example: "2.5" with
											// multiplier 2 gives 250, which matches a raw strike
											// of 250. With multiplier 0, the input is compared
											// unscaled.
											l_strcompstrikeprice=Math.Round(l_strcompstrikeprice * Math.Pow(10,l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
										}

									}
									// The record's option type only needs to start with the
									// argument's. An empty strike argument compares 0 with
									// l_nStrikePrice. The display symbol must again equal
									// f_strSymbol exactly.
									if (l_strScripID.Equals(CodeSymbol) && l_strOptionType.StartsWith(l_strOptioType) && l_nStrikePrice == l_strcompstrikeprice
										&& f_nExpiryDate == l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate && f_nSessionIndicator == l_nSessionIndicator && l_strScripSym == f_strSymbol)
									{
										f_objTickerPlantBURSAMALAYSIAScripInfo=l_objBURSAMALYSIAFINANCIALFAOScripInfo;
										break;
									}

								}
							}
						}
					}

				}
			}
			return CConstants.SUCCESS;

		}

		/// <summary>
		/// Returns Array of StrikePrices for a given Symbol,InstrumentType etc.
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_nSessionIndicator"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_nArrayStrikePrices"></param>
		/// <returns></returns>
		public short GetBURSAMALYSIAFINANCIALFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate,ref System.Collections.ArrayList f_nArrayStrikePrices)
		{
			// Returns the sorted, distinct strike prices of one option contract, and serves only
			// OPTION requests. The symbol must be an exact key of the display-symbol table, and
			// its mapped symbol an exact key of the symbol table. That FTCode's records are then
			// filtered by option type, session, expiry and upper-cased display symbol. Any other
			// request leaves the list unchanged and returns SUCCESS.
			int l_nTempSessionindicator=0;
			int l_nTempFTCode = 0;

			string CodeSymbol = "";
			// A symbol missing from the display-symbol table leaves CodeSymbol empty, which can
			// then only match a symbol key that is itself empty.
			if(m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable.Contains(f_strSymbol))
			{
				CodeSymbol=m_objBURSAMALYSIAFINANCIALFAOExchangeSymbolHashTable[f_strSymbol].ToString();
			}


			// The scan stops at the first exact match. Hashtable keys are unique, so at most one
			// key can match.
			if(f_strInstrument=="OPTION")
			{
				IDictionaryEnumerator l_objIDExge = m_objBURSAMALYSIAFINANCIALFAOSymbolAndFTCodeHashTable.GetEnumerator();
				string l_strKeyCheck;
				while(l_objIDExge.MoveNext())
				{
					l_strKeyCheck = (string)l_objIDExge.Key;
					if(l_strKeyCheck.Equals(CodeSymbol))
					{
						l_nTempFTCode = (int)l_objIDExge.Value;

						break;
					}
				}
			} 

			// An FTCode of 0 counts as not found, so a record stored with FTCode 0 is never
			// reported here.
			if (l_nTempFTCode != 0)
			{
				string l_strScripKey="";
				if( -1 == CreateKey(50 ,3,l_nTempFTCode,ref l_strScripKey ))
				{
					return CConstants.FAILURE;
				}
 
				// The detail is read without an existence check. Each FTCode in the symbol table
				// was added in the same load step that filed its detail under this key, and
				// Cleanup empties both tables together, so the key is expected to be present.
				CBURSAMALYSIAFINANCIALFAOScripDetail l_objBURSAMALYSIAFINANCIALFAOScripDetail=(CBURSAMALYSIAFINANCIALFAOScripDetail)m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strScripKey];

                CLINKLIST l_objLinkLST=new CLINKLIST();
                l_objBURSAMALYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAODetailRecords(l_objLinkLST);

                for (int l_nIndex = 0; l_nIndex < l_objLinkLST.GetNoOfNodes(); ++l_nIndex)
				{
					CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAFINANCIALFAOScripInfo= new CTickerPlantBURSAMALAYSIAScripInfo();
					l_objBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)l_objLinkLST.GetNode(l_nIndex);
					string l_strFilteredSymbol= CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
					string l_strScripOptionType =CCommonFunctions.RemoveTrailingNullChar(l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
					// The option type must match exactly; no "XX" substitution is made here.
					if(f_strOptionType==l_strScripOptionType)
					{
						l_nTempSessionindicator=l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
						if(f_nSessionIndicator==l_nTempSessionindicator && (f_nExpiryDate==l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate )
							&&(f_strSymbol==l_strFilteredSymbol))
						{
							// The raw strike is divided by 10 to the multiplier's power. With
							// multiplier 0 the factor is 1 and the raw value is kept. Example:
							// 25000 with multiplier 2 gives 250.
							double l_strstrikeprice = Math.Round((double)l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice/1,4)*(1/(Math.Pow(10,l_objBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
							// Values are rounded to four places before both the duplicate check
							// and the add. Contains compares the boxed doubles with Equals.
							if (!f_nArrayStrikePrices.Contains(Math.Round((l_strstrikeprice),4)))
							{
								f_nArrayStrikePrices.Add(Math.Round((l_strstrikeprice),4));
							}
						}
					}
				}
			}
			if (f_nArrayStrikePrices.Count>0)
			{
				// The strikes come out in ascending order. A caller that passes a non-empty list
				// gets its earlier items sorted together with the new ones.
				f_nArrayStrikePrices.Sort();
			}
			return CConstants.SUCCESS;
		}

		
		
		/// <summary>
		/// Reads the Class to Get the File Structure Information
		/// </summary>
		/// <param name="f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo"></param>
		/// <param name="f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo"></param>
		/// <returns></returns>
		private short ConvertClassToStructInfo(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo, ref tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo)
		{
			// Reverse of ConvertStructToClassInfo, used before a record is written back to the
			// file. Each byte field gets a new array of its marshalled length before the copy, so
			// the struct never shares arrays with the class object. The class arrays must be at
			// least that long, or Buffer.BlockCopy throws.
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.InstrumentType=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgCategory=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgCode=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgLength=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.SegmentId=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgVersion=new byte[12]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.InfoFeedMsgHeader.MsgVersion,0,12); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.FTCode=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.SettleDateLast=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExpiryDate=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.OptionType=	new byte[3];
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.OptionType,0,3);
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.StrikePrice=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.CurrencyCode=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.SettlementPrice=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.LastUpdateTime=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime ;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.StrikePriceMultiplier=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.SessionIndicator=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExchangeSymbol=new byte[21]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExchangeSymbol,0,21); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.Symbol=new byte[21]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.Symbol,0,21); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.Description=new byte[101]; 		
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.Description,0,101); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ShortSymbol=new byte[11]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ShortSymbol,0,11); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.UniqueSymbol=new byte[26]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.UniqueSymbol,0,26); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExchangeDescription=new byte[101]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ExchangeDescription,0,101); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.DisplaySymbol=new byte[51]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.DisplaySymbol,0,51); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ISIN=new byte[21]; 
			Buffer.BlockCopy(f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN,0,f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.ISIN,0,21); 
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.RealTimeProcessFlag=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.FirstDeliveryDate=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
			f_stInfoFeedBURSAMALAYSIAFINANCIALFAOScripinfo.ScripDetail.LastDeliveryDate=f_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate;
			return CConstants.SUCCESS;
		}

		
		/// <summary>
		/// Updates record numbers and timing params
		/// </summary>
		/// <param name="f_objBURSAMALAYSIAFINANCIALFAOScripMasterList"></param>
		/// <param name="f_enumtransferType"></param>
		/// <returns></returns>
		public short ModifyTimeParameterForBURSAMALYSIAFINANCIALFAOScripMasterFileInfo(CLINKLIST f_objBURSAMALAYSIAFINANCIALFAOScripMasterList ,TransferType   f_enumtransferType)
		{
			// Applies the same record numbering as LoadBURSAMALYSIAFINANCIALFAOScripMasterFileInfo
			// and updates the time bounds, but files nothing in the tables. Unlike the load, nodes
			// are not filtered by RealTimeProcessFlag, so every non-null node is numbered and
			// counted.
			CTickerPlantBURSAMALAYSIAScripInfo l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=null;
			
			int l_nNumNodes=f_objBURSAMALAYSIAFINANCIALFAOScripMasterList.GetNoOfNodes();

			if(f_enumtransferType==TransferType.COMPLETE_TRANSFER)
			{
				m_nRecordNo=0;
			}

			for( int l_nIndex = 0 ; l_nIndex < l_nNumNodes ; ++l_nIndex)
			{
				if(l_nIndex==0)
					l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALFAOScripMasterList.GetFirstNode();
				else
					l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALFAOScripMasterList.GetNextNode();

				if (l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo != null)
				{
					// The first node seeds m_nMinTime, and the test further down can only lower
					// it.
					if(l_nIndex==0)
						m_nMinTime=l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;

					if(f_enumtransferType==TransferType.COMPLETE_TRANSFER)
					{
						l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo=(l_nIndex+1);
						++m_nRecordNo;
					}
					else if(f_enumtransferType==TransferType.COMPLETEJRNL_TRANSFER)
					{
						l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo=0;
						m_nRecordNo=-1;
					}

					// The bounds are updated here directly, because
					// AddOrUpdateBURSAMALYSIAFINANCIALFAOScrip is not called on this path.
					if(l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime>m_nMaxLastUpdatetime)
						m_nMaxLastUpdatetime=l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
					
					if(l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime<m_nMinTime)
						m_nMinTime=l_objTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
				}
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Build a Hash for the ScripDetail added during real time mode
		/// </summary>
		/// <param name="f_objBURSAMALAYSIAFINANCIALFAOScripMasterList"></param>
		/// <returns></returns>
		public short AddInChangeRecordsHashBURSAMALAYSIAFINANCILAFAO(CLINKLIST f_objBURSAMALAYSIAFINANCIALFAOScripMasterList)
		{
			// Queues changed records for WriteBURSAMALAYSIAFINANCIALFAOScrip. The queue key comes
			// from CBURSAMALAYSIACOMMODITYSPREADScripDetail.CreateKey, built from the FTCode and
			// the raw exchange symbol.
			CTickerPlantBURSAMALAYSIAScripInfo l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo = null;
			
			int l_nNumNodes=f_objBURSAMALAYSIAFINANCIALFAOScripMasterList.GetNoOfNodes();
			for(int l_nIndex = 0 ;l_nIndex < l_nNumNodes ;++l_nIndex)
			{
				if(l_nIndex==0)
					l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALFAOScripMasterList.GetFirstNode();
				else
					l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALFAOScripMasterList.GetNextNode();

				if (l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo != null)
				{
					string l_strKey = "";
					// A key failure stops the pass with FAILURE, and the nodes before it stay
					// queued.
					if(-1 ==CBURSAMALAYSIACOMMODITYSPREADScripDetail.CreateKey(50,3, l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol,ref l_strKey ))
					{
						CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddInChangeRecordsHashBURSAMALAYSIAFINANCILAFAO()"," CreateKey() Failed.",CConstants.LOG_LEVEL_7);
						return CConstants.FAILURE;
					}
					// Only the first node for a key is queued. A later node with the same key is
					// ignored, not merged.
					if(!m_objUpdatedKeyHashTable.Contains(l_strKey))
					{
						m_objUpdatedKeyHashTable.Add(l_strKey,l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo);
					}
				}
			}
			return CConstants.SUCCESS;
		}

		/// <summary>
		/// Add or Update the BURSAMALAYSIAFinancialFAOScripMaster.dat during the real time processing
		/// </summary>
		/// <returns></returns>
		public short  WriteBURSAMALAYSIAFINANCIALFAOScrip()
		{
			// Writes each queued record back into the master file at its record position, then
			// empties the queue. For each entry, the FTCode's detail object supplies the record
			// number for the queue key. The record is then converted to the file struct,
			// marshalled to bytes and written over the old record.
			try
			{
				// The stream comes from the same CGetBURSAMALAYSIAFINANCIALFAOScripFromFile object
				// the load reads from, and it is left open.
				FileStream l_objsreader = CGetBURSAMALAYSIAFINANCIALFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALFAO ;

				IDictionaryEnumerator l_objIBURSAMALYSIAFINANCIALFAOScripchg = m_objUpdatedKeyHashTable.GetEnumerator();

				while(l_objIBURSAMALYSIAFINANCIALFAOScripchg.MoveNext())
				{
					// The queue key is passed to the detail object to find the record number,
					// while the FTCode key is rebuilt separately to find that detail.
					string l_stringkey= l_objIBURSAMALYSIAFINANCIALFAOScripchg.Key.ToString();
					CTickerPlantBURSAMALAYSIAScripInfo l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo =new CTickerPlantBURSAMALAYSIAScripInfo();
					l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo=(CTickerPlantBURSAMALAYSIAScripInfo)l_objIBURSAMALYSIAFINANCIALFAOScripchg.Value;

					string l_strKey = "";
					if(-1 ==CreateKey(50,3,l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,ref l_strKey ))
					{
						CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " WriteBURSAMALAYSIAFINANCIALFAOScrip()"," CreateKey() Failed.",CConstants.LOG_LEVEL_7);
						return CConstants.FAILURE;
					}
					// A queued record whose FTCode has no detail ends the pass with FAILURE.
					// Records written before it stay written, and the queue is not cleared.
					if( m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable.ContainsKey(l_strKey))
					{
						CBURSAMALYSIAFINANCIALFAOScripDetail l_objCBURSAMALAYSIAFINANCIALFAOScripDetail=(CBURSAMALYSIAFINANCIALFAOScripDetail)(m_objBURSAMALYSIAFINANCIALFAOScripInfoHashtable[l_strKey]);
						
						int l_nRecordNo=0;

						if(-1 !=l_objCBURSAMALAYSIAFINANCIALFAOScripDetail.GetBURSAMALAYSIAFINANCIALFAOScripDetail(l_stringkey ,ref l_nRecordNo))
						{
							// The record number from the detail object replaces the queued one, so
							// the write goes to the position the detail currently holds.
							if(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo != l_nRecordNo)
							{
								l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo=l_nRecordNo;
							}
							tagInfoFeedBURSAMALAYSIAScripInfo l_objInfoFeedBURSAMALYSIAFINANCIALFAOScripinfo  =new tagInfoFeedBURSAMALAYSIAScripInfo();
							ConvertClassToStructInfo(l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo ,ref l_objInfoFeedBURSAMALYSIAFINANCIALFAOScripinfo );
							
							// Marshal.SizeOf gives the same record size that the load and
							// CheckFileSizeIntegrityBURSAMALYSIAFINANCIALFAO use, so the offsets
							// line up with the records that were read.
							int l_nSize = Marshal.SizeOf(l_objInfoFeedBURSAMALYSIAFINANCIALFAOScripinfo);

							byte [] l_objbScripBytes = new byte [l_nSize];
							IntPtr l_objhBuffer = Marshal.AllocCoTaskMem(l_objbScripBytes.Length);
							Marshal.StructureToPtr(l_objInfoFeedBURSAMALYSIAFINANCIALFAOScripinfo , l_objhBuffer , true);
							Marshal.Copy(l_objhBuffer , l_objbScripBytes , 0 , l_objbScripBytes.Length);
							Marshal.FreeCoTaskMem(l_objhBuffer);
							// Record numbers start at 1, so record n begins at (n-1) times the
							// record size. Example: record 3 with record size S is written at byte
							// 2*S.
							l_objsreader.Seek((long)(((l_objCTickerPlantBURSAMALYSIAFINANCIALFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo)-1)*(int)(l_nSize)),SeekOrigin.Begin);
							l_objsreader.Write(l_objbScripBytes, 0, l_nSize);
						}
					}
					else
					{
						CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  WriteBURSAMALAYSIAFINANCIALFAOScrip()", "Key does not exist in Hash",CConstants.LOG_LEVEL_7);
						return CConstants.FAILURE;

					}
				}
				
				// The queue is cleared only after every entry has been written, so any early
				// return or exception leaves it for the next call.
				m_objUpdatedKeyHashTable.Clear();
				
				return CConstants.SUCCESS;
			}
			catch (Exception )
			{
				// Any exception, including an I/O error from Seek or Write, becomes FAILURE
				// without being logged.
				return CConstants.FAILURE;
			}
		}
        
        /// <summary>
        /// Nothing to set up: every table is created at its field declaration, and the counters
        /// start at 0.
        /// </summary>
        public CBURSAMALYSIAFINANCIALFAOScripInfo( )
		{
           
		}
		#endregion

	}
	#endregion
}
