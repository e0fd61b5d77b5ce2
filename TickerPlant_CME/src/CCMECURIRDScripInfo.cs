/*
 * Builds and queries an in-memory index of fixed-size scrip records read from a binary file.
 * GetCMECURIRDScripMasterFileInfo unmarshals the file one record at a time into a linked list.
 * LoadCMECURIRDScripMasterFileInfo then feeds each active record into four shared tables: detail
 * objects by FT-code key, exchange-symbol buckets by portfolio key, first FT code per symbol, and
 * symbol per upper-cased display symbol. Most queries turn a requested name into FT codes through
 * the last two tables, then read records through the first two. Changed records queued by
 * AddInChangeCMECURIRDRecordsHash are written back in place by WriteCMECURIRDScrip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CME
{
	#region Class Definition
	/// <summary>
	/// Query methods add to caller-supplied lists and sorted lists without clearing them first.
	/// Where a method checks Contains before adding, an entry the caller already placed in the
	/// container counts as a duplicate and is not added again. None of the query methods change the
	/// five tables; only the load, change-queue and write paths and Cleanup do.
	/// </summary>
	public class CCMECURIRDScripInfo
	{
		#region Private Member Variables
		/// <summary>
		/// Running record counter shared with every CCMECURIRDScripDetail through
		/// UpdateCMECURIRDScripDetail by reference. A complete transfer resets it to 0 and adds one
		/// per active record. A selective transfer sets it to -1 for each active record.
		/// </summary>
		private int m_nRecordNo = 0;
		/// <summary>
		/// Lower bound of LastUpdateTime. It is seeded from the first list node only when that node
		/// is processed, and after that it can only go down. If the first node is skipped, it keeps
		/// its earlier value, which starts at 0.
		/// </summary>
		private int m_nMinTime = 0;
		/// <summary>
		/// Upper bound of LastUpdateTime. It only ever rises; neither Cleanup nor a new load resets
		/// it, so it covers every record seen since construction.
		/// </summary>
		private int m_nMaxLastUpdatetime = 0;
		#endregion

		#region Hash Table Declaration
		/// <summary>
		/// Maps a CreateKey string such as "5|7|1234" (segment, instrument type, FT code) to the
		/// CCMECURIRDScripDetail that holds every record with that FT code. Queries reach
		/// individual records only through these detail objects.
		/// </summary>
		private Hashtable m_objCMECURIRDScripInfoHashtable = new Hashtable();
		/// <summary>
		/// Maps a symbol with trailing nulls removed to the FT code of the first record that
		/// carried it. Later records with the same symbol do not replace the entry, so each symbol
		/// resolves to exactly one FT code.
		/// </summary>
		private Hashtable m_objCMECURIRDSymbolAndFTCodeHashTable = new Hashtable();
		/// <summary>
		/// Maps a CreatePortfolioKey string to an inner Hashtable whose keys are exchange-symbol
		/// text and whose values are the raw exchange-symbol byte arrays. Queries pass those arrays
		/// back to GetCMECURIRDScripDetail to fetch single records.
		/// </summary>
		private Hashtable m_objCMECURIRDFilteredHashTable = new Hashtable();
		/// <summary>
		/// Maps the upper-cased tail of a display symbol, cut at the last colon and the first
		/// backslash, to the symbol of the first record that produced it. Queries use it to turn a
		/// name the user typed into a symbol.
		/// </summary>
		private Hashtable m_objCMECURIRDExchangeSymbolHashTable = new Hashtable();
		/// <summary>
		/// Change queue filled by AddInChangeCMECURIRDRecordsHash, keyed by the detail-level key
		/// that includes the exchange symbol. Values are the changed records. WriteCMECURIRDScrip
		/// drains it and clears it only after every entry has been written.
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
		#endregion
		/// <summary>
		/// Builds nothing beyond the field initializers, so an instance starts with five empty
		/// tables, counter 0 and both time bounds 0.
		/// </summary>
		public CCMECURIRDScripInfo()
		{

		}

		#region Public Methods
		/// <summary>
		/// This function is used to cleanup the data structures
		/// </summary>
		/// <returns>void</returns>
		public short Cleanup()
		{
			// Clears only the five tables. m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime keep
			// their values, so a reload that follows continues from the old bounds unless the load
			// itself resets them.
			m_objCMECURIRDScripInfoHashtable.Clear();
			m_objCMECURIRDSymbolAndFTCodeHashTable.Clear();
			m_objCMECURIRDFilteredHashTable.Clear();
			m_objCMECURIRDExchangeSymbolHashTable.Clear();
			m_objUpdatedKeyHashTable.Clear();
			// Always returns 0, even when the tables were already empty.
			return 0;
		}

		/// <summary>
		/// This function returns the max last updatetime.
		/// </summary>
		/// <returns> Returns the Max Last update time</returns>
		public int GetCMECURIRDMaxLastUpdateTime()
		{
			// The largest LastUpdateTime passed through AddOrUpdateCMECURIRDScrip or
			// ModifyTimeParameterForCMECURIRDScripMasterFileInfo since this object was created.
			return m_nMaxLastUpdatetime;
		}

		/// <summary>
		/// This function returns the min last updatetime.
		/// </summary>
		/// <returns> Returns the Min Value</returns>
		public int GetCMECURIRDMinLastUpdateTime()
		{
			// Either the value seeded from the first node of the last load or a smaller
			// LastUpdateTime seen since then. It stays 0 if no seeding happened and all times are
			// non-negative.
			return m_nMinTime;
		}

		/// <summary>
		/// This function does the integrity check on the file size
		/// </summary>
		/// <param name="f_nFileSize">File size</param>
		/// <returns>-1 in case of failure, 0 otherwise</returns>
		public short CheckFileSizeIntegrityCMECURIRD(long f_nFileSize)
		{
			//Check whether the file size is correct
			if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))) != 0)
			{
				// A size that is not a whole multiple of the marshaled record size means the file
				// ends in a partial record. For example, with a 400-byte record, 1200 passes and
				// 1250 fails. A size of 0 passes, because 0 % n is 0.
				return -1;
			}
			// Success says nothing about the contents, only that the length divides evenly into
			// whole records.
			return 0;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// This function is used to create an entry in the database or modify an existing scrip
		/// </summary>
		/// <param name="f_objTickerPlantCMECURIRDScripInfo"> give object of CTickerPlantScripInfo</param>
		/// <returns>-1 in case of failure, else 0</returns>
		private short AddOrUpdateCMECURIRDScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
		{
			string strCMECURIRDScripKey = "";
			// The time bounds are updated before the key is built, so they move for every record
			// passed in, both new records and updates to records already indexed.
			if (f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
			{
				m_nMaxLastUpdatetime = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
			}

			// Only a smaller time moves the bound. With the field still at 0, only a negative
			// LastUpdateTime would lower it, which is why the load loop seeds it from its first
			// node.
			if (f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime < m_nMinTime)
			{
				m_nMinTime = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
			}

			//Create the key for the CMECURIRD Scrip Info
			if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD,
				f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, ref strCMECURIRDScripKey) == -1)
			{
				// CreateKey as shown always returns 0, so this log and early return are reached
				// only if CreateKey's result changes.
				CErrorLog.WriteLog("CMEScripInfo.cs", " AddOrUpdateCMECURIRDScrip()", "CreateKey() Failed.", (short)LogLevel.ERROR);
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}

			//If a record with the given key already exists - update this record
			CCMECURIRDScripDetail objCMECURIRDScripDetail;
			// Every record sharing an FT code maps to the same detail object. The whole record and
			// the shared counter are handed to UpdateCMECURIRDScripDetail, whether the object is
			// new or already stored.
			if (IsKeyExist(strCMECURIRDScripKey) == 1)
			{
				objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripKey]);
				// A key stored with a null value is left alone, and the method still reports
				// success.
				if (objCMECURIRDScripDetail != null)
				{
					// The counter goes by reference, so anything the detail object does to it
					// carries over to the next record and back into this class.
					objCMECURIRDScripDetail.UpdateCMECURIRDScripDetail(f_objTickerPlantCMECURIRDScripInfo, ref m_nRecordNo);
				}
			}
			//Add the record to the CCMECURIRDScripDetail Object for the corresponding key
			else
			{
				//Create CCMECURIRDScripDetail Object
				objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
				if (objCMECURIRDScripDetail != null)
				{
					objCMECURIRDScripDetail.UpdateCMECURIRDScripDetail(f_objTickerPlantCMECURIRDScripInfo, ref m_nRecordNo);

					//Add to the Hashtable
					m_objCMECURIRDScripInfoHashtable.Add(strCMECURIRDScripKey, objCMECURIRDScripDetail);
				}
			}
			// Success here means the key existed or was added. It does not report whether a stored
			// null value was skipped.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to create an entry in the database or modify an existing scrip
		/// </summary>
		/// <param name="f_objTickerPlantCMECURIRDScripInfo"> give object of CTickerPlantScripInfo</param>
		/// <returns>-1 in case of failure, else 0</returns>
		private short AddOrUpdateCMECURIRDFilteredScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
		{
			string strFilteredSymbolAndFTCodeKey = "";
			Hashtable objData;
			string strInstrument = "";
			// Trailing nulls are removed so that both the prefix test below and the bucket key use
			// only the text of the symbol.
			string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
			// The instrument part of the portfolio key comes from the first character of the
			// exchange symbol: "F" gives FUTURE, "O" gives OPTION, and anything else leaves it
			// empty. Only those three strings ever appear in that part of the filtered table's
			// keys.
			if (strExchangeSymbol.StartsWith("F"))
				strInstrument = "FUTURE";
			else if (strExchangeSymbol.StartsWith("O"))
				strInstrument = "OPTION";

			//Create the key for the CMECURIRD Scrip Info
			if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD,
				f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, strInstrument,
				f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator,
				CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType), ref strFilteredSymbolAndFTCodeKey) == -1)
			{
				// Unreachable while CreatePortfolioKey always returns 0; kept in step with the
				// other key builders.
				CErrorLog.WriteLog("CMEScripInfo.cs", " AddOrUpdateCMECURIRDFilteredScrip()", " CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}

			//If a record with the given key already exists - update this record
			if (IsSymbolAndFTCodeKeyExist(strFilteredSymbolAndFTCodeKey) == 1)
			{
				// The bucket holds each distinct exchange-symbol text once. When a later record
				// repeats a text already in the bucket, the byte array from the first record
				// stays.
				objData = (Hashtable)(m_objCMECURIRDFilteredHashTable[strFilteredSymbolAndFTCodeKey]);
				if ((objData != null) && (!objData.Contains(strExchangeSymbol)))
				{
					objData.Add(strExchangeSymbol, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
					m_objCMECURIRDFilteredHashTable[strFilteredSymbolAndFTCodeKey] = objData;
				}
			}
			//Add the record to the Filtered Hash
			else
			{
				// The first record for a portfolio key creates its bucket. For example, FT code
				// 1234, exchange symbol "O...", session 2 and option type "C" give the key
				// "<segment>|<type>|1234|OPTION|2|C".
				objData = new Hashtable();
				objData.Add(strExchangeSymbol, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
				m_objCMECURIRDFilteredHashTable.Add(strFilteredSymbolAndFTCodeKey, objData);
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to add/update the CME Master Data
		/// </summary>
		/// <param name="f_objTickerPlantCMECURIRDScripInfo">Scrip record</param>
		/// <returns>-1 in case of failure</returns>
		private short AddOrUpdateCMECURIRDSymbolAndFTCode(CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
		{
			// The symbol with trailing nulls removed is the key for the FT-code table and the
			// value stored in the display-symbol table.
			string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
			string strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);
			// Keeps only the text after the last colon. When there is no colon, LastIndexOf
			// returns -1 and the whole string is kept. For example, "EX:ABC\DEF" becomes
			// "ABC\DEF".
			strDisplaySymbol = strDisplaySymbol.Substring(strDisplaySymbol.LastIndexOf(':') + 1);

            // Cuts the display symbol at its first backslash. Replace does not change the string's
            // length, so Substring(0, nIndex) keeps exactly the text before it: "ABC\DEF" gives
            // nIndex 3 and the result "ABC".
            int nIndex = strDisplaySymbol.IndexOf("\\");
			if(nIndex != -1)
			{
				strDisplaySymbol = strDisplaySymbol.Replace("\\", " ").Substring(0, nIndex);
			}
            
			// The first FT code seen for a symbol wins. Later records with the same symbol add
			// nothing here.
			if (IsSymbolKeyExist(strSymbol) == 0)
			{
				m_objCMECURIRDSymbolAndFTCodeHashTable.Add(strSymbol, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode);
			}

			// The key is upper-cased, so lookups against this table must use upper-case text. The
			// first symbol seen for a display tail is kept.
			if (IsKeyExistsInExchangeSymbolHash(strDisplaySymbol.ToUpper()) == 0)
			{
				m_objCMECURIRDExchangeSymbolHashTable.Add(strDisplaySymbol.ToUpper(), strSymbol);
			}
			// Always succeeds; duplicates are silently skipped rather than reported.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to get the CMECURIRD Scrip List from the local data file
		/// </summary>
		/// <param name="f_strFileName">File name</param>
		/// <param name="f_objCMEScripMasterList">CME Scrip Master List Refernce</param>
		/// <returns>-1 in case of failure else 0</returns>
		public short GetCMECURIRDScripMasterFileInfo(string f_strFileName, CLINKLIST f_objCMEScripMasterList)
		{
            // Every master file lives under a folder below the application startup path. The
            // folder is created on first use, so a fresh install reads from an empty folder
            // instead of failing.
            string quotespath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            if (quotespath != null && !Directory.Exists(quotespath))
            {
                Directory.CreateDirectory(quotespath);
            }

            // A trailing backslash is added so the file name below can be appended directly.
            if(!quotespath.EndsWith("\\")){
                quotespath += @"\";
            }

            string strFilePath = quotespath + f_strFileName;
			//Create CME Master Records
			if (f_strFileName == "CMECURIRDScripMaster.dat")
			{
				if (!File.Exists(strFilePath))
				{
					// A missing main file is not created. The caller's list is left unchanged and
					// success is returned, so an empty index is a normal result.
					return (short)CCommonConstants.enumErrorCodes.SUCCESS;
				}
				// This stream is not closed here. WriteCMECURIRDScrip later writes changed records
				// through the same stream, at the slots whose order this read establishes.
				FileStream l_ReadFileCMECURIRD = CGetCMECURIRDScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURIRD;

				// The shared stream's position may be anywhere after earlier reads or writes, so
				// it is moved back to the first record before reading.
				l_ReadFileCMECURIRD.Seek(0, SeekOrigin.Begin);
				// One buffer the size of the marshaled record is reused, so each Read fills
				// exactly one record slot in file order.
				byte[] objData = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
				// The loop ends when Read returns 0 at end of file.
				while (l_ReadFileCMECURIRD.Read(objData, 0, objData.Length) > 0)
				{
					tagInfoFeedCMEScripInfo objTagInfoFeedCMEScripInfo = new tagInfoFeedCMEScripInfo();
					CTickerPlantCMEScripInfo objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
					// The bytes are copied into unmanaged memory so PtrToStructure can build the
					// managed struct from its native layout. DestroyStructure releases anything
					// the marshaler allocated inside that block before FreeCoTaskMem frees the
					// block itself.
					IntPtr ptrUnmanagedData = Marshal.AllocCoTaskMem(Marshal.SizeOf(objTagInfoFeedCMEScripInfo));
					Marshal.Copy(objData, 0, ptrUnmanagedData, Marshal.SizeOf(objTagInfoFeedCMEScripInfo));
					object objStructData = Marshal.PtrToStructure(ptrUnmanagedData, objTagInfoFeedCMEScripInfo.GetType());
					objTagInfoFeedCMEScripInfo = (tagInfoFeedCMEScripInfo)objStructData;
					Marshal.DestroyStructure(ptrUnmanagedData, objTagInfoFeedCMEScripInfo.GetType());

					//convert struct to class
					ConvertStructToClassInfo(objTagInfoFeedCMEScripInfo, objTickerPlantCMEScripInfo);
					// Nodes are added in file order. LoadCMECURIRDScripMasterFileInfo turns a
					// node's position into its record number for a complete transfer, and
					// WriteCMECURIRDScrip seeks with that number.
					f_objCMEScripMasterList.AddNode(objTickerPlantCMEScripInfo);
					Marshal.FreeCoTaskMem(ptrUnmanagedData);
				}
			}
			else
			{
				if (!File.Exists(strFilePath))
				{
					// An absent side file is created empty so the read-only open below cannot fail
					// on a missing file. The empty file then yields no records.
					FileStream objFileStreamData = new FileStream(strFilePath, FileMode.CreateNew);
					objFileStreamData.Close();
				}

				// Opened read-only and closed after the loop, unlike the shared stream used for
				// the main file.
				FileStream objFileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
				byte[] objData = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
				while (objFileStream.Read(objData, 0, objData.Length) > 0)
				{
					tagInfoFeedCMEScripInfo objTagInfoFeedCMEScripInfo = new tagInfoFeedCMEScripInfo();
					CTickerPlantCMEScripInfo objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
					IntPtr ptrUnmanagedData = Marshal.AllocCoTaskMem(Marshal.SizeOf(objTagInfoFeedCMEScripInfo));
					Marshal.Copy(objData, 0, ptrUnmanagedData, Marshal.SizeOf(objTagInfoFeedCMEScripInfo));
					object objStructData = Marshal.PtrToStructure(ptrUnmanagedData, objTagInfoFeedCMEScripInfo.GetType());
					objTagInfoFeedCMEScripInfo = (tagInfoFeedCMEScripInfo)objStructData;
					Marshal.DestroyStructure(ptrUnmanagedData, objTagInfoFeedCMEScripInfo.GetType());

					//convert struct to class
					ConvertStructToClassInfo(objTagInfoFeedCMEScripInfo, objTickerPlantCMEScripInfo);
					f_objCMEScripMasterList.AddNode(objTickerPlantCMEScripInfo);
					Marshal.FreeCoTaskMem(ptrUnmanagedData);
				}
				objFileStream.Close();
			}
			// Success is returned for every path that does not throw; any I/O or marshaling
			// exception goes to the caller.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		///  This function is used to get the CMECURIRD Scrip List from the local data file
		///  CMECURIRD List is Loaded into Hash Table
		/// </summary>
		/// <param name="f_objCMEScripMasterList">CME Scrip Master List Refernce</param>
		/// <param name="f_enumTransferType">File Transfer Type</param>
		/// <returns>-1 in case of failure else 0</returns>
		public short LoadCMECURIRDScripMasterFileInfo(CLINKLIST f_objCMEScripMasterList, TransferType f_enumTransferType)
		{
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo = null;

			// The count is read once, so the loop visits exactly that many nodes starting from the
			// first.
			int nNoOfNodes = f_objCMEScripMasterList.GetNoOfNodes();
			if (f_enumTransferType == TransferType.COMPLETE_FILE_TRANSFER)
			{
				// A complete transfer numbers records from scratch. A selective transfer leaves
				// the counter alone here and sets it per record below.
				m_nRecordNo = 0;
			}

			/* Loop through */
			for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
			{
				//If the Link List Node contains the first node then start from the first node
				if (nIndex == 0)
				{
					// GetNextNode takes no index, so the walk depends on the list position set by
					// GetFirstNode. Nothing else should move that position while this loop runs.
					objTickerPlantCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)f_objCMEScripMasterList.GetFirstNode();
				}

				//else read the records sequentially
				else
				{
					objTickerPlantCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)f_objCMEScripMasterList.GetNextNode();
				}
				//Make sure that ScripDetail is valid and active
				if (objTickerPlantCMECURIRDScripInfo != null && objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRealTimeProcessFlag != 0)
				{
					// The minimum is seeded only when node 0 is present and active. If node 0 is
					// skipped, m_nMinTime keeps its earlier value.
					if (nIndex == 0)
					{
						m_nMinTime = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
					}

					if (f_enumTransferType == TransferType.COMPLETE_FILE_TRANSFER)
					{
						// The record number is the node position plus one, counting inactive nodes
						// too, so it matches the record's slot in the file. For example, with
						// nodes 0 and 2 active and node 1 inactive, the records get numbers 1 and
						// 3 while the counter ends at 2.
						objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = nIndex + 1;
						m_nRecordNo++;
					}
					else if (f_enumTransferType == TransferType.SELECTIVE_FILE_TRANSFER)
					{
						// A selective transfer gives each record number 0 and sets the shared
						// counter to -1 before the record reaches the detail object.
						objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}

					//Populate the hash table with the CME CURIRD Scrip Info
					if (AddOrUpdateCMECURIRDScrip(objTickerPlantCMECURIRDScripInfo) == -1)
					{
						CErrorLog.WriteLog("CMEScripInfo.cs", " LoadCMECURIRDScripMasterFileInfo()", "AddOrUpdateCMECURIRDScrip() Failed.", (short)LogLevel.ERROR);
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}

					// Runs only after the detail table accepted the record, so every bucket entry
					// has a matching detail object under the same FT code.
					if (AddOrUpdateCMECURIRDFilteredScrip(objTickerPlantCMECURIRDScripInfo) == -1)
					{
						CErrorLog.WriteLog("CMEScripInfo.cs", " LoadCMECURIRDScripMasterFileInfo()", "AddOrUpdateCMECURIRDFilteredScrip() Failed.", (short)LogLevel.ERROR);
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}

					// The symbol tables are filled last. A name lookup therefore never finds a
					// code whose detail and bucket entries are missing.
					if (AddOrUpdateCMECURIRDSymbolAndFTCode(objTickerPlantCMECURIRDScripInfo) == -1)
					{
						CErrorLog.WriteLog("CMEScripInfo.cs", " LoadCMECURIRDScripMasterFileInfo()", "AddOrUpdateCMECURIRDSymbolAndFTCode() Failed.", (short)LogLevel.ERROR);
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}
				}/* Valid */
			}/* Loop through */

			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to generate the unique CMECURIRD Scrip key
		/// </summary>
		/// <param name="f_nSegmentId">Segment id</param>
		/// <param name="f_nInstrumentType">Instrument Type</param>
		/// <param name="f_nFTCode">FT COde</param>
		/// <param name="f_strCMECURIRDScripKey">output to contain the CMECURIRD Scrip Key</param>
		/// <returns>-1 in case of failure else 0</returns>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCMECURIRDScripKey)
		{
			// Joins segment, instrument type and FT code with '|'. For example, 5, 7 and 1234 give
			// "5|7|1234". It always returns 0.
			f_strCMECURIRDScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// This function is used to generate the unique CMECURIRD Portfolio key
		/// </summary>
		/// <param name="f_nSegmentId">Segment id</param>
		/// <param name="f_nInstrumentType">Instrument Type</param>
		/// <param name="f_nFTCode">FT COde</param>
		/// <param name="f_strPortfolioKey">output to contain the CMECURIRD Portfolio Key</param>
		/// <returns>-1 in case of failure else 0</returns>
		public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nSessionIndicator, string f_strOptionType, ref string f_strPortfolioKey)
		{
			// Extends the CreateKey layout with instrument, session and option type. For example,
			// 5, 7, 1234, "OPTION", 2 and "C" give "5|7|1234|OPTION|2|C". Queries must pass the
			// same instrument and option-type text used at load time to hit a bucket.
			f_strPortfolioKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_strInstrument + '|' + f_nSessionIndicator.ToString() + '|' + f_strOptionType;
			return 0;
		}

		/// <summary>
		/// This function is used to check whether the given key exists in the CMECURIRD Scrip Info Hash table
		/// </summary>
		/// <param name="f_strCMECURIRDScripKey">CMECURIRD Scrip Info Key</param>
		/// <returns>1 on key exists, else 0</returns>
		private short IsKeyExist(string f_strCMECURIRDScripKey)
		{
			// Returns 1 or 0 rather than a bool, matching the numeric status style of the rest of
			// the class.
			if (m_objCMECURIRDScripInfoHashtable.ContainsKey(f_strCMECURIRDScripKey) == false)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// This function is used to check whether the given key exists in the filtered Info Hash table
		/// </summary>
		/// <param name="f_strCMECURIRDSymbolAndFTCodeKey">key comprises of symbol & instrument</param>
		/// <returns>1 on key exists, else 0</returns>
		private short IsSymbolAndFTCodeKeyExist(string f_strCMECURIRDSymbolAndFTCodeKey)
		{
			// Checks the filtered table's portfolio keys, not the exchange symbols inside a
			// bucket.
			if (m_objCMECURIRDFilteredHashTable.ContainsKey(f_strCMECURIRDSymbolAndFTCodeKey) == false)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// This function is used to check whether the given symbol exists in the Symbol and FTCode Hash table
		/// </summary>
		/// <param name="f_strSymbol">Symbol</param>
		/// <returns>1 on key exists, else 0</returns>
		public short IsSymbolKeyExist(string f_strSymbol)
		{
			// Looks up the exact symbol text with trailing nulls already removed; the comparison
			// is case-sensitive.
			if (m_objCMECURIRDSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol) == false)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// This function is used to check whether the given display symbol exists in the Exchange Symbol Hash table
		/// </summary>
		/// <param name="f_strExchangeSymbol">Display Symbol</param>
		/// <returns>1 on key exists, else 0</returns>
		public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
		{
			// The table's keys are upper-case, so callers must upper-case the display symbol
			// before calling.
			if (m_objCMECURIRDExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol) == false)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// This function is used to retrieve the CMECURIRD Scrip Record Given the FT code and Exchange Symbol
		/// </summary>
		/// <param name="f_nFTCode">FTCode</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantCMECURIRDScripInfo">On output will contain the CMECURIRD Scrip record</param>
		/// <returns></returns>
		public short GetCMECURIRDScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
		{
			//Create CMECURIRD Scrip record key
			string strTickerPlantCMECURIRDScripInfoKey = "";
			// All records of one FT code share this key, so the exchange symbol is needed below to
			// pick a single record.
			if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, f_nFTCode, ref strTickerPlantCMECURIRDScripInfoKey) == -1)
			{
				CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDScripInfo()", "CreateKey() Failed.", (short)LogLevel.ERROR);
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}

			CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
			if (IsKeyExist(strTickerPlantCMECURIRDScripInfoKey) == 1)
			{
				objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strTickerPlantCMECURIRDScripInfoKey]);
				if (objCMECURIRDScripDetail != null)
				{
					// The detail object fills the caller's object. A stored null value leaves it
					// untouched but still returns success.
					if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURIRDScripInfo) == -1)
					{
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}
				}
			}
			else
			{
				// An unknown FT code is a failure, unlike the list queries, which return success
				// with nothing added.
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the CMECUR Scrip Records from the Hash Table given the Symbol/ Expir Date / Instrument / Session Indicator
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"> Symbol/ Expir Date / Instrument / Session Indicator</param>
		/// <param name="f_objLinkListCMECURIRDScripMaster">On Output will contain the list of scrips for given set of criterias</param>
		/// <returns>-1 in case of failure</returns>
		public short GetCMECURIRDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURIRDScripMaster)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			IDictionaryEnumerator objScripExchangeSymbolEnumerator = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			int nFTCode = 0;
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;

            // Starts as the requested code. The display-symbol scan below replaces it with a
            // matching display key if there is one.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

			string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			// An empty option type becomes "XX", so the portfolio key only reaches buckets built
			// from records whose option-type text is "XX".
			if (strOptionType == "")
				strOptionType = "XX";
			string strStrikePrice = "";
			double dbStrikePrice = 0;
            double strikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The requested strike is formatted with four decimals, for example 1.5 gives
            // "1.5000". Matching on strike below is a text comparison against the record strike
            // formatted the same way.
            string strStrikePriceTwo = strikePrice.ToString("0.0000");
			int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
			string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
			string strTempScripName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strWatchSymbol = "";
			IDictionaryEnumerator objDispSymbol = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			string strExchSymbol = "";

            // Every display key that starts with the requested name, ignoring case, overwrites
            // both strSymbol and strExchSymbol. The last match in hash order therefore wins.
            while (objDispSymbol.MoveNext())
            {
                string strDispSymbol = (string)objDispSymbol.Key;
                if (strDispSymbol.StartsWith(strTempScripName, StringComparison.OrdinalIgnoreCase))
                {
                    strSymbol = objDispSymbol.Key.ToString();
                    strExchSymbol = objDispSymbol.Value.ToString();
                }
            }

			//Fetching the corresponding FTCode
            while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
            {
                string strKeySymbol = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
                if (strWatchSymbol != "")
                {
                    if (strKeySymbol.Contains(strExchSymbol))
                    {
                        nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
                        if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
                        {
                            newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
                        }
                    }
                }
                else if (strKeySymbol.StartsWith(strExchSymbol))
                {
                    nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
                    if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
                    {
                        newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
                    }
                }
            }

            // No candidate code means nothing to add; the caller gets success and an unchanged
            // list.
            if (newFTCodeHashtable.Count == 0)
			{
				return (short)CCommonConstants.enumErrorCodes.SUCCESS;
			}

			// For each candidate code, the portfolio key finds the bucket of exchange symbols and
			// the plain key finds the detail object that resolves each symbol to a full record.
			IDictionaryEnumerator objNewFTCode = newFTCodeHashtable.GetEnumerator();
			while (objNewFTCode.MoveNext())
			{
				int nNewFTCode = (int)objNewFTCode.Value;
				string strCMECURIRDKey = "";
				if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
				{
					CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDScripInfo()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
				}
				else
				{
					string strCMECURIRDScripInfoKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, ref strCMECURIRDScripInfoKey) != -1)
					{
						CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
						if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
						{
							objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
						}
						Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
						if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
						{
							objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
						}
						// An absent bucket leaves an empty Hashtable, so codes without records of
						// the requested instrument, session and option type add nothing.
						if (objCMEFilteredSymbolAndFTCodeList.Count != 0)
						{
							IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
							while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
							{
								byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
								objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
								// Each record is fetched with the FT code and the raw
								// exchange-symbol bytes stored in the bucket, so byte-level
								// equality with the stored record is what selects it.
								if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nNewFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
								{
									int nCMECURIRDScripDetailExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
									string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
									string strExchangeSymbols = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
									string strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();

									// A zero requested strike lists contracts by name, expiry (0
									// accepts any), session, the instrument's leading letter, and
									// for options the option type, where "ALL" accepts any.
									if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.000000) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.000000))
									{
										if (strWatchSymbol != "")
										{
											// The requested name is compared case-sensitively
											// against the upper-cased display symbol, so a
											// lower-case request does not match here even though
											// the earlier scan ignored case.
											if (strDisplaySymbol.StartsWith(strTempScripName) && (nExpiryDate == 0 || nExpiryDate == nCMECURIRDScripDetailExpiryDate) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
											{
												if (strInstrument == "FUTURE" && strExchangeSymbols.StartsWith("F"))
													f_objLinkListCMECURIRDScripMaster.AddNode(objTickerPlantCMECURIRDScripInfo);
												else if (strInstrument == "OPTION" && strExchangeSymbols.StartsWith("O"))
												{
													if (strOptionType == "ALL" || strOptionType == strCMECURIRDScripDetailOptionType)
														f_objLinkListCMECURIRDScripMaster.AddNode(objTickerPlantCMECURIRDScripInfo);
												}
											}
										}
										else
										{
											if (strDisplaySymbol.StartsWith(strTempScripName) && (nExpiryDate == 0 || nExpiryDate == nCMECURIRDScripDetailExpiryDate) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
											{
												if (strInstrument == "FUTURE" && strExchangeSymbols.StartsWith("F"))
													f_objLinkListCMECURIRDScripMaster.AddNode(objTickerPlantCMECURIRDScripInfo);
												else if (strInstrument == "OPTION" && strExchangeSymbols.StartsWith("O"))
												{
													if (strOptionType == "ALL" || strOptionType == strCMECURIRDScripDetailOptionType)
														f_objLinkListCMECURIRDScripMaster.AddNode(objTickerPlantCMECURIRDScripInfo);
												}
											}
										}
									}
									else
									{
										// A non-zero requested strike needs each record's strike
										// in the same four-decimal text. The raw value is divided
										// by 100 unless a multiplier is set.
										if (strStrikePriceTwo.Contains(".") == false)
										{
											strStrikePrice = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();
										}
										else
										{
											if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
											{
												// The record strike is read as hundredths. For
												// example, 12345 becomes 123.45. A non-zero
												// multiplier divides the raw strike by ten to that
												// power instead: 12345 with 2 gives 123.45.
												dbStrikePrice = Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 100, 4);
												if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
												{
                                                    dbStrikePrice = (Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
												}
												strStrikePrice = dbStrikePrice.ToString("0.0000");
											}
										}
										if (strWatchSymbol != "")
										{
											// With a strike, the record's display symbol must
											// start with the display key chosen above, and expiry
											// 0 still accepts any date.
											if (strDisplaySymbol.StartsWith(strSymbol) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && (strInstrument == "CUR-IRD") && (strExchangeSymbols.StartsWith("O")) && (strStrikePriceTwo == strStrikePrice) && ((nExpiryDate == nCMECURIRDScripDetailExpiryDate) || (nExpiryDate == 0)))
											{
												f_objLinkListCMECURIRDScripMaster.AddNode(objTickerPlantCMECURIRDScripInfo);
											}
										}
										else
										{
											if ((strDisplaySymbol.StartsWith(strSymbol)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && (strInstrument == "CUR-IRD") && (strExchangeSymbols.StartsWith("O")) && (strStrikePriceTwo == strStrikePrice))
											{
												if ((nExpiryDate == nCMECURIRDScripDetailExpiryDate) || (nExpiryDate == 0))
												{
													f_objLinkListCMECURIRDScripMaster.AddNode(objTickerPlantCMECURIRDScripInfo);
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
			// Success does not mean anything was added; callers check the list itself.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Genral WatchList CMEIRD Symbol
		/// </summary>
		/// <param name="f_strArrayListSymbol">On output will contain the symbols</param>
		/// <returns></returns>
		public short GetCMECURIRDSymbol(ref ArrayList f_strArrayListSymbol)
		{
			// Copies every symbol key, one per distinct symbol, in hash order.
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			string strSymbol = "";
			while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
			{
				strSymbol = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
				if (!(f_strArrayListSymbol.Contains(strSymbol)))
				{
					f_strArrayListSymbol.Add(strSymbol);
				}
			}
			// Failure only means the list is empty afterwards. A caller list that already held
			// entries gives success even with an empty table.
			if (f_strArrayListSymbol.Count == 0)
			{
				CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDSymbol()", "GetCMECURIRDSymbol() Failed.", (short)LogLevel.ERROR);
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		///Portfolio CMEIRD Symbol
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_strArrayListSymbol"></param>
		/// <returns></returns>
		public short GetCMECURIRDSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			IDictionaryEnumerator objScripExchangeSymbolEnumerator = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;
            string strScripName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			if (strOptionType == "")
				strOptionType = "XX";
			string strStrikePrice = "";
			double dbStrikePrice = 0;
            double strikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePriceTwo = strikePrice.ToString("0.0000");
			int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
			string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
			string strTempScripName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strWatchSymbol = "";
			// A name with an inner space is split at the first space: "ABC DEF" gives scrip name
			// "ABC" and watch symbol "DEF". A trailing space only is trimmed away, so "ABC " gives
			// "ABC" and no watch symbol.
			if ((strTempScripName.Contains(" ") == true) && (strTempScripName.IndexOf(" ") != strTempScripName.Length - 1))
			{
				strScripName = strTempScripName.Substring(0, strTempScripName.IndexOf(" "));
				strWatchSymbol = strTempScripName.Substring(strTempScripName.IndexOf(" ")).Trim();
			}
			else
			{
				strScripName = strTempScripName.Trim();
			}

			//Fetching the corresponding FTCode
			while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
			{
				int nFTCodes = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
				string strCMECURIRDKey = "";
				if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nFTCodes, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
				{
					CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDSymbol()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
				}
				else
				{
					string strCMECURIRDScripInfoKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nFTCodes, ref strCMECURIRDScripInfoKey) != -1)
					{
						CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
						if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
						{
							objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
						}
						Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
						if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
						{
							objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
						}
						if (objCMEFilteredSymbolAndFTCodeList.Count != 0)
						{
							IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
							while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
							{
								byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
								objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
								if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nFTCodes, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
								{
									string strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
									int nCMECURIRDScripDetailExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
									string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
									string strCMECURIRDScripDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);
									string strTempCMECURIRDScripDetailDispalySymbol = strCMECURIRDScripDisplaySymbol;

									// A zero requested strike collects display symbols by expiry,
									// where 0 means any, and by session. Futures and options are
									// then told apart by instrument text and, where present, by
									// option type.
									if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.000000) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.000000))
									{
										if (strWatchSymbol != "")
										{
											if (((nExpiryDate == 0) || (nExpiryDate == nCMECURIRDScripDetailExpiryDate)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
											{
												// Here the display symbol's first letter, F or O,
												// decides between futures and options.
												if ((strInstrument == "CUR-IRD")
														&& (strCMECURIRDScripDisplaySymbol.StartsWith("F")))
												{
													if (!(f_strArrayListSymbol.Contains(strTempCMECURIRDScripDetailDispalySymbol.ToUpper())))
													{
														f_strArrayListSymbol.Add(strTempCMECURIRDScripDetailDispalySymbol.ToUpper());
													}
												}
												else if ((strInstrument == "CUR-IRD")
														&& (strCMECURIRDScripDisplaySymbol.StartsWith("O")) && (strOptionType == "ALL" || strOptionType == strCMECURIRDScripDetailOptionType))
												{
													if (!(f_strArrayListSymbol.Contains(strTempCMECURIRDScripDetailDispalySymbol)))
													{
														f_strArrayListSymbol.Add(strTempCMECURIRDScripDetailDispalySymbol);
													}
												}
											}
										}
										else
										{
											if (((nExpiryDate == 0) || (nExpiryDate == nCMECURIRDScripDetailExpiryDate)) &&
												(nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
											{
												// Without a watch symbol, all FUTURE records passing
												// the expiry and session tests are added
												// upper-cased. OPTION records also need a matching
												// option type, or "ALL".
												if (strInstrument == "FUTURE")
												{
													if (!(f_strArrayListSymbol.Contains(strTempCMECURIRDScripDetailDispalySymbol.ToUpper())))
													{
														f_strArrayListSymbol.Add(strTempCMECURIRDScripDetailDispalySymbol.ToUpper());
													}
												}
												else if (strInstrument == "OPTION")
												{
													if ((strOptionType == "ALL" || strOptionType == strCMECURIRDScripDetailOptionType) && (!(f_strArrayListSymbol.Contains(strTempCMECURIRDScripDetailDispalySymbol.ToUpper()))))
													{
														f_strArrayListSymbol.Add(strTempCMECURIRDScripDetailDispalySymbol.ToUpper());
													}
												}
											}
										}
									}
									else
									{
										// With a strike, the record strike is turned into the same
										// four-decimal text before comparison. For example, a raw
										// value of 150 with no multiplier gives "1.5000".
										if (strStrikePriceTwo.Contains(".") == false)
										{
											strStrikePrice = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();
										}
										else
										{
											if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
											{
												dbStrikePrice = Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 100, 4);
												if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
												{
                                                    dbStrikePrice = (Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
												}
												strStrikePrice = dbStrikePrice.ToString("0.0000");
											}
										}

										if (strWatchSymbol != "")
										{
											// The watch form needs the record symbol to equal the
											// scrip name exactly and the display symbol to start
											// with the watch symbol.
											if (strCMECURIRDScripDetailSymbol.Equals(strScripName) && strTempCMECURIRDScripDetailDispalySymbol.StartsWith(strWatchSymbol) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && (strInstrument == "CUR-IRD") && (strCMECURIRDScripDisplaySymbol.StartsWith("O")) && (strStrikePriceTwo == strStrikePrice) && ((nExpiryDate == nCMECURIRDScripDetailExpiryDate) || (nExpiryDate == 0)))
											{
												if (!(f_strArrayListSymbol.Contains(strTempCMECURIRDScripDetailDispalySymbol.ToUpper())))
												{
													f_strArrayListSymbol.Add(strTempCMECURIRDScripDetailDispalySymbol.ToUpper());
												}
											}
										}
										else
										{
											// The plain form accepts any record symbol that starts
											// with the scrip name, and the instrument must be
											// "OPTION".
											if (strCMECURIRDScripDetailSymbol.StartsWith(strScripName) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && (strInstrument == "OPTION") && (strCMECURIRDScripDisplaySymbol.StartsWith("O")) && (strStrikePriceTwo == strStrikePrice))
											{
												if (((nExpiryDate == nCMECURIRDScripDetailExpiryDate) || (nExpiryDate == 0)) && (!(f_strArrayListSymbol.Contains(strTempCMECURIRDScripDetailDispalySymbol.ToUpper()))))
												{
													f_strArrayListSymbol.Add(strTempCMECURIRDScripDetailDispalySymbol.ToUpper());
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
			// Always returns success; an empty list is a valid answer.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Portfolio CMEIRD Exchange  Symbol
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_strArrayListExchangeSymbol"></param>
		/// <returns></returns>
		public short GetCMECURIRDExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			IDictionaryEnumerator objScripExchangeSymbolEnumerator = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			// This enumerator is created once, outside the loop over display symbols, and is reset
			// for each display symbol, so every symbol sees all FT codes.
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;
            string strScripName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
			string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			string strStrikePrice = "";
			string strExchSymbol = "";
			double dbStrikePrice = 0;
            double strikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // Formatted like the other strike queries, so record strikes are compared as
            // four-decimal text.
            string strStrikePriceTwo = strikePrice.ToString("0.0000");
			int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
			if (strOptionType == "")
				strOptionType = "XX";

			//Fetching the corresponding FTCode
            while (objScripExchangeSymbolEnumerator.MoveNext())
            {
                // strCompare is the symbol that this display key maps to. The strike branch below
                // requires it to equal the requested name.
                string strKeySymbol = (string)objScripExchangeSymbolEnumerator.Key;
                string strCompare = (string)objScripExchangeSymbolEnumerator.Value;
                objScripSymbolFTCodeHashTableEnumerator.Reset();
                while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
                {
                    // Every FT code is checked for every display entry. The Contains tests before
                    // each Add keep the output free of repeats despite the repeated work.
                    int nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
                    string strCMECURIRDKey = "";
                    if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nFTCode, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
                    {
                        CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDExchangeSymbol()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
                    }
                    else
                    {
                        string strCMECURIRDScripInfoKey = "";
                        if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nFTCode, ref strCMECURIRDScripInfoKey) != -1)
                        {
                            CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
                            if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
                            {
                                objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
                            }
                            Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
                            if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
                            {
                                objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
                            }
                            if (objCMEFilteredSymbolAndFTCodeList.Count != 0)
                            {
                                IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
                                while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
                                {
                                    byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
                                    objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
                                    if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
                                    {
                                        string strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
                                        int nCMECURIRDScripDetailExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
                                        string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                                        string strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                        // The returned text is the part after the last colon with
                                        // backslashes turned into spaces, for example "EX:ABC\D"
                                        // gives "ABC D".
                                        string strTempCMECURIRDScripDetailExchangeSymbol = strCMECURIRDScripDetailExchangeSymbol.Substring(strCMECURIRDScripDetailExchangeSymbol.LastIndexOf(':') + 1);
                                        if (strTempCMECURIRDScripDetailExchangeSymbol.Contains(@"\"))
                                        {
                                            strTempCMECURIRDScripDetailExchangeSymbol = strTempCMECURIRDScripDetailExchangeSymbol.Replace(@"\", " ");
                                        }

                                        // Without a strike, a record qualifies on exact symbol,
                                        // expiry (0 accepts any) and session. CUR-FAO takes
                                        // F-prefixed exchange symbols; CUR-IRD takes O-prefixed
                                        // ones with a matching option type or "ALL".
                                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.000000) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.000000))
                                        {
                                            if (strExchSymbol != "")
                                            {
                                                if (strCMECURIRDScripDetailSymbol.Equals(strScripName) && ((nExpiryDate == 0) || (nExpiryDate == nCMECURIRDScripDetailExpiryDate)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                                {
                                                    if ((strInstrument == "CUR-FAO") && (strCMECURIRDScripDetailExchangeSymbol.StartsWith("F")))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strTempCMECURIRDScripDetailExchangeSymbol)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTempCMECURIRDScripDetailExchangeSymbol);
                                                        }
                                                    }
                                                    else if (strInstrument == "CUR-IRD"
                                                                && strCMECURIRDScripDetailExchangeSymbol.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strCMECURIRDScripDetailOptionType))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strTempCMECURIRDScripDetailExchangeSymbol)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTempCMECURIRDScripDetailExchangeSymbol);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (strCMECURIRDScripDetailSymbol.Equals(strScripName) && ((nExpiryDate == 0) || (nExpiryDate == nCMECURIRDScripDetailExpiryDate)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
                                                {
                                                    if ((strInstrument == "CUR-FAO") && (strCMECURIRDScripDetailExchangeSymbol.StartsWith("F")))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strTempCMECURIRDScripDetailExchangeSymbol)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTempCMECURIRDScripDetailExchangeSymbol);
                                                        }
                                                    }
                                                    else if (strInstrument == "CUR-IRD"
                                                                    && strCMECURIRDScripDetailExchangeSymbol.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strCMECURIRDScripDetailOptionType))
                                                    {
                                                        if (!(f_strArrayListExchangeSymbol.Contains(strTempCMECURIRDScripDetailExchangeSymbol)))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTempCMECURIRDScripDetailExchangeSymbol);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With a strike, the record strike is rendered as text
                                            // the same way as in the other strike queries before
                                            // being compared with strStrikePriceTwo.
                                            if (strStrikePriceTwo.Contains(".") == false)
                                            {
                                                strStrikePrice = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();
                                            }
                                            else
                                            {
                                                if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                                                {
                                                    dbStrikePrice = Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 100, 4);
                                                    if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                                                    {
                                                        dbStrikePrice = (Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
                                                    }
                                                    strStrikePrice = dbStrikePrice.ToString("0.0000");
                                                }
                                            }

                                            if (strExchSymbol != "")
                                            {
                                                // The mapped symbol of the current display entry
                                                // must equal the requested name, and only O-prefixed
                                                // exchange symbols with equal strike text qualify.
                                                if (strCompare.Equals(strScripName) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && (strInstrument == "CUR-IRD") && (strCMECURIRDScripDetailExchangeSymbol.StartsWith("O")) && (strStrikePriceTwo == strStrikePrice) && ((nExpiryDate == nCMECURIRDScripDetailExpiryDate) || (nExpiryDate == 0)) && (!(f_strArrayListExchangeSymbol.Contains(strTempCMECURIRDScripDetailExchangeSymbol))))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(strTempCMECURIRDScripDetailExchangeSymbol);
                                                }
                                            }
                                            else
                                            {
                                                if (strCompare.Equals(strScripName) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && (strInstrument == "CUR-IRD") && (strCMECURIRDScripDetailExchangeSymbol.StartsWith("O")) && (strStrikePriceTwo == strStrikePrice))
                                                {
                                                    if (((nExpiryDate == nCMECURIRDScripDetailExpiryDate) || (nExpiryDate == 0)) && (!(f_strArrayListExchangeSymbol.Contains(strTempCMECURIRDScripDetailExchangeSymbol))))
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(strTempCMECURIRDScripDetailExchangeSymbol);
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
			
			// Always success; the caller reads the result from the list.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to convert the structure to a class
		/// </summary>
		/// <param name="f_stInfoFeedCMECURIRDScripinfo">Scrip Struct</param>
		/// <param name="f_objTickerPlantCMECURIRDScripInfo">Scrip Class Reference</param>
		/// <returns> 0 on success</returns>
		private short ConvertStructToClassInfo(tagInfoFeedCMEScripInfo f_stInfoFeedCMECURIRDScripinfo, CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
		{
			// Copies the unmarshaled record field by field into the class form that the tables
			// store. The byte widths match ConvertClassToStructInfo, so a record read and written
			// back keeps every byte of these fields.
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.SegmentId;
			// The header version copy takes all 12 bytes, as the reverse conversion writes them.
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			//Scrip Details
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.FTCode;
			// Buffer.BlockCopy throws ArgumentException if either array is shorter than the count,
			// so the class arrays must be at least as wide as these counts.
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, 21);
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.SettleDateLast;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExpiryDate;
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, 3);
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.StrikePrice;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.CurrencyCode;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.SettlementPrice;
			// This value feeds the min and max update-time bounds during loading.
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.LastUpdateTime;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.StrikePriceMultiplier;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.SessionIndicator;
			// LoadCMECURIRDScripMasterFileInfo indexes a record only when this flag is non-zero.
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.RealTimeProcessFlag;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.FirstDeliveryDate;
			f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate = f_stInfoFeedCMECURIRDScripinfo.ScripDetail.LastDeliveryDate;
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.Description, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, 101);
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, 11);
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, 26);
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription, 0, 101);
			Buffer.BlockCopy(f_stInfoFeedCMECURIRDScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, 51);

			return 0;
		}

		/// <summary>
		///  This function is used to retrieve the CMECUR Scrip Records from the Hash Table given symbol
		/// </summary>
		/// <param name="f_nFTCode">FT Code</param>
		/// <param name="f_strExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_nSortedlistExpiryDates">Container to contain the expiry dates</param>
		/// <returns></returns>
		public short GetCMECURIRDExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
		{
			// The input must contain a colon; without one, LastIndexOf returns -1 and Substring(0,
			// -1) throws. For example, "EX:ABC\D" splits into prefix "EX" and tail "ABC\D".
			string strExchangeName = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
			string strSymbol = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);

			// The tail is cut at its last backslash, so "ABC\D" becomes "ABC". Records are matched
			// on this cut tail and on the prefix.
			int nIndex = strSymbol.LastIndexOf("\\");
			if (nIndex != -1)
			{
				strSymbol = strSymbol.Substring(0, nIndex);
			}

			string strCMECURIRDScripInfoKey = "";

			if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, f_nFTCode, ref strCMECURIRDScripInfoKey) == -1)
			{
				CErrorLog.WriteLog("CMEScripInfo.cs", "  GetCMECURIRDExpiryDates()", "CreateKey() Failed.", (short)LogLevel.ERROR);
			}
			/* Create Link List for Getting the CMECURIRD Scrip Details and its subdetails */
			CLINKLIST objCMECURIRDDetailRecords = new CLINKLIST();

			// An unknown FT code leaves the local list empty, so the method returns success with
			// the sorted list unchanged.
			if (m_objCMECURIRDScripInfoHashtable.ContainsKey(strCMECURIRDScripInfoKey))
			{
				CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
				objCMECURIRDScripDetail = (CCMECURIRDScripDetail)m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey];
				objCMECURIRDScripDetail.GetCMECURIRDDetailRecords(objCMECURIRDDetailRecords);
			}

			/* Copy the contents from the Linked List Container to the Sorted List
			 * This ensures that Only the required values are sent to the caller function */
			for (int nNodeIndex = 0; nNodeIndex < objCMECURIRDDetailRecords.GetNoOfNodes(); nNodeIndex++)
			{
				CTickerPlantCMEScripInfo objCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
				objCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)objCMECURIRDDetailRecords.GetNode(nNodeIndex);
				if (objCMECURIRDScripInfo != null)
				{
					string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
					// Every stored exchange symbol is split the same way, so a stored symbol
					// without a colon throws here too.
					string strTempExchangeName = strExchangeSymbol.Substring(0, strExchangeSymbol.LastIndexOf(':'));
					string strTempSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);

					int nIndex2 = strTempSymbol.LastIndexOf("\\");
					if (nIndex2 != -1)
					{
						strTempSymbol = strTempSymbol.Substring(0, nIndex2);
					}

					// The sorted list is keyed by expiry date, so dates come back in ascending
					// order. The first record seen for a date supplies the value: its full
					// exchange symbol and its first delivery date.
					if (strTempSymbol == strSymbol && strExchangeName == strTempExchangeName)
					{
						if (!(f_nSortedlistExpiryDates.Contains(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)))
						{
							Object[] objValues = new Object[2];
							objValues[0] = strExchangeSymbol;
							objValues[1] = objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate;
							f_nSortedlistExpiryDates.Add(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, objValues);
						}
					}
				}
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the CMECUR Scrip Records from the Hash Table given the Symbol/ Expir Date / Instrument / Session Indicator
		/// </summary>
		/// <param name="f_strSymbol">Symbol</param>
		/// <param name="f_strOptionType">Option Type</param>
		/// <param name="f_strInstrument">Instrument</param>
		/// <param name="f_nSessionIndicator">Session Indicator</param>
		/// <param name="f_bExactmatch">Exact match search</param>
		/// <param name="f_nArrayExpiryDates">Container to contain the expiry dates</param>
		public short GetCMECURIRDExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			CLINKLIST objLinkListCMECURIRDScripMaster = new CLINKLIST();
			int nFTCode = 0;
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;
			int nSessionIndicator = f_nSessionIndicator;
			string strOptionType = f_strOptionType;
			string strExchSymbol = "";
			if (strOptionType == "")
				strOptionType = "XX";
			string strInstrument = f_strInstrument;

			string strKeySymbol;
			//Fetching the corresponding FTCode

			while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
			{
				strKeySymbol = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
				// The requested name is mapped through the display table if it is a display key;
				// otherwise it is used as a symbol. The mapping does not depend on the loop, so
				// every pass gets the same result.
				if (m_objCMECURIRDExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					strExchSymbol = m_objCMECURIRDExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					strExchSymbol = f_strSymbol;
				}

				// Prefix match, so a short name gathers the FT codes of every symbol that starts
				// with it.
				if (strKeySymbol.StartsWith(strExchSymbol))
				{
					nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
					if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
					{
						newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
					}
				}

			}

			// This overload reports failure when no symbol matches, while the portfolio overloads
			// return success in that case.
			if (newFTCodeHashtable.Count == 0)
			{
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}

			IDictionaryEnumerator objNewFTCode = newFTCodeHashtable.GetEnumerator();
			while (objNewFTCode.MoveNext())
			{
				int nNewFTCode = (int)objNewFTCode.Value;
				string strCMECURIRDKey = "";
				if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
				{
					CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDExpiryDates()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
				}
				else
				{
					string strCMECURIRDScripInfoKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, ref strCMECURIRDScripInfoKey) != -1)
					{
						/* Create CMECURIRD Scrip Detail Object  for getting the Expiry Dates */
						CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
						if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
						{
							objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
						}

						/* Get the filtered list for getting the Expiry Dates */
						Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
						if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
						{
							objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
						}
						// An empty bucket for one FT code is skipped, and FT codes later in hash
						// order are still examined.
						if (objCMEFilteredSymbolAndFTCodeList.Count == 0)
						{
							continue;
						}

						/* Loop through for Getting the Expiry Dates */
						IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
						while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
						{
							byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
							objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
							if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nNewFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
							{
								string strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
								int nCMECURIRDScripDetailExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
								string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
								string strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);

								if (f_bExactmatch)
								{
									// Exact mode needs the record symbol to equal the mapped
									// symbol, the session to match, the instrument to be FUTURE or
									// OPTION, and the option type to match exactly.
									if ((strCMECURIRDScripDetailSymbol.Equals(strExchSymbol)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator) && ((strInstrument == "FUTURE") || (strInstrument == "OPTION")) && (strOptionType == strCMECURIRDScripDetailOptionType))
									{
										// When the caller passed a display symbol, so the mapped
										// symbol differs from it, only records whose upper-cased
										// display symbol equals that request contribute. A plain
										// symbol request accepts every record already matched.
										if (strExchSymbol != f_strSymbol)
										{
											if ((strCMECURIRDScripDetailSymbol == strExchSymbol) && (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper()) && (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate))))
											{
												f_nArrayExpiryDates.Add(nCMECURIRDScripDetailExpiryDate);
											}
										}
										else if (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate)))
										{
											f_nArrayExpiryDates.Add(nCMECURIRDScripDetailExpiryDate);
										}
									}
								}
								else
								{
									// Loose mode matches records by symbol prefix and session.
									// CUR-IRD takes O-prefixed exchange symbols and CUR-FAO takes
									// F-prefixed ones; the option type must match exactly in both.
									if ((strCMECURIRDScripDetailSymbol.StartsWith(strExchSymbol)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
									{
										if (((strInstrument == "CUR-IRD") && strCMECURIRDScripDetailExchangeSymbol.StartsWith("O")) || ((strInstrument == "CUR-FAO") && strCMECURIRDScripDetailExchangeSymbol.StartsWith("F")))
										{
											if ((strOptionType == strCMECURIRDScripDetailOptionType) && (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate))))
											{
												f_nArrayExpiryDates.Add(nCMECURIRDScripDetailExpiryDate);
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Dates are appended in hash order, not sorted, and each date appears once.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the CMECUR Scrip Records from the Hash Table given the Symbol/ Expir Date / Instrument / Session Indicator
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"> Symbol/ Expir Date / Instrument / Session Indicator</param>
		/// <param name="f_strSymbol">Display Symbol</param>
		/// <param name="f_nArrayExpiryDates">Container to contain the ExpiryDate for the given criteria</param>
		/// <returns>-1 in case of failure</returns>
		public short GetCMECURIRDExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			string strExchSymbol = "";
			string strDispSymbol = "";
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			int nFTCode = 0;

			// The requested code is used as given for the display-key scan and, below, for the
			// display-symbol prefix test.
			strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;

			string strExchSymbols;

			int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

			string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			if (strOptionType == "")
				strOptionType = "XX";
			string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			string strWatchSymbol = "";
			IDictionaryEnumerator objDispSymbol = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			string strExchSymbol1 = "";

			// The last display key that starts with the code, ignoring case, picks the symbol used
			// to choose FT codes. With no match it stays empty and every symbol qualifies.
			while (objDispSymbol.MoveNext())
			{
				strDispSymbol = (string)objDispSymbol.Key;
				if (strDispSymbol.StartsWith(strExchSymbol, StringComparison.OrdinalIgnoreCase))
				{
					strExchSymbol1 = objDispSymbol.Value.ToString();
				}
			}
			//Fetching the corresponding FTCode
			while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
			{
				strExchSymbols = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
				if (strWatchSymbol != "")
				{
					if (strExchSymbols.Contains(strExchSymbol1))
					{
						nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
						if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
						{
							newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
						}
					}
				}
				else if (strExchSymbols.StartsWith(strExchSymbol1))
				{
					nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
					if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
					{
						newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
					}
				}

			}

			// No candidate code gives success with the list unchanged.
			if (newFTCodeHashtable.Count == 0)
			{
				return (short)CCommonConstants.enumErrorCodes.SUCCESS;
			}

			IDictionaryEnumerator objNewFTCode = newFTCodeHashtable.GetEnumerator();
			while (objNewFTCode.MoveNext())
			{
				int nNewFTCode = (int)objNewFTCode.Value;
				string strCMECURIRDKey = "";
				if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
				{
					CErrorLog.WriteLog("CMEScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
				}
				else
				{
					string strCMECURIRDScripInfoKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, ref strCMECURIRDScripInfoKey) != -1)
					{
						/* Create CMECURIRD Scrip Detail Object  for getting the Expiry Dates */
						CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
						if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
						{
							objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
						}
						Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
						if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
						{
							objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
						}
						if (objCMEFilteredSymbolAndFTCodeList.Count != 0)
						{
							IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
							while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
							{
								byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
								objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
								if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nNewFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
								{
									int nCMECURIRDScripDetailExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
									// A date already in the list is skipped before any other test,
									// so each date is added at most once.
									if (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate)))
									{
										string strCMECURIRDScripDetailDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
										string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);

										// The record's display symbol is upper-cased but the
										// requested code is not, so this prefix test is
										// case-sensitive against upper-case text.
										if ((strCMECURIRDScripDetailDisplaySymbol.StartsWith(strExchSymbol)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
										{
											if ((strInstrument == "FUTURE" || strInstrument == "OPTION")
														&& (strOptionType == strCMECURIRDScripDetailOptionType))
											{
												// When f_strSymbol differs from the portfolio code,
												// only records whose upper-cased display symbol
												// equals f_strSymbol add their dates.
												if (strExchSymbol != f_strSymbol)
												{
													if (strCMECURIRDScripDetailDisplaySymbol.StartsWith(strExchSymbol) && f_strSymbol == strCMECURIRDScripDetailDisplaySymbol
														&& (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate))))
													{
														f_nArrayExpiryDates.Add(nCMECURIRDScripDetailExpiryDate);
													}
												}
												else if (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate)))
												{
													f_nArrayExpiryDates.Add(nCMECURIRDScripDetailExpiryDate);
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
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Get CMEIRD Contract List to the ExchangeSymbol DropDown for the CME Instrument in Portfolio visual
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_objLinkListCMECURIRDScripMaster"></param>
		/// <returns></returns>
		public short GetCMECURIRDContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURIRDScripMaster)
		{
			SortedList<int, CTickerPlantCMEScripInfo> objTickerPlnatSortedCMECURIRDScripInfoHash = new SortedList<int, CTickerPlantCMEScripInfo>();
			Hashtable objTempScripInfo = new Hashtable();
			Hashtable objCMESymbolSearchHash = new Hashtable();
			IDictionaryEnumerator objScripExchangeSymbolEnumerator = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			IDictionaryEnumerator objScripSymbolFTCodeEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			CLINKLIST objCMEIRDSpotSymbolList = new CLINKLIST();
			int nFTCode = 0;
			int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
			string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			// The requested strike is turned into text with Convert.ToString and compared with the
			// record strike converted the same way, so both follow the current culture's number
			// format.
			string strStrikeValue = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
			string strKeySymbol = "";
			if (strOptionType == "")
				strOptionType = "XX";

			string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
			string strScripName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			Hashtable htWatchSymbolsList = new Hashtable();
			string stCompare = "";
			// Without exact status, display keys are chosen by prefix ignoring case; with it, by
			// exact case-sensitive equality. The chosen keys and their mapped symbols are copied
			// into a local table.
			while (objScripExchangeSymbolEnumerator.MoveNext())
			{
				stCompare = (string)objScripExchangeSymbolEnumerator.Key;
				if ((stCompare.StartsWith(strScripName, StringComparison.OrdinalIgnoreCase) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) ||
					(stCompare.Equals(strScripName) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
				{
					htWatchSymbolsList.Add((string)objScripExchangeSymbolEnumerator.Key, (string)objScripExchangeSymbolEnumerator.Value);
				}
			}
			if (htWatchSymbolsList.Count == 0)
			{
				// No matching display key gives success with nothing added.
				return (short)CCommonConstants.enumErrorCodes.SUCCESS;
			}
			objScripExchangeSymbolEnumerator = htWatchSymbolsList.GetEnumerator();

			string strCompare;
			IDictionaryEnumerator objEnumerateFTCodehash;
			while (objScripExchangeSymbolEnumerator.MoveNext())
			{
				strCompare = objScripExchangeSymbolEnumerator.Key.ToString();
				// A fresh enumerator is taken for each display key, so each key sees every FT
				// code.
				objScripSymbolFTCodeEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();

				// The candidate-code table is reused and emptied for each display key, so codes
				// found for one key do not spill into the next.
				objTempScripInfo.Clear();

				while (objScripSymbolFTCodeEnumerator.MoveNext())
				{
					strKeySymbol = (string)objScripSymbolFTCodeEnumerator.Key;
					if (m_objCMECURIRDExchangeSymbolHashTable.Contains(strCompare))
					{
						strSymbol = m_objCMECURIRDExchangeSymbolHashTable[strCompare].ToString();
					}
					else
					{
						strSymbol = strCompare;
					}

					if (strKeySymbol.StartsWith(strSymbol))
					{
						nFTCode = (int)objScripSymbolFTCodeEnumerator.Value;
						if (!(objTempScripInfo.Contains(nFTCode.ToString())))
						{
							objTempScripInfo.Add(nFTCode.ToString(), nFTCode);
						}
					}
				}

				// A display key with no FT code ends the whole method with -1. Groups built for
				// earlier keys are discarded, because output is only written at the end.
				if (objTempScripInfo.Count == 0)
				{
					return -1;
				}

				objEnumerateFTCodehash = objTempScripInfo.GetEnumerator();
				while (objEnumerateFTCodehash.MoveNext())
				{
					int nEnumeratedFTCode = (int)objEnumerateFTCodehash.Value;
					string strCMECURIRDKey = "";
					if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nEnumeratedFTCode, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
					{
						CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDContractScripInfo()", " CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
						return -1;
					}

					/* Create CMEIRD Scrip Detail Object  for getting the Expiry Dates */
					string strCMECURIRDScripInfoKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nEnumeratedFTCode, ref strCMECURIRDScripInfoKey) != -1)
					{
						CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
						if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
						{
							objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
						}
						Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
						if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
						{
							objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
						}
						if (objCMEFilteredSymbolAndFTCodeList.Count != 0)
						{
							IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
							while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
							{
								byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
								CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
								if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nEnumeratedFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
								{
									string strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
									string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
									string strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                    string strCMECURIRDScripDetailDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
									string strCMECURIRDScripDetailStrikeValue = Convert.ToString(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice);
									// A record must have exactly the mapped symbol and the
									// requested session. Option requests need an O-prefixed
									// exchange symbol and future requests an F-prefixed one, and
									// the option type must match exactly.
									if ((strCMECURIRDScripDetailSymbol.Equals(strSymbol)) && (nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator))
									{
										if (((strInstrument == "OPTION") && strCMECURIRDScripDetailExchangeSymbol.StartsWith("O")) || ((strInstrument == "FUTURE") && strCMECURIRDScripDetailExchangeSymbol.StartsWith("F")))
										{
											if (strOptionType == strCMECURIRDScripDetailOptionType)
											{
												// Results are grouped per display key in
												// objCMESymbolSearchHash. Each group is a SortedList
												// from expiry date to record, so a group's contracts
												// come out in ascending expiry order.
												if (!(strSymbol.Contains(strCompare)))
												{
													if (strCMECURIRDScripDetailDisplaySymbol == strCompare)
													{
														// Once a group exists, each further record with a
														// positive expiry not yet present is added to it.
														// Records with expiry 0 or less never enter this
														// path.
														if (objCMESymbolSearchHash.Contains(strCompare))
														{
															if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate > 0)
															{
																objTickerPlnatSortedCMECURIRDScripInfoHash = new SortedList<int, CTickerPlantCMEScripInfo>();
																objTickerPlnatSortedCMECURIRDScripInfoHash = (SortedList<int, CTickerPlantCMEScripInfo>)objCMESymbolSearchHash[strCompare];
																if (!(objTickerPlnatSortedCMECURIRDScripInfoHash.ContainsKey(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)))
																{
																	objTickerPlnatSortedCMECURIRDScripInfoHash.Add(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, objTickerPlantCMECURIRDScripInfo);
																	objCMESymbolSearchHash[strCompare] = objTickerPlnatSortedCMECURIRDScripInfoHash;
																}
															}
														}
														else if (strStrikeValue != "")
														{
															// The first record for a display key starts a new
															// group only if its strike text equals the requested
															// strike text.
															if (strStrikeValue == strCMECURIRDScripDetailStrikeValue)
															{
																if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate > 0)
																{
																	objTickerPlnatSortedCMECURIRDScripInfoHash = new SortedList<int, CTickerPlantCMEScripInfo>();
																	if (!(objTickerPlnatSortedCMECURIRDScripInfoHash.ContainsKey(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)))
																	{
																		objTickerPlnatSortedCMECURIRDScripInfoHash.Add(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, objTickerPlantCMECURIRDScripInfo);
																		objCMESymbolSearchHash[strCompare] = objTickerPlnatSortedCMECURIRDScripInfoHash;
																	}
																}
															}
														}
														else
														{
															if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate > 0)
															{
																objTickerPlnatSortedCMECURIRDScripInfoHash = new SortedList<int, CTickerPlantCMEScripInfo>();
																if (!(objTickerPlnatSortedCMECURIRDScripInfoHash.ContainsKey(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)))
																{
																	objTickerPlnatSortedCMECURIRDScripInfoHash.Add(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, objTickerPlantCMECURIRDScripInfo);
																	objCMESymbolSearchHash[strCompare] = objTickerPlnatSortedCMECURIRDScripInfoHash;
																}
															}
														}
													}
												}
												else if (objCMESymbolSearchHash.Contains(strSymbol))
												{
													objTickerPlnatSortedCMECURIRDScripInfoHash = new SortedList<int, CTickerPlantCMEScripInfo>();
													objTickerPlnatSortedCMECURIRDScripInfoHash = (SortedList<int, CTickerPlantCMEScripInfo>)objCMESymbolSearchHash[strCompare];
													if (!(objTickerPlnatSortedCMECURIRDScripInfoHash.ContainsKey(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)))
													{
														objTickerPlnatSortedCMECURIRDScripInfoHash.Add(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, objTickerPlantCMECURIRDScripInfo);
														objCMESymbolSearchHash[strCompare] = objTickerPlnatSortedCMECURIRDScripInfoHash;
													}
												}
												else
												{
													objTickerPlnatSortedCMECURIRDScripInfoHash = new SortedList<int, CTickerPlantCMEScripInfo>();
													if (!(objTickerPlnatSortedCMECURIRDScripInfoHash.ContainsKey(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)))
													{
														objTickerPlnatSortedCMECURIRDScripInfoHash.Add(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate, objTickerPlantCMECURIRDScripInfo);
														objCMESymbolSearchHash[strCompare] = objTickerPlnatSortedCMECURIRDScripInfoHash;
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
			// Each node added here is a whole SortedList<int, CTickerPlantCMEScripInfo> for one
			// display key, not a single record, so callers must cast the node to that type.
			IDictionaryEnumerator objCMESymbolSearchHashEnumerator = objCMESymbolSearchHash.GetEnumerator();
			while (objCMESymbolSearchHashEnumerator.MoveNext())
			{
				f_objLinkListCMECURIRDScripMaster.AddNode(objCMESymbolSearchHashEnumerator.Value);
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the CME CURIRD Scrip Records from the Hash Table given symbol
		/// </summary>
		/// <param name="f_strSymbol">Symbol</param>
		/// <param name="f_strOptionType">Option Type</param>
		/// <param name="f_ArrayListExpiryDate">Container to contain the list of CME CURIRD expiry dates</param>
		/// <returns></returns>
		public short GetCMECURIRDExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
		{
			/* Object for Enumerating Hash Records */
			IDictionaryEnumerator objCMECURIRDScripInfoHashtableEnumerator = m_objCMECURIRDScripInfoHashtable.GetEnumerator();

			/* List to Store the CME CURIRD Scrip Detail records */
			CLINKLIST objLinkListCMECURIRDScripDetail = new CLINKLIST();

			/* Object for QuoteRec Values */
			CTickerPlantCMEScripInfo objCMECURIRDScripInfo;

			/* Variables to get the CMECURIRD Hashtable Values */
			CCMECURIRDScripDetail objCMECURIRDScripDetail;
			string strCMECURIRDScripDetailSymbol = "";
			string strCMECURIRDScripDetailOptionType = "";

			// Every detail object is scanned, since this overload has no FT code to narrow the
			// search.
			while (objCMECURIRDScripInfoHashtableEnumerator.MoveNext())
			{
				objCMECURIRDScripDetail = (CCMECURIRDScripDetail)objCMECURIRDScripInfoHashtableEnumerator.Value;
				objLinkListCMECURIRDScripDetail = new CLINKLIST();
				objCMECURIRDScripDetail.GetCMECURIRDDetailRecords(objLinkListCMECURIRDScripDetail);

				for (int nCMECURIRDScripDetailIndex = 0; nCMECURIRDScripDetailIndex < objLinkListCMECURIRDScripDetail.GetNoOfNodes(); nCMECURIRDScripDetailIndex++)
				{
					objCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
					objCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)objLinkListCMECURIRDScripDetail.GetNode(nCMECURIRDScripDetailIndex);
					if (objCMECURIRDScripInfo != null)
					{
						strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
						strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
						string strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
						// Both tests are prefix matches. An empty option type matches any record
						// because StartsWith("") is true.
						if ((!f_ArrayListExpiryDate.Contains(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)) && ((strCMECURIRDScripDetailSymbol.StartsWith(f_strSymbol)) && (strCMECURIRDScripDetailOptionType.StartsWith(f_strOptionType))))
						{
							f_ArrayListExpiryDate.Add(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate);
						}
					}
					// Scanning one detail object stops after the first node whose symbol is not
					// exactly f_strSymbol. That node may still have added its date above if it
					// passed the prefix test.
					if (strCMECURIRDScripDetailSymbol != f_strSymbol)
					{
						break;
					}
				}
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the CME CURIRD Expiry Date Given the FT code and Exchange Symbol
		/// </summary>
		/// <param name="f_nFTCode">FTCode</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_nExpiryDate">On output will contain the Expiry Date</param>
		/// <returns></returns>
		public short GetCMECURIRDExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
		{
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();

			/* Create CMEIRD Scrip record key */
			string strTickerPlantCMECURIRDScripInfoKey = "";
			CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
			// The FT code alone picks the detail object; the exchange-symbol bytes then pick the
			// record inside it.
			if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, f_nFTCode, ref strTickerPlantCMECURIRDScripInfoKey) == -1)
			{
				CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDExpiryDate()", "CreateKey() Failed.", (short)LogLevel.ERROR);
				return (-1);
			}
			if (IsKeyExist(strTickerPlantCMECURIRDScripInfoKey) == 1)
			{
				objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strTickerPlantCMECURIRDScripInfoKey]);
				if (objCMECURIRDScripDetail != null)
				{
					if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(f_nFTCode, f_btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) == -1)
					{
						return -1;
					}
					// The output is written only on a successful lookup. A stored null value
					// returns 0 with f_nExpiryDate untouched.
					f_nExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
				}
			}
			else
			{
				// An unknown FT code returns -1 and leaves f_nExpiryDate as the caller set it.
				return (-1);
			}
            return 0;
		}

		/// <summary>
		/// This function is used to retrieve the CMECUR Expiry Date Records from the Hash Table given strikerpice and optionype
		/// </summary>
		/// <param name="f_strSymbol">Symbol</param>
		/// <param name="f_strOptionType">Option Type</param>
		/// <param name="f_nSessionIndicator">Session Indicator</param>
		/// <param name="f_strStrikePrice">Strike Price</param>
		/// <param name="f_nArrayExpiryDates">Container to contain the list of CMECUR ExpiryDate record</param>
		/// <returns></returns>
		public short GetCMECURIRDExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			CLINKLIST objLinkListCMECURIRDScripMaster = new CLINKLIST();
			int nFTCode = 0;
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;
			int nSessionIndicator = f_nSessionIndicator;
			string strStrikePrice = "";
			double dbStrikePrice = 0;
			string strOptionType = f_strOptionType;
			string strExchSymbol = "";
			if (strOptionType == "")
				strOptionType = "XX";
			// The portfolio key is always built with the fixed instrument text CUR-FAO, whatever
			// the caller is looking for.
			string strInstrument = "CUR-FAO";

			string strKeySymbol;
			//Fetching the corresponding FTCode
			while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
			{
				strKeySymbol = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
				// The name is mapped through the display table once per pass with the same result
				// each time. A plain symbol is used unchanged.
				if (m_objCMECURIRDExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					strExchSymbol = m_objCMECURIRDExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					strExchSymbol = f_strSymbol;
				}

				if (strKeySymbol.StartsWith(strExchSymbol))
				{
					nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
					if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
					{
						newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
					}
				}
			}

			if (newFTCodeHashtable.Count == 0)
			{
				// No candidate FT code is reported as failure.
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}

			IDictionaryEnumerator objNewFTCode = newFTCodeHashtable.GetEnumerator();
			while (objNewFTCode.MoveNext())
			{
				int nNewFTCode = (int)objNewFTCode.Value;
				string strCMECURIRDKey = "";
				if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, strInstrument, nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
				{
					CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
				}
				else
				{
					string strCMECURIRDScripInfoKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, ref strCMECURIRDScripInfoKey) != -1)
					{
						/* Create CMECURIRD Scrip Detail Object  for getting the Expiry Dates */
						CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
						if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
						{
							objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
						}

						/* Get the filtered list for getting the Expiry Dates */
						Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
						if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
						{
							objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
						}
						if (objCMEFilteredSymbolAndFTCodeList.Count == 0)
						{
							continue;
						}

						/* Loop through for Getting the Expiry Dates */
						IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
						while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
						{
							byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
							objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
							if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nNewFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
							{
								string strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
								int nCMECURIRDScripDetailExpiryDate = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
								string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
								string strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
								// A strike without a decimal point is compared with the record's
								// raw strike as text. Otherwise the raw strike is multiplied by a
								// non-zero multiplier and formatted with four decimals, for
								// example 150 with multiplier 2 gives "300.0000".
								if (!f_strStrikePrice.Contains("."))
								{
									strStrikePrice = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice.ToString();
								}
								else
								{
									if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
									{
										dbStrikePrice = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
										if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
										{
											dbStrikePrice = (Math.Round((double)objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1, 4)) * (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier);
										}
										strStrikePrice = dbStrikePrice.ToString("0.0000");
									}
								}

								if (strCMECURIRDScripDetailSymbol == strExchSymbol && strStrikePrice == f_strStrikePrice && nSessionIndicator == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator
										&& strInstrument == "CUR-IRD" && strCMECURIRDScripDetailExchangeSymbol.StartsWith("O") && strOptionType == strCMECURIRDScripDetailOptionType)
								{
									// The last two characters of the requested name must occur in
									// the record's exchange symbol, for example "ABCDE" requires
									// "DE". A name shorter than two characters makes Substring
									// throw.
									string strFTExchSymbol = f_strSymbol.Substring(f_strSymbol.Length - 2);
									if (strCMECURIRDScripDetailExchangeSymbol.Contains(strFTExchSymbol))
									{
										if (!(f_nArrayExpiryDates.Contains(nCMECURIRDScripDetailExpiryDate)))
										{
											f_nArrayExpiryDates.Add(nCMECURIRDScripDetailExpiryDate);
										}
									}
								}
							}
						}
					}
				}
			}
			// Success does not mean any date was found; callers check the list.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the Quickwatch CME CUR-IRD Scrip Record Given the object of CTickerPlantCMEScripInfo;
		/// </summary>
		/// <param name="f_strInstrument">input params</param>
		/// <param name="f_strSymbol">input params</param>
		/// <param name="f_objTickerPlantCMEScripInfo">On output will contain the CME CUR-IRD Scrip record</param>
		/// <returns>-1 on failure, 0 on success</returns>
		public short GetCMECURIRDQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
		{
			Hashtable newFTCodeHashtable = new Hashtable();
			IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
			IDictionaryEnumerator objScripExchangeSymbolEnumerator = m_objCMECURIRDExchangeSymbolHashTable.GetEnumerator();
			CLINKLIST objLinkListCMECURIRDScripMaster = new CLINKLIST();
			int nFTCode = 0;
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo;
			int nSessionIndicator = 0;
			double dbStrikePrice = 0;
			string strOptionType = f_strOptionType;
			string strExchSymbol = "";
			// Both "N/A" and an empty option type mean no option type, and the key text for that
			// is "XX".
			if (strOptionType == "N/A" || strOptionType == "")
				strOptionType = "XX";

			while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
			{
				string strKeySymbol = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
				if (m_objCMECURIRDExchangeSymbolHashTable.Contains(f_strSymbol))
				{
					strExchSymbol = m_objCMECURIRDExchangeSymbolHashTable[f_strSymbol].ToString();
				}
				else
				{
					strExchSymbol = f_strSymbol;
				}

				if (strKeySymbol.StartsWith(strExchSymbol))
				{
					nFTCode = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
					if (!(newFTCodeHashtable.Contains(nFTCode.ToString())))
					{
						newFTCodeHashtable.Add(nFTCode.ToString(), nFTCode);
					}
				}
			}

			if (newFTCodeHashtable.Count == 0)
			{
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}

			IDictionaryEnumerator objNewFTCode = newFTCodeHashtable.GetEnumerator();
			while (objNewFTCode.MoveNext())
			{
				int nNewFTCode = (int)objNewFTCode.Value;
				string strCMECURIRDKey = "";
				// The caller's instrument and session go straight into the portfolio key, so they
				// must use the same text stored at load time.
				if (CreatePortfolioKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, f_strInstrument, f_nSessionIndicator, strOptionType, ref strCMECURIRDKey) == -1)
				{
					CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOQuickWatch()", "CreatePortfolioKey() Failed.", (short)LogLevel.ERROR);
					return (short)CCommonConstants.enumErrorCodes.FAILURE;
				}

				/* Create CMECURIRD Scrip Detail Object */
				string strCMECURIRDScripInfoKey = "";
				if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nNewFTCode, ref strCMECURIRDScripInfoKey) != -1)
				{
					CCMECURIRDScripDetail objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
					if (IsKeyExist(strCMECURIRDScripInfoKey) == 1)
					{
						objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
					}
					CLINKLIST objLinkListCMECURIRDScripMasters = new CLINKLIST();
					Hashtable objCMEFilteredSymbolAndFTCodeList = new Hashtable();
					if (m_objCMECURIRDFilteredHashTable.Contains(strCMECURIRDKey))
					{
						objCMEFilteredSymbolAndFTCodeList = (Hashtable)m_objCMECURIRDFilteredHashTable[strCMECURIRDKey];
					}
					if (objCMEFilteredSymbolAndFTCodeList.Count != 0)
					{
						IDictionaryEnumerator objCMEFilteredSymbolAndFTCodeListEnumerator = objCMEFilteredSymbolAndFTCodeList.GetEnumerator();
						while (objCMEFilteredSymbolAndFTCodeListEnumerator.MoveNext())
						{
							byte[] btExchangeSymbol = (byte[])objCMEFilteredSymbolAndFTCodeListEnumerator.Value;
							objTickerPlantCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
							if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(nNewFTCode, btExchangeSymbol, objTickerPlantCMECURIRDScripInfo) != -1)
							{
								string strCMECURIRDScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol);
								string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
								string strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);
								// nSessionIndicator now holds the record's session, which is
								// compared with the caller's below.
								nSessionIndicator = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;

								// An empty strike with FUTURE asks for an exact future: same
								// symbol, same session, no option type, same expiry, and a display
								// symbol equal to the request ignoring case.
								if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
								{
									if ((strCMECURIRDScripDetailSymbol.Equals(strExchSymbol)) && (f_nSessionIndicator == nSessionIndicator) && (strOptionType == "XX") &&
									   (f_nExpiryDate == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate) && (strCMECURIRDScripDetailExchangeSymbol.ToUpper() == f_strSymbol.ToUpper()))
									{
										f_objTickerPlantCMEScripInfo = objTickerPlantCMECURIRDScripInfo;
										// break leaves only the bucket loop. Later FT codes are
										// still searched, and a later match replaces the output
										// reference.
										break;
									}
								}
								else
								{
									double dbStrikPrice = 0;
									if (f_strStrikePrice != "")
									{
										dbStrikPrice = Convert.ToDouble(f_strStrikePrice);
										dbStrikePrice = 0;
										if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
										{
											dbStrikePrice = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
										}
										if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
										{
											dbStrikPrice = Math.Round(dbStrikPrice * (Math.Pow(10, objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier)));
										}
									}

									// An option match needs the same symbol, an option type
									// starting with the requested one, the same expiry and
									// session, and a display symbol equal to the request ignoring
									// case.
									if ((strCMECURIRDScripDetailSymbol.Equals(strExchSymbol)) && (strCMECURIRDScripDetailOptionType.StartsWith(strOptionType)) && (dbStrikePrice == dbStrikPrice)
												&& (f_nExpiryDate == objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate) && (f_nSessionIndicator == nSessionIndicator)
												&& (strCMECURIRDScripDetailExchangeSymbol.ToUpper() == f_strSymbol.ToUpper()))
									{
										f_objTickerPlantCMEScripInfo = objTickerPlantCMECURIRDScripInfo;
										break;
									}
								}
							}
						}
					}
				}
			}
			// Success is returned whether or not a record was found. Callers detect a match by
			// whether the output reference changed.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the CMECUR Strike Price Records from the Hash Table given Symbol,Instrument,OptionType,Sessionindicator and Expiry Date
		/// </summary>
		/// <param name="f_strSymbol">Symbol</param>
		/// <param name="f_strInstrument">Instrument</param>
		/// <param name="f_strOptionType">Option Type</param>
		/// <param name="f_nSessionIndicator">SessionIndicator</param>
		/// <param name="f_nExpiryDate">ExpiryDate</param>
		/// <param name="f_nArrayStrikePrices">Container to contain the list of CMECUR Strike price Records</param>
		/// <returns></returns>
		public short GetCMECURIRDStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
		{
			int nFTCodes = 0;

			string strExchSymbol = "";
			// The request must be an upper-case display key known to the table; otherwise
			// strExchSymbol stays empty and normally no FT code is found.
			if (m_objCMECURIRDExchangeSymbolHashTable.Contains(f_strSymbol))
			{
				strExchSymbol = m_objCMECURIRDExchangeSymbolHashTable[f_strSymbol].ToString();
			}
			// Only OPTION requests look up an FT code. Any other instrument skips straight to the
			// sort and returns success.
			if (f_strInstrument == "OPTION")
			{
				IDictionaryEnumerator objScripSymbolFTCodeHashTableEnumerator = m_objCMECURIRDSymbolAndFTCodeHashTable.GetEnumerator();
				while (objScripSymbolFTCodeHashTableEnumerator.MoveNext())
				{
					string strKeySymbol = (string)objScripSymbolFTCodeHashTableEnumerator.Key;
					// The first symbol equal to the mapped one in hash order supplies the FT code;
					// since each symbol is stored once, there is at most one.
					if (strKeySymbol.Equals(strExchSymbol))
					{
						nFTCodes = (int)objScripSymbolFTCodeHashTableEnumerator.Value;
						break;
					}
				}
			}

			// FT code 0 is treated as not found.
			if (nFTCodes != 0)
			{
				string strCMECURIRDScripInfoKey = "";
				double dbStrikePrices = 0;
				if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, nFTCodes, ref strCMECURIRDScripInfoKey) == -1)
				{
					return (short)CCommonConstants.enumErrorCodes.FAILURE;
				}
				CCMECURIRDScripDetail objCMECURIRDScripDetail = (CCMECURIRDScripDetail)(m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey]);
				CLINKLIST objCMECURIRDDetailRecords = new CLINKLIST();
				objCMECURIRDScripDetail.GetCMECURIRDDetailRecords(objCMECURIRDDetailRecords);

				/* Copy the contents from the Linked List Container to an Array List
				 * This ensures that Only the required values are sent to the caller function */
				for (int nIndex = 0; nIndex < objCMECURIRDDetailRecords.GetNoOfNodes(); nIndex++)
				{
					CTickerPlantCMEScripInfo objCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
					objCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)objCMECURIRDDetailRecords.GetNode(nIndex);
                    string strCMECURCompContracts = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol).ToUpper();
					string strCMECURScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
					strCMECURScripDetailExchangeSymbol = strCMECURScripDetailExchangeSymbol.Substring(strCMECURScripDetailExchangeSymbol.LastIndexOf(':') + 1);
					string strCMECURIRDScripDetailOptionType = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
					if (f_strOptionType == strCMECURIRDScripDetailOptionType)
					{
						int nsessionIndicator = objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
						// The record's upper-cased display symbol must equal the request exactly,
						// along with session and expiry, so the request must already be
						// upper-case.
						if ((f_nSessionIndicator == nsessionIndicator) && (f_nExpiryDate == objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate) && (f_strSymbol == strCMECURCompContracts))
						{
							// For example, raw 12345 with multiplier 2: rounding 12345 to 2 places
							// gives 12345, times 0.01 gives 123.45, rounding to 2 places keeps
							// 123.45, and the text is "123.450000".
							dbStrikePrices = ((Math.Round((Math.Round((double)objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1, (int)objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier)) * (1 / Math.Pow(10, objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier)), (int)objCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier)));
							string strStrikePrice = dbStrikePrices.ToString("0.000000");
							// Strikes are deduplicated by their six-decimal text, so two records
							// that round to the same value give one entry.
							if (!(f_nArrayStrikePrices.Contains(strStrikePrice)))
							{
								f_nArrayStrikePrices.Add(strStrikePrice);
							}
						}
					}
				}
			}
			if (f_nArrayStrikePrices.Count > 0)
			{
				// The strikes are sorted by numeric value, so "9.000000" sorts before
				// "10.000000".
				f_nArrayStrikePrices.Sort(new CCMECURFAOScripInfo.CStrikePriceComparer());
			}
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}
        
		/// <summary>
		/// This function is used to convert the class to a structure
		/// </summary>
		/// <param name="f_objTickerPlantCMECURIRDScripInfo">Scrip Class Reference</param>
		/// <param name="f_stInfoFeedCMECURIRDScripinfo">Scrip Struct</param>
		/// <returns> 0 on success</returns>
		private short ConvertClassToStructInfo(CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo, ref tagInfoFeedCMEScripInfo f_stInfoFeedCMECURIRDScripinfo)
		{
			// The reverse of ConvertStructToClassInfo. Each array field of the struct is freshly
			// allocated at the same width that conversion copies, so the marshaled record has the
			// same layout the reader expects.
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			// The struct's arrays are new here and share nothing with the class, so later changes
			// to the class object do not reach the marshaled bytes.
			f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCMECURIRDScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.FTCode = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.Symbol = new byte[21];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.Symbol, 0, 21);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.OptionType = new byte[3];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.OptionType, 0, 3);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRealTimeProcessFlag;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate;
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.Description = new byte[101];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.Description, 0, 101);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ShortSymbol = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ShortSymbol, 0, 11);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.UniqueSymbol = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.UniqueSymbol, 0, 26);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExchangeDescription = new byte[101];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.ExchangeDescription, 0, 101);
			f_stInfoFeedCMECURIRDScripinfo.ScripDetail.DisplaySymbol = new byte[51];
			Buffer.BlockCopy(f_objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedCMECURIRDScripinfo.ScripDetail.DisplaySymbol, 0, 51);

			return 0;
		}

		/// <summary>
		/// This function is used to Write the changed CMECURIRD Scrips to the local data file
		/// </summary>
		/// <returns>-1 in case of failure else 0</returns>
		public short WriteCMECURIRDScrip()
		{
			try
			{
				// Writes go through the stream that GetCMECURIRDScripMasterFileInfo reads from. If
				// that stream does not allow writing, Write throws NotSupportedException, and the
				// catch below turns it into failure.
				FileStream l_WriteFileCMECURIRD = CGetCMECURIRDScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURIRD;
				/* Loop through for each updated Key */
				IDictionaryEnumerator objUpdatedKeyHashTableEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
				while (objUpdatedKeyHashTableEnumerator.MoveNext())
				{
					// The queue key includes the exchange symbol, so it identifies one record
					// inside its FT code's detail object.
					string strKey = objUpdatedKeyHashTableEnumerator.Key.ToString();
					CTickerPlantCMEScripInfo ashTableEnumeratorCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
					ashTableEnumeratorCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)objUpdatedKeyHashTableEnumerator.Value;
					string strCMECURIRDScripKey = "";
					if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, ashTableEnumeratorCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, ref strCMECURIRDScripKey) == -1)
					{
						CErrorLog.WriteLog("CMEScripInfo.cs", " WriteCMECURFAOScrip()", " CreateKey() Failed.", (short)LogLevel.ERROR);
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}
					if (m_objCMECURIRDScripInfoHashtable.ContainsKey(strCMECURIRDScripKey))
					{
						/* Get CMECURIRD Scrip Detail Object */
						CCMECURIRDScripDetail objCMECURIRDScripDetail = (CCMECURIRDScripDetail)m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripKey];
						int nRecordNo = 0;
						// The detail object supplies the record number stored for this key, and it
						// replaces the number carried by the queued record.
						if (objCMECURIRDScripDetail.GetCMECURIRDScripDetail(strKey, ref nRecordNo) != -1)
						{
							/* Get the record number for the Given CMECURIRD Key */
							if (ashTableEnumeratorCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo != nRecordNo)
							{
								ashTableEnumeratorCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = nRecordNo;
							}
							tagInfoFeedCMEScripInfo stInfoFeedCMECURIRDScripInfo = new tagInfoFeedCMEScripInfo();
							ConvertClassToStructInfo(ashTableEnumeratorCMECURIRDScripInfo, ref stInfoFeedCMECURIRDScripInfo);
							// The struct is marshaled into a byte array of its native size, the
							// same size used when reading, so each record fills exactly one slot.
							int nBufSize = Marshal.SizeOf(stInfoFeedCMECURIRDScripInfo);
							byte[] objData = new byte[nBufSize];
							IntPtr ptrManagedData = Marshal.AllocCoTaskMem(objData.Length);
							Marshal.StructureToPtr(stInfoFeedCMECURIRDScripInfo, ptrManagedData, true);
							Marshal.Copy(ptrManagedData, objData, 0, objData.Length);
							Marshal.FreeCoTaskMem(ptrManagedData);
							// Record n starts at (n - 1) * size; with 400-byte records, record 3
							// is written at offset 800. A record number of 0 gives a negative
							// offset, which Seek rejects with an exception that the catch turns
							// into failure.
							l_WriteFileCMECURIRD.Seek((ashTableEnumeratorCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo - 1) * nBufSize, SeekOrigin.Begin);
							l_WriteFileCMECURIRD.Write(objData, 0, nBufSize);
						}
					}
					else
					{
						// A queued record whose FT code has no detail object stops the whole
						// write. The queue is not cleared, so the next call tries every entry
						// again, including those already written.
						CErrorLog.WriteLog("CMEScripInfo.cs", "  WriteCMECURFAOScrip()", "Key does not exist in Hash", (short)LogLevel.ERROR);
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}
				}
				// The queue is emptied only after every entry was written, so a failure part-way
				// keeps all entries for the next call.
				m_objUpdatedKeyHashTable.Clear();
				return (short)CCommonConstants.enumErrorCodes.SUCCESS;
			}
			catch (Exception)
			{
				// Any exception, from seeking, writing or marshaling, becomes failure and leaves
				// the queue intact.
				return (short)CCommonConstants.enumErrorCodes.FAILURE;
			}
		}

		/// <summary>
		/// This function is used to update the time parameters and record numbers from the scrip list
		/// </summary>
		/// <param name="f_objCMECURIRDScripMasterList">Give a Linklist Obj</param>
		/// <returns>-1 in case of failure, else 0</returns>
		public short ModifyTimeParameterForCMECURIRDScripMasterFileInfo(CLINKLIST f_objCMECURIRDScripMasterList, TransferType f_enumtransferType)
		{
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo = null;

			// Follows the same record-number and counter rules as LoadCMECURIRDScripMasterFileInfo
			// but indexes nothing. It also processes nodes whose RealTimeProcessFlag is 0.
			int nNoOfNodes = f_objCMECURIRDScripMasterList.GetNoOfNodes();
			if (f_enumtransferType == TransferType.COMPLETE_FILE_TRANSFER)
			{
				m_nRecordNo = 0;
			}

			/* Loop through */
			for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
			{
				//If the Link List Node contains the first node then start from the first node
				if (nIndex == 0)
				{
					objTickerPlantCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURIRDScripMasterList.GetFirstNode();
				}

				//else read the records sequentially
				else
				{
					objTickerPlantCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURIRDScripMasterList.GetNextNode();
				}
				//Make sure that ScripDetail is valid
				if (objTickerPlantCMECURIRDScripInfo != null)
				{
					if (nIndex == 0)
					{
						// Unlike the load loop, the minimum is seeded from node 0 whenever that
						// node is non-null, whether or not it is active.
						m_nMinTime = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
					}

					if (f_enumtransferType == TransferType.COMPLETE_FILE_TRANSFER)
					{
						// With a complete transfer, a node's record number is again its position
						// plus one, so renumbering here keeps the file slots used by
						// WriteCMECURIRDScrip in step with list order.
						objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = nIndex + 1;
						m_nRecordNo++;
					}
					else if (f_enumtransferType == TransferType.SELECTIVE_FILE_TRANSFER)
					{
						objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					// Both bounds take in every non-null node, so after this call they cover the
					// whole list, not just the active records.
					if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
					{
						m_nMaxLastUpdatetime = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
					}

					if (objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime < m_nMinTime)
					{
						m_nMinTime = objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
					}
				}/* Valid */
			}/* Loop through */

			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This functin is used to add the CME CUR-IRD Scrips in to the Intern available Hash
		/// </summary>
		/// <param name="f_objCMECURIRDScripMasterList"> refernce to CME CURIRD Scrip List</param>
		/// <returns>-1 in case of failure, else 0</returns>
		public short AddInChangeCMECURIRDRecordsHash(CLINKLIST f_objCMECURIRDScripMasterList)
		{
			CTickerPlantCMEScripInfo objTickerPlantCMECURIRDScripInfo = null;
			int nNoOfNodes = f_objCMECURIRDScripMasterList.GetNoOfNodes();
			for (int nIndex = 0; nIndex < nNoOfNodes; nIndex++)
			{
				//If the Link List Node contains the first node then start from the first node
				if (nIndex == 0)
				{
					objTickerPlantCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURIRDScripMasterList.GetFirstNode();
				}

				//else read the records sequentially
				else
				{
					objTickerPlantCMECURIRDScripInfo = (CTickerPlantCMEScripInfo)f_objCMECURIRDScripMasterList.GetNextNode();
				}
				//Make sure that ScripDetail is valid
				if (objTickerPlantCMECURIRDScripInfo != null)
				{
					string strCMECURIRDScripInfoKey = "";
					// The queue key comes from the detail class's own CreateKey with the
					// exchange-symbol bytes, so WriteCMECURIRDScrip can hand it back to the detail
					// object to get the record number.
					if (CCMECURIRDScripDetail.CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CHARACTERISTIC_RECORD, objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, objTickerPlantCMECURIRDScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, ref strCMECURIRDScripInfoKey) == -1)
					{
						CErrorLog.WriteLog("CMEScripInfo.cs", " AddInChangeCMECURIRDRecordsHash()", " CreateKey() Failed.", (short)LogLevel.ERROR);
						return (short)CCommonConstants.enumErrorCodes.FAILURE;
					}

					//Add the key to the hash if the value does not exist
					if (!m_objUpdatedKeyHashTable.Contains(strCMECURIRDScripInfoKey))
					{
						m_objUpdatedKeyHashTable.Add(strCMECURIRDScripInfoKey, objTickerPlantCMECURIRDScripInfo);
					}
				}/* Valid */
			}/* Loop through */

			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// This function is used to retrieve the GetQuote CME IRD Scrip Record Given the object of CGetQuoteScripDataInfo;
		/// </summary>
		/// <param name="f_nFTCode">input params</param>
		/// <param name="f_btExchangeSymbol">input params</param>
		/// <param name="f_objGetQuoteScripDataInfo">On output will contain the CME IRD Scrip record</param>
		/// <returns>-1 on failure, 0 on success</returns>
		public short GetCMEIRDGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			IDictionaryEnumerator objScripCMECURIRDHashTableEnumerator = m_objCMECURIRDScripInfoHashtable.GetEnumerator();
			CLINKLIST objLinkListCMECURIRDScripMaster = new CLINKLIST();
			string strQExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

			/* Create CMECURIRD Scrip record key */
			string strCMECURIRDScripInfoKey = "";
			// This key is built with the CURFUT_RECORD instrument type, so only a detail object
			// stored under that type's key is searched.
			if (CreateKey((int)CCommonConstants.enumSegment_Index.CME_SEGMENT_ID, (int)CCommonConstants.enumScrip_Instrument_Type.CURFUT_RECORD, f_nFTCode, ref strCMECURIRDScripInfoKey) == -1)
			{
				CErrorLog.WriteLog("CMEScripInfo.cs", "  GetCMEIRDGetQuoteScripInfo()", "CreateKey() Failed.", (short)LogLevel.ERROR);
			}
			CCMECURIRDScripDetail objCMECURIRDScripDetail;

			string strCMECURIRDScripDetailExchangeSymbol = "";

			// A missing key leaves the local list empty, so the output object is not changed and
			// success is still returned.
			if (m_objCMECURIRDScripInfoHashtable.ContainsKey(strCMECURIRDScripInfoKey))
			{
				objCMECURIRDScripDetail = new CCMECURIRDScripDetail();
				objCMECURIRDScripDetail = (CCMECURIRDScripDetail)m_objCMECURIRDScripInfoHashtable[strCMECURIRDScripInfoKey];
				objCMECURIRDScripDetail.GetCMECURIRDDetailRecords(objLinkListCMECURIRDScripMaster);
			}
			CTickerPlantCMEScripInfo objTempScripInfo = new CTickerPlantCMEScripInfo();
			for (int nIndex = 0; nIndex < objLinkListCMECURIRDScripMaster.GetNoOfNodes(); nIndex++)
			{
				objTempScripInfo = new CTickerPlantCMEScripInfo();
				objTempScripInfo = (CTickerPlantCMEScripInfo)objLinkListCMECURIRDScripMaster.GetNode(nIndex);
				if (objTempScripInfo != null)
				{
					strCMECURIRDScripDetailExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTempScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
					// A record matches only on an equal FT code and equal exchange-symbol text.
					// Its first and last delivery dates go into the caller's object, and the
					// search stops at the first match.
					if ((f_nFTCode == objTempScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode) && (strQExchangeSymbol == strCMECURIRDScripDetailExchangeSymbol))
					{
						f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = objTempScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate;
						f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = objTempScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate;
						break;
					}
				}
			}
			// Success is returned whether or not a match was found; callers cannot tell the two
			// cases apart from the return value.
			return (short)CCommonConstants.enumErrorCodes.SUCCESS;
		}
		#endregion

	}
	#endregion
}
