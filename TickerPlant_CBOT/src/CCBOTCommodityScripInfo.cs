/*
 * Keeps an in-memory index of CBOT commodity scrip master records and answers symbol, contract,
 * expiry and strike lookups from it. GetCBOTCommodityScripMasterFileInfo reads fixed-size binary
 * records from a master file into a CLINKLIST. LoadCBOTCommodityScripMasterFileInfo then passes
 * each flagged record through three steps that fill five lookup Hashtables. The portfolio-style
 * queries all work the same way: they collect FT codes from the symbol table, build a portfolio
 * key to reach the stored exchange symbols, fetch each full record from the
 * CCBOTCommodityScripDetail held under the FT-code key, and filter on symbol, session, instrument,
 * option type, expiry and strike. Changed records from a periodic transfer are queued by
 * AddInChangeRecordsHash and written back in place by WriteCBOTCommodityScrip, which places each
 * record by the record number its detail object holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// The tables are keyed as follows. The scrip table maps segment|instrument type|FT code to one
    /// CCBOTCommodityScripDetail. The symbol table maps a trimmed symbol to the first FT code seen
    /// for it. The filtered table maps a six-part portfolio key to an inner Hashtable of trimmed
    /// exchange symbol to raw exchange-symbol bytes. The exchange-symbol table maps a display name
    /// such as "ABC K9" to its symbol "ABC". The second exchange-symbol table maps each full
    /// trimmed exchange symbol to its FT code. The updated-key table holds queued changed records.
    /// </summary>
    public class CCBOTCommodityScripInfo
    {
        /// <summary>
        /// Hashtable which stores CCBOTCommodityScripDetail Class objects against 
        ///their respective keys. Key = f_nSegmentId|f_nInstrumentType|f_nFTCode
        /// </summary>
        Hashtable m_objCBOTCommodityScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Hashtable which stores Symbol Vs FTCodes.
        /// This Hashtable has been created to fasten the retrival of InitialDump & 
        /// to avoide iteration of m_objCBOTCommodityScripInfoHashtable.
        /// </summary>
        Hashtable m_objCBOTCommoditySymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Hashtable which stores Portfolio key Vs Exchange Symbols.
        /// This Hashtable acts as a Filter for Symbol,instrument and optionType
        /// </summary>
        Hashtable m_objCBOTCommodityFilteredHashTable = new Hashtable();
        /// <summary>
        /// To Store ExchangeSymbolCases.
        /// </summary>
        Hashtable m_objCBOTCommodityExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// exchange symbol to FT code.
        /// </summary>
        Hashtable m_objCBOTCommodityExchangeSymbolHashTable1 = new Hashtable();
        /// <summary>
        /// Hashtable which stores updated RecordNo and key after the hourly/5 min master transfer
        /// </summary>
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Running record counter, passed by reference into
        /// CCBOTCommodityScripDetail.UpdateCBOTCommodityScripDetail. An Initial load resets it to 0
        /// and adds one per flagged record, so after loading five flagged records it holds 5. A
        /// Period load sets it to -1 before each record.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Smallest LastUpdateTime seen in the latest load. Each load seeds it from its first
        /// record: the first flagged record in LoadCBOTCommodityScripMasterFileInfo, or node 0 in
        /// ModifyTimeParameterForCBOTCommodityScripMasterFileInfo. After that it is only lowered.
        /// Before any load it is 0.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Largest LastUpdateTime seen. It starts at 0 and only rises. Nothing in this class resets
        /// it, Cleanup included, so it spans every load made on this instance.
        /// </summary>
        private int m_nMaxLastUpdatetime;

        /// <summary>
        /// This method clears all the Hashtables. This method is invoked when the application is being closed.
        /// </summary>
        /// <returns>0/1</returns>
        public short Cleanup()
        {
            // Empties all six tables but leaves the record counter and the min and max times as
            // they were, so a later load starts from those old values. Always returns 0.
            m_objCBOTCommodityScripInfoHashtable.Clear();
            m_objCBOTCommoditySymbolAndFTCodeHashTable.Clear();
            m_objCBOTCommodityFilteredHashTable.Clear();
            m_objCBOTCommodityExchangeSymbolHashTable.Clear();
            m_objCBOTCommodityExchangeSymbolHashTable1.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// This method returns maximum lastupdated time from cbot commoditymaster
        /// This time is stored with user
        /// </summary>
        /// <returns></returns>
        public int GetCommodityMaxLastUpdateTime()
        {
            // The value covers every record handled by this instance since it was created, because
            // nothing here lowers it.
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// This method returns minimum lastupdated time from cbot commoditymaster
        /// This time is used while calling hourly transfer.
        /// </summary>
        /// <returns></returns>
        public int GetCommodityMinLastUpdateTime()
        {
            // Gives the minimum of the latest load. It is 0 if no load has run yet.
            return m_nMinTime;
        }

        /// <summary>
        /// This method Validates File Size Integrity.
        /// </summary>
        /// <param name="f_nFileSize"></param>
        /// <returns></returns>
        public short CheckFileSizeIntegrityCommodity(long f_nFileSize)
        {
            // A valid master file holds only whole records. With a record size of S bytes, a file
            // of 3S bytes passes (0) and one of 3S + 1 bytes fails (-1). An empty file also
            // passes, since 0 % S is 0. S is the marshalled size of tagInfoFeedCBOTScripInfo, the
            // same size the read and write paths use per record.
            if (f_nFileSize % System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedCBOTScripInfo()) == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// This method updates the CCBOTCommodityScripDetail Class object if Key already present in Hashtable
        /// else inserts key and CCBOTCommodityScripDetail Class object in Hashtable.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTCommodityScripInfo"></param>
        /// <returns></returns>
        private short AddOrUpdateCBOTCommodityScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            // Adds one record to the main index. The max and min update times are widened before
            // the key is built, so they include the record even if a later step fails. All
            // contracts sharing an FT code live under one CCBOTCommodityScripDetail. An existing
            // detail receives the record through UpdateCBOTCommodityScripDetail; otherwise a new
            // detail is created, filled and stored. Returns -1 only when the key cannot be built.
            string l_strKey = "";
            if (f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            }
            // This only lowers the minimum. LoadCBOTCommodityScripMasterFileInfo seeds the minimum
            // from the batch's first flagged record before this runs; without that seed it would
            // stay at 0.
            if (f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            }

            // For FT code 101 the key is "<segment>|<instrument type>|101", built from the
            // COMMODITY market type and the CBOT commodity instrument type. Every lookup here
            // rebuilds exactly this key from an FT code to reach the detail object.
            if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " AddOrUpdateCBOTCommodityScrip()", "CreateKey() Failed.", (short)EnumErrorLevel.ERROR);
                return -1;
            }
            CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail;
            // A key already in the table keeps its detail object. The new record is handed to that
            // object, so one FT code can gather many contracts with different exchange symbols or
            // expiries.
            if (1 == IsKeyExist(l_strKey))
            {
                l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                if (l_objCBOTCommodityScripDetail != null)
                {
                    // m_nRecordNo goes by reference, so UpdateCBOTCommodityScripDetail may read
                    // the counter and change it for this and later records.
                    l_objCBOTCommodityScripDetail.UpdateCBOTCommodityScripDetail(f_objTickerPlantCBOTCommodityScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // A new FT code gets a detail object that receives the record before it is stored,
                // so this path never stores an unfilled detail.
                l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (l_objCBOTCommodityScripDetail != null)
                {
                    l_objCBOTCommodityScripDetail.UpdateCBOTCommodityScripDetail(f_objTickerPlantCBOTCommodityScripInfo, ref m_nRecordNo);
                    m_objCBOTCommodityScripInfoHashtable.Add(l_strKey, l_objCBOTCommodityScripDetail);
                    // For each symbol, the first FT code seen wins. A symbol already present keeps
                    // its FT code.
                    if (0 == IsSymbolKeyExist(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol)))
                    m_objCBOTCommoditySymbolAndFTCodeHashTable.Add(CCommonFunctions.RemoveTrailingNullChar
                                                                        (f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol),
                                                                    f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode);

                }
            }
            // This step runs whether the FT key was new or not. The full trimmed exchange symbol
            // is mapped to its FT code once, and a later record with the same exchange symbol
            // keeps the first FT code. GetCBOTCommoditySymbolAndFTCode lists this table.
            if (!m_objCBOTCommodityExchangeSymbolHashTable1.Contains(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol)))
            {
                m_objCBOTCommodityExchangeSymbolHashTable1.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol), 
                                                               f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode);
            }
           return 0;

        }
        /// <summary>
        /// This method creates key and inserts in Hashtable based on Symbol & FTCode.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTCommodityScripInfo"></param>
        /// <returns></returns>
        private short AddOrUpdateCBOTCommodityFilteredScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            // Indexes a record under its portfolio key, so lookups can go from FT code,
            // instrument, session and option type straight to the matching exchange symbols.
            String l_strKey = "";
            Hashtable l_objCommoditySymbolAndFTcodeHashtable;
            string l_strInstrument = "";
            // Trailing null bytes are removed before the prefix test, and the same trimmed text
            // becomes the key of the inner table.
            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
            // The instrument word comes from the first character of the exchange symbol: "F" gives
            // FUTURE, "O" gives OPTION, and any other character leaves it empty. Lookups always
            // build keys with a nonempty instrument, so they do not reach records indexed with an
            // empty one.
            if (l_strExchangeSymbol.StartsWith("F"))
            { l_strInstrument = "FUTURE"; }
            else if (l_strExchangeSymbol.StartsWith("O"))
            { l_strInstrument = "OPTION"; }
            // For FT code 101, an exchange symbol starting with "O", session 1 and option type
            // "C", the key ends in "|101|OPTION|1|C". The option type is the record's stored text.
            // Lookups replace an empty requested type with "XX", so a record is reached only when
            // its stored type equals the requested text.
            if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode,
                                        l_strInstrument,
                                        f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator,
                                        CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType),
                                         ref l_strKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " AddOrUpdateCBOTCommodityFilteredScrip()", " CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                return -1;
            }
            // Within one portfolio key the inner table holds each trimmed exchange symbol once,
            // and a second record with the same exchange symbol adds nothing. The value stored is
            // the record's raw byte array, which lookups pass back to GetCBOTCommodityScripDetail
            // to find that exact contract.
            if (1 == IsSymbolAndFTCodeKeyExist(l_strKey))
            {
                l_objCommoditySymbolAndFTcodeHashtable = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strKey];
                if (l_objCommoditySymbolAndFTcodeHashtable != null)
                {   
                    if (!l_objCommoditySymbolAndFTcodeHashtable.Contains(l_strExchangeSymbol))
                    {
                        l_objCommoditySymbolAndFTcodeHashtable.Add(l_strExchangeSymbol, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                        m_objCBOTCommodityFilteredHashTable[l_strKey] = l_objCommoditySymbolAndFTcodeHashtable;
                    }
                }
            }
            else
            {
                // The first record for a portfolio key creates that key's inner table, with this
                // exchange symbol as its only entry.
                l_objCommoditySymbolAndFTcodeHashtable = new Hashtable();
                l_objCommoditySymbolAndFTcodeHashtable.Add(l_strExchangeSymbol, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                m_objCBOTCommodityFilteredHashTable.Add(l_strKey, l_objCommoditySymbolAndFTcodeHashtable);
            }
            return 0;

        }
        /// <summary>
        /// This method creates key and inserts in Hashtable based on Symbol & FTCode.
        /// </summary>
        /// <param name="f_objTickerPlantCBOTCommodityScripInfo"></param>
        /// <returns></returns>
        private short AddOrUpdateCBOTCommoditySymbolAndFTCode(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            // Builds the display name used by the symbol lookups. It takes the part of the
            // exchange symbol after its last ':', cuts it at its first backslash, and puts it
            // after the symbol and a space. For symbol "ABC" and exchange symbol "O:XYZ:K9\2", the
            // part after ':' is "K9\2", the cut gives "K9", and the name is "ABC K9". With no ':'
            // the whole exchange symbol is used; with no backslash nothing is cut.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

            l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
            int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
            if (l_nIndex != -1)
            {
                // Replacing backslashes with spaces does not change the length, so the cut at
                // l_nIndex still ends just before the first backslash.
                l_strExchangeSymbol = l_strExchangeSymbol.Replace("\\", " ").Substring(0, l_nIndex);
            }
            l_strExchangeSymbol = l_strSymbol + " " + l_strExchangeSymbol;

            // The symbol may already be mapped by AddOrUpdateCBOTCommodityScrip. Both paths keep
            // the first FT code seen for a symbol.
            if (IsSymbolKeyExist(l_strSymbol) == 0)
            {
                m_objCBOTCommoditySymbolAndFTCodeHashTable.Add(l_strSymbol, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode);
            }
            // The display name maps back to the plain symbol. GetExpiryDates,
            // GetCBOTCommodityQuickWatch and the contract lookup use this to turn "ABC K9" back
            // into "ABC". The first record producing a name sets its entry.
            if (IsKeyExistsInExchangeSymbolHash(l_strExchangeSymbol) == 0)
            {
                m_objCBOTCommodityExchangeSymbolHashTable.Add(l_strExchangeSymbol, l_strSymbol);
            }
            return 0;

        }

        /// <summary>
		/// This Method reads tagInfoFeedCBOTScripInfo records from the master file into the LinkList.
        /// </summary>
		/// <param name="f_strFileName"></param>
		/// <param name="f_objCBOTScripMasterList"></param>
		/// <returns>0/1</returns>
        public short GetCBOTCommodityScripMasterFileInfo(string f_strFileName,
													 CLINKLIST f_objCBOTScripMasterList)
        {
            // Reads a master file from the MarketViewTerminalMasters folder under the startup
            // path, creating the folder if it is missing. It appends one CTickerPlantCBOTScripInfo
            // per fixed-size record to f_objCBOTScripMasterList, and the list is not cleared
            // first. Always returns 0. When CBOTCommodityScripMaster.dat is absent, the list is
            // left unchanged.
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo;
            System.IO.FileStream l_objStreamReader;
            object l_objObject;

			string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";

			if (l_strFilePath != null && !System.IO.Directory.Exists(l_strFilePath))
			{
				//Create Directory if it doesnt exist
				System.IO.Directory.CreateDirectory(l_strFilePath);
			}

			if (!l_strFilePath.EndsWith("\\"))
			{
				l_strFilePath += "\\";
			}
            // Folder and file name are joined with a single backslash between them.
            string l_strFileName = l_strFilePath + f_strFileName;
            
            // The main commodity master is read through the stream held by the
            // CGetCBOTCommodityScripFromFile singleton, not a new one. That stream is rewound to
            // the start and left open, because WriteCBOTCommodityScrip later writes changed
            // records through the same object.
            if (f_strFileName == "CBOTCommodityScripMaster.dat")
            {                
				if (!System.IO.File.Exists(l_strFileName))
				{
					return 0;
				}
                l_objStreamReader = CGetCBOTCommodityScripFromFile.GetObj_CGetCBOTCommodityScripFromFile().l_ReadFileCBOTCommodity;
                l_objStreamReader.Seek(0, System.IO.SeekOrigin.Begin);
                // The buffer is exactly one record long. Each pass reads the next record, and the
                // loop ends when Read returns 0 at end of file.
                byte[] l_bybuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedCBOTScripInfo())];
                while (l_objStreamReader.Read(l_bybuffer, 0, l_bybuffer.Length) > 0)
                {
                    tagInfoFeedCBOTScripInfo l_stInfoFeedChangecbotfxidxScripMasterinfoheader = new tagInfoFeedCBOTScripInfo();				
                    l_objTickerPlantCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();
                    // The bytes pass through unmanaged memory. They are copied into a block from
                    // AllocCoTaskMem, PtrToStructure builds the managed struct from that block,
                    // DestroyStructure releases anything the marshaller allocated inside it, and
                    // FreeCoTaskMem releases the block itself. A fresh struct and info object are
                    // made per record, so list nodes do not share objects.
                    IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(l_stInfoFeedChangecbotfxidxScripMasterinfoheader));
                    System.Runtime.InteropServices.Marshal.Copy(l_bybuffer, 0, ptr, (int)System.Runtime.InteropServices.Marshal.SizeOf(l_stInfoFeedChangecbotfxidxScripMasterinfoheader));
                    l_objObject = System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, l_stInfoFeedChangecbotfxidxScripMasterinfoheader.GetType());
                    l_stInfoFeedChangecbotfxidxScripMasterinfoheader = (tagInfoFeedCBOTScripInfo)l_objObject;
                    System.Runtime.InteropServices.Marshal.DestroyStructure(ptr, l_stInfoFeedChangecbotfxidxScripMasterinfoheader.GetType());
                    ConvertStructToClassInfo(l_stInfoFeedChangecbotfxidxScripMasterinfoheader, l_objTickerPlantCBOTCommodityScripInfo);
                    // Only the managed object filled by ConvertStructToClassInfo goes into the
                    // list, so freeing the unmanaged block just after does not affect the node.
                    f_objCBOTScripMasterList.AddNode(l_objTickerPlantCBOTCommodityScripInfo);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);
                }
            }
            else
            {
                // Any other master file name is created empty when absent, so the loop below reads
                // nothing and the list stays as it was. This stream is opened read-only and closed
                // after the loop.
                if (!System.IO.File.Exists(l_strFileName))
                {
                    System.IO.FileStream createfile = new System.IO.FileStream(l_strFileName, System.IO.FileMode.CreateNew);
                    createfile.Close();
                }
                l_objStreamReader = new System.IO.FileStream(l_strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                byte[] buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedCBOTScripInfo())];
                while (l_objStreamReader.Read(buffer, 0, buffer.Length) > 0)
                {
                    tagInfoFeedCBOTScripInfo l_stInfoFeedChangecbotfxidxScripMasterinfoheader = new tagInfoFeedCBOTScripInfo();
                    l_objTickerPlantCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();
                    IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(l_stInfoFeedChangecbotfxidxScripMasterinfoheader));
                    System.Runtime.InteropServices.Marshal.Copy(buffer, 0, ptr, (int)System.Runtime.InteropServices.Marshal.SizeOf(l_stInfoFeedChangecbotfxidxScripMasterinfoheader));
                    l_objObject = System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, l_stInfoFeedChangecbotfxidxScripMasterinfoheader.GetType());
                    l_stInfoFeedChangecbotfxidxScripMasterinfoheader = (tagInfoFeedCBOTScripInfo)l_objObject;
                    System.Runtime.InteropServices.Marshal.DestroyStructure(ptr, l_stInfoFeedChangecbotfxidxScripMasterinfoheader.GetType());
                    ConvertStructToClassInfo(l_stInfoFeedChangecbotfxidxScripMasterinfoheader, l_objTickerPlantCBOTCommodityScripInfo);
                    f_objCBOTScripMasterList.AddNode(l_objTickerPlantCBOTCommodityScripInfo);
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);
                }
                l_objStreamReader.Close();
            }            
            return 0;
        }
        /// <summary>
        /// This method loads the CBOT commodity scrip records of the Link List into the Hashtables.
        /// </summary>
        /// <param name="f_objCBOTScripMasterList"></param>
        /// <param name="f_enumTransferType"></param>
        /// <returns>0/1</returns>
        public short LoadCBOTCommodityScripMasterFileInfo(CLINKLIST f_objCBOTScripMasterList, TransferType f_enumTransferType)
        {
            // Feeds the records of a list into all the lookup tables. Only records with a nonzero
            // m_nRealTimeProcessFlag are indexed; others are skipped but still counted in the
            // position i. Each flagged record goes through the main index, then the filtered
            // index, then the symbol and display-name tables. The first -1 stops the load and
            // returns -1, leaving records already added in the tables.
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo = null;
            int l_nCount = f_objCBOTScripMasterList.GetNoOfNodes();
            bool l_bMinTimeSet = false;
            // An Initial transfer restarts numbering from 0. A Period transfer keeps the earlier
            // counter only until the first flagged record sets it to -1.
            if (f_enumTransferType == TransferType.Initial)
            {
                m_nRecordNo = 0;
            }
            for (int i = 0; i < l_nCount; i++)
            {
                // The first node is read with GetFirstNode and every later one with GetNextNode,
                // so exactly GetNoOfNodes nodes are taken in list order.
                if (i == 0)
                {
                    l_objTickerPlantCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTScripMasterList.GetNextNode();
                }

                // Null nodes are skipped and do not stop the load.
                if (l_objTickerPlantCBOTCommodityScripInfo != null)
                {
                    if (0 != l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag)
                    {
                        if (!l_bMinTimeSet)
                        {
                            // The minimum time is seeded from the first flagged node of this
                            // load.
                            l_bMinTimeSet = true;
                            m_nMinTime = l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                        }
                        if (TransferType.Initial == f_enumTransferType)
                        {
                            // The record number is the node's 1-based position in the whole list,
                            // and unflagged records count too. It therefore matches the record's
                            // slot in the file when the list holds the records in reading order.
                            // For example, the fourth record read gets 4, which
                            // WriteCBOTCommodityScrip maps to byte offset 3 × record size.
                            l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = i + 1;
                            m_nRecordNo++;
                        }
                        else if (TransferType.Period == f_enumTransferType)
                        {
                            // A Period record is given record number 0, and the counter is set to
                            // -1 before the record reaches UpdateCBOTCommodityScripDetail.
                            l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }
                        // The main index comes first. The filtered index and the symbol tables
                        // each read only the record itself, so their entries do not depend on the
                        // main index step.
                        if (-1 == AddOrUpdateCBOTCommodityScrip(l_objTickerPlantCBOTCommodityScripInfo))
                        {
                            CErrorLog.WriteLog("CBOTScripInfo.cs", " LoadCBOTCommodityScripMasterFileInfo()", "AddOrUpdateCBOTCommodityScrip() Failed.", (short)EnumErrorLevel.ERROR);
                            return -1;
                        }
                        if (-1 == AddOrUpdateCBOTCommodityFilteredScrip(l_objTickerPlantCBOTCommodityScripInfo))
                        {
                            CErrorLog.WriteLog("CBOTScripInfo.cs", " LoadCBOTCommodityScripMasterFileInfo()", "AddOrUpdateCBOTCommodityFilteredScrip() Failed.", (short)EnumErrorLevel.ERROR);
                            return -1;
                        }
                        if (-1 == AddOrUpdateCBOTCommoditySymbolAndFTCode(l_objTickerPlantCBOTCommodityScripInfo))
                        {
                            CErrorLog.WriteLog("CBOTScripInfo.cs", " LoadCBOTCommodityScripMasterFileInfo()", "AddOrUpdateCBOTCommoditySymbolAndFTCode() Failed.", (short)EnumErrorLevel.ERROR);
                            return -1;
                        }
                    }
                }
            }
            return 0;
        }
        #region Scrip Lookup

        /// <summary>
        /// This method Creates key based on f_nSegmentId + '|' + f_nInstrumentType + '|' + f_nFTCode.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strCBOTCommodityScripKey"></param>
        /// <returns>0/1</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCBOTCommodityScripKey)
        {
            // Joins the three integers with '|'. For segment 5, instrument type 7 and FT code 101
            // the key is "5|7|101"; adding a char to a string appends its text. Keys in the scrip
            // table are built here, so a lookup finds an entry only when it builds its key the
            // same way. Always returns 0.
            f_strCBOTCommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// This method Creates Portfolio key based on f_nSegmentId, f_nInstrumentType, f_nFTCode, f_strInstrument,
        /// f_nSessionIndicator and f_strOptionType separated by '|'.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_nSessionIndicator"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strPortfolioKey"></param>
        /// <returns>0/1</returns>
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nSessionIndicator, string f_strOptionType, ref string f_strPortfolioKey)
        {
            // For segment 5, type 7, FT code 101, instrument "OPTION", session 1 and option type
            // "C" the key is "5|7|101|OPTION|1|C". An empty instrument or option type still keeps
            // its separator, as in "5|7|101||1|C". Always returns 0.
            f_strPortfolioKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString()
                             + '|' + f_strInstrument + '|' + f_nSessionIndicator.ToString() + '|' + f_strOptionType;

            return 0;
        }
        /// <summary>
        /// This method checks whether the entry is already present in the Hashtable or not.
        /// </summary>
        /// <param name="f_strCBOTCommodityScripKey"></param>
        /// <returns>0/1</returns>
        private short IsKeyExist(string f_strCBOTCommodityScripKey)
        {
            // Returns 1 when the FT-code key is in the scrip table, else 0. Callers compare the
            // result with 1.
            if (false == m_objCBOTCommodityScripInfoHashtable.ContainsKey(f_strCBOTCommodityScripKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// This method checks whether the entry is already present in the Hashtable or not.
        /// </summary>
        /// <param name="f_strCBOTCommoditySymbolAndFTCodeKey"></param>
        /// <returns>0/1</returns>
        private short IsSymbolAndFTCodeKeyExist(string f_strCBOTCommoditySymbolAndFTCodeKey)
        {
            // Returns 1 when the portfolio key already has an inner table in the filtered table,
            // else 0.
            if (false == m_objCBOTCommodityFilteredHashTable.ContainsKey(f_strCBOTCommoditySymbolAndFTCodeKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This method checks whether the entry is already present in the Hashtable or not.
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <returns>0/1</returns>
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            // Public test for whether a trimmed symbol already has an FT code. Hashtable compares
            // string keys with their default equality, so the match is exact and case-sensitive.
            if (false == m_objCBOTCommoditySymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// This method checks whether the entry is already present in the Hashtable or not.
        /// </summary>
        /// <param name="f_strExchangeSymbol"></param>
        /// <returns>0/1</returns>
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            // Returns 1 when a display name such as "ABC K9" is already in the exchange-symbol
            // table, else 0.
            if (false == m_objCBOTCommodityExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This method fetches CBOTScripInfo for single scrip i.e. For given FTCode
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <param name="f_objTickerPlantCBOTCommodityScripInfo"></param>
        /// <returns>0/1</returns>
        public short GetCBOTCommodityScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            // Finds one contract by FT code and exchange-symbol bytes, and fills
            // f_objTickerPlantCBOTCommodityScripInfo through the detail object. Returns -1 when no
            // detail exists for the FT code or when the detail's own lookup fails. If the table
            // entry is null, it returns 0 without filling the target.
            string l_strKey = "";
            CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
            if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, f_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommodityScripInfo()", "CreateKey() Failed.", (short)EnumErrorLevel.ERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strKey))
            {

                l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                if (l_objCBOTCommodityScripDetail != null)
                {
                    if (-1 == l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTCommodityScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method fetches CBOTScripInfo based on instrument type
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListCBOTCommodityScripMaster"></param>
        /// <returns>0/1</returns>
        public short GetCBOTCommodityScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCBOTCommodityScripMaster)
        {
            // Appends to f_objLinkListCBOTCommodityScripMaster every contract that fits the
            // portfolio request, and returns 0 also when nothing fits. It first collects candidate
            // FT codes from the symbol table. For each FT code it builds the request's portfolio
            // key, pulls the exchange symbols stored under it, fetches each full record and
            // filters it.
            Hashtable l_objTempHashTable = new Hashtable();
            IDictionaryEnumerator IDE_Symbol = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFtCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;

            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty requested option type becomes "XX", so the portfolio key reaches only
            // records whose stored option type is "XX".
            if (l_strOptionType == "") { l_strOptionType = "XX"; }
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0;
            double d = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            // The requested strike is formatted with four decimals in the current culture, for
            // example 125 becomes "125.0000". Under a culture whose decimal separator is not '.',
            // this text has no '.', and the comparison below uses the record's raw integer strike
            // instead.
            string l_strStrikePrice1 = d.ToString("0.0000");
            int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strSymbolCheck = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strExchangeCheck = "";

            // A code symbol is split at its first space when that space is not the last character:
            // "ABC K9" gives code symbol "ABC" and identifier "K9". A trailing space, as in "ABC
            // ", does not split and is trimmed away. Here the identifier only switches matching
            // from prefix to exact; its text is not compared.
            if (l_strSymbolCheck.Contains(" ") && l_strSymbolCheck.IndexOf(" ") != (l_strSymbolCheck.Length - 1))
            {
                l_strCodeSymbol = l_strSymbolCheck.Substring(0, l_strSymbolCheck.IndexOf(" "));
                l_strExchangeCheck = l_strSymbolCheck.Substring(l_strSymbolCheck.IndexOf(" ")).Trim();
            }
            else
            {
                l_strCodeSymbol = l_strSymbolCheck.Trim();
            }
            // Every symbol in the table is scanned, so the cost grows with the number of loaded
            // symbols.
            while (IDE_Symbol.MoveNext())
            {
                string l_strScripName = (string)IDE_Symbol.Key;
                if (l_strExchangeCheck != "")
                {
                    // With an identifier, any symbol key that contains the code symbol anywhere
                    // qualifies, and the later Equals test narrows the records. Without one, the
                    // key must start with the code symbol, so "AB" collects both "ABC" and "ABD".
                    if (l_strScripName.Contains(l_strCodeSymbol))
                    {
                        l_nFtCode = (int)IDE_Symbol.Value;
                        // The temporary table is keyed by the FT code as text, so each FT code is
                        // examined once even when several symbols lead to it.
                        if (!l_objTempHashTable.Contains(l_nFtCode.ToString()))
                        {
                            l_objTempHashTable.Add(l_nFtCode.ToString(), l_nFtCode);
                        }
                    }
                }
                else
                {
                    if (l_strScripName.StartsWith(l_strCodeSymbol))
                    {
                        l_nFtCode = (int)IDE_Symbol.Value;
                        if (!l_objTempHashTable.Contains(l_nFtCode.ToString()))
                        {
                            l_objTempHashTable.Add(l_nFtCode.ToString(), l_nFtCode);
                        }
                    }
                }

            }
            // With no candidate FT code, the list is left as it was and 0 is returned.
            if (l_objTempHashTable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator IDE_FTCode = l_objTempHashTable.GetEnumerator();
            while (IDE_FTCode.MoveNext())
            {
                int l_nTemFtCode = (int)IDE_FTCode.Value;
                string l_strpKey = "";
                if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommodityScripInfo()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                    continue;
                }
                string l_strKey = "";
                if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                {
                    continue;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (1 == IsKeyExist(l_strKey))
                {
                    l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                }
                Hashtable l_objTemp = new Hashtable();
                // The portfolio key combines the FT code with the requested instrument, session
                // and option type. Records indexed under a different instrument letter, session or
                // option type are not reached from it.
                if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                {
                    l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                }
                // A missing or empty inner table means no contract is stored under this FT code
                // for the requested combination, so the FT code adds nothing.
                if (l_objTemp.Count != 0)
                {
                    IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                    while (IDE_TemFtCode.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                        l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                        // Each fetch fills a new CTickerPlantCBOTScripInfo, and on a match that
                        // same object becomes the list node, so nodes are distinct objects.
                        if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                        {
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                            int l_nExpiryDate1 = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                            string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                            // A requested strike of 0 means no strike filter. Futures and options
                            // are matched on symbol, expiry and session, where expiry 0 accepts
                            // any date. Options also need option type "ALL" or a type equal to the
                            // record's.
                            if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                            {

                                if (l_strExchangeCheck != "")
                                {
                                    // With an identifier, the record's symbol must equal the code
                                    // symbol exactly. The branch without one, below, accepts any
                                    // symbol starting with it.
                                    if (l_strSymbol.Equals(l_strCodeSymbol) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nExpiryDate1) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                    {
                                        // The instrument is checked against the exchange symbol's
                                        // first letter, "F" for FUTURE and "O" for OPTION, the
                                        // same rule AddOrUpdateCBOTCommodityFilteredScrip used to
                                        // classify the record.
                                        if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                        {
                                            f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                        }
                                        else if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOptionType1))
                                        {
                                            f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                        }
                                    }
                                }
                                else
                                {
                                    // Prefix matching here lets "AB" return records of "ABC" and
                                    // "ABD" alike.
                                    if (l_strSymbol.StartsWith(l_strCodeSymbol) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nExpiryDate1) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                    {
                                        if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                        {
                                            f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                        }
                                        else if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOptionType1))
                                        {
                                            f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A nonzero requested strike matches options only. The record's
                                // strike is turned into text in the same style as the request, and
                                // the two strings are compared.
                                if (!l_strStrikePrice1.Contains("."))
                                {
                                    l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                }
                                else
                                {
                                    if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice)
                                    {
                                        // The stored strike is an integer. Without a multiplier it
                                        // is read as hundredths, for example 12500 gives 125.0000.
                                        // With a nonzero multiplier m it is divided by 10^m, for
                                        // example 12500 with m = 2 gives 125.0000.
                                        l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 100.0, 4);
                                        if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                                    }
                                }
                                // Strike texts must be equal character for character. A request of
                                // "125.0000" matches a stored 12500 with multiplier 2, but not
                                // 12499.
                                if (l_strExchangeCheck != "")
                                {
                                    if (l_strSymbol.Equals(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && l_strStrikePrice1 == l_strStrikePrice && (l_nExpiryDate == l_nExpiryDate1 || l_nExpiryDate == 0))
                                    {
                                        f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                    }
                                }
                                else
                                {
                                    if (l_strSymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && l_strStrikePrice1 == l_strStrikePrice)
                                    {
                                        if (l_nExpiryDate == l_nExpiryDate1 || l_nExpiryDate == 0)
                                        {
                                            f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTScripInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 whether or not anything was appended.
            return 0;
        }
        /// <summary>
        /// This method fetches Exchange Symbol~FTCode List in ArrayList.
        /// </summary>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns>0/1</returns>
        public short GetCBOTCommoditySymbolAndFTCode(ref ArrayList f_strArrayListSymbol)
        {
            // Lists each indexed exchange symbol with its FT code as "exchange symbol~FT code",
            // for example "O:XYZ:K9\2~101". Entries already in the caller's list are not added
            // again. Returns -1 and logs when the list is still empty afterwards, which happens
            // when nothing is loaded and the caller passed an empty list.
            IDictionaryEnumerator IDE_EXCHANGE_SYM_AND_FTCODE = m_objCBOTCommodityExchangeSymbolHashTable1.GetEnumerator();
            string l_strExchangeSymbol = "";

            while (IDE_EXCHANGE_SYM_AND_FTCODE.MoveNext())
            {
                l_strExchangeSymbol = (string)IDE_EXCHANGE_SYM_AND_FTCODE.Key + "~" + (int)IDE_EXCHANGE_SYM_AND_FTCODE.Value;
                if (false == f_strArrayListSymbol.Contains(l_strExchangeSymbol))
                {
                    f_strArrayListSymbol.Add(l_strExchangeSymbol);
                }

            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommoditySymbol()", "GetCBOTCommoditySymbol() Failed.", (short)EnumErrorLevel.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method fetches SymbolList in ArrayList.
        /// </summary>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns>0/1</returns>
        public short GetCBOTCommoditySymbol(ref ArrayList f_strArrayListSymbol)
        {
            // Copies every symbol key into the caller's list, skipping ones already there, and
            // returns -1 when the list ends up empty. Hashtable enumeration order is not defined,
            // so the symbols come in no particular order.
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            string l_strSymbol = "";

            while (IDE_SYM_AND_FTCODE.MoveNext())
            {
                l_strSymbol = (string)IDE_SYM_AND_FTCODE.Key;
                if (false == f_strArrayListSymbol.Contains(l_strSymbol))
                {
                    f_strArrayListSymbol.Add(l_strSymbol);
                }

            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommoditySymbol()", "GetCBOTCommoditySymbol() Failed.", (short)EnumErrorLevel.ERROR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Appends display names of the form "symbol identifier" for contracts matching the
        /// portfolio request, each once, and returns 0 whether or not any are found. Unlike
        /// GetCBOTCommodityScripInfo, it does not preselect FT codes by symbol. It walks every
        /// symbol's FT code and relies on the portfolio key and the filters below.
        /// </summary>
        public short GetCBOTCommoditySymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            Hashtable l_objTempHashTable = new Hashtable();
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator IDE_EXCHNG_SYM_AND_FTCODE = m_objCBOTCommodityExchangeSymbolHashTable.GetEnumerator();
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;

            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "") { l_strOptionType = "XX"; }
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0;
            double d = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strStrikePrice1 = d.ToString("0.0000");
            int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strSymbolCheck = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strExchangeCheck = "";

            // Same split as in GetCBOTCommodityScripInfo: "ABC K9" yields code symbol "ABC" and
            // identifier "K9".
            if (l_strSymbolCheck.Contains(" ") && l_strSymbolCheck.IndexOf(" ") != (l_strSymbolCheck.Length - 1))
            {
                l_strCodeSymbol = l_strSymbolCheck.Substring(0, l_strSymbolCheck.IndexOf(" "));
                l_strExchangeCheck = l_strSymbolCheck.Substring(l_strSymbolCheck.IndexOf(" ")).Trim();
            }
            else
            {
                l_strCodeSymbol = l_strSymbolCheck.Trim();
            }

            // An FT code shared by several symbols is visited once per symbol. The Contains checks
            // before each Add keep the output free of repeats.
            IDictionaryEnumerator IDE_FTCode = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            while (IDE_FTCode.MoveNext())
            {
                int l_nTemFtCode = (int)IDE_FTCode.Value;
                string l_strpKey = "";
                if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommoditySymbol()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                    continue;
                }
                string l_strKey = "";
                if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                {
                    continue;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (1 == IsKeyExist(l_strKey))
                {
                    l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                }
                Hashtable l_objTemp = new Hashtable();
                if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                {
                    l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                }
                if (l_objTemp.Count != 0)
                {
                    IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                    while (IDE_TemFtCode.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                        l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                        if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                        {
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                            int l_nExpiryDate1 = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                            string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                            // The display name is rebuilt the way
                            // AddOrUpdateCBOTCommoditySymbolAndFTCode built it. Symbol "ABC" with
                            // exchange symbol "O:XYZ:K9\2" gives "ABC K9", so returned names match
                            // keys of the display-name table.
                            string l_strSymbolWithIdentifier = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                            int l_nIndex = l_strSymbolWithIdentifier.IndexOf("\\");
                            if (l_nIndex != -1)
                            {
                                l_strSymbolWithIdentifier = l_strSymbolWithIdentifier.Replace("\\", " ").Substring(0, l_nIndex);
                            }
                            l_strSymbolWithIdentifier = l_strSymbol + " " + l_strSymbolWithIdentifier;

                            // With no requested strike, matching uses only expiry (0 accepts any
                            // date), session and instrument letter, plus option type for options.
                            // The record's symbol is not compared in this branch.
                            if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                            {
                                if (l_strExchangeCheck != "")
                                {
                                    if ((l_nExpiryDate == 0 || l_nExpiryDate == l_nExpiryDate1) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                    {
                                        if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                        {
                                            if (false == f_strArrayListSymbol.Contains(l_strSymbolWithIdentifier))
                                            {
                                                f_strArrayListSymbol.Add(l_strSymbolWithIdentifier);
                                            }
                                        }
                                        else if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOptionType1))
                                        {
                                            if (false == f_strArrayListSymbol.Contains(l_strSymbolWithIdentifier))
                                            {
                                                f_strArrayListSymbol.Add(l_strSymbolWithIdentifier);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if ((l_nExpiryDate == 0 || l_nExpiryDate == l_nExpiryDate1) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                    {
                                        if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                        {
                                            if (false == f_strArrayListSymbol.Contains(l_strSymbolWithIdentifier))
                                            {
                                                f_strArrayListSymbol.Add(l_strSymbolWithIdentifier);
                                            }
                                        }
                                        else if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOptionType1))
                                        {
                                            if (false == f_strArrayListSymbol.Contains(l_strSymbolWithIdentifier))
                                            {
                                                f_strArrayListSymbol.Add(l_strSymbolWithIdentifier);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Same strike formatting as in GetCBOTCommodityScripInfo. For
                                // example, a stored 12500 with multiplier 3 becomes 12.5 and is
                                // formatted "12.5000".
                                if (!l_strStrikePrice1.Contains("."))
                                {
                                    l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                }
                                else
                                {
                                    if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice)
                                    {
                                        l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 100.0, 4);
                                        if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                                    }
                                }
                                if (l_strExchangeCheck != "")
                                {
                                    // With an identifier, the record symbol must equal the code
                                    // symbol, and the rebuilt display name must start with the
                                    // identifier text.
                                    if (l_strSymbol.Equals(l_strCodeSymbol) && l_strSymbolWithIdentifier.StartsWith(l_strExchangeCheck) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && l_strStrikePrice1 == l_strStrikePrice && (l_nExpiryDate == l_nExpiryDate1 || l_nExpiryDate == 0))
                                    {
                                        if (false == f_strArrayListSymbol.Contains(l_strSymbolWithIdentifier))
                                        {
                                            f_strArrayListSymbol.Add(l_strSymbolWithIdentifier);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without an identifier, the symbol is matched by prefix, so
                                    // "AB" accepts records of "ABC" and "ABD".
                                    if (l_strSymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && l_strStrikePrice1 == l_strStrikePrice)
                                    {
                                        if ((l_nExpiryDate == l_nExpiryDate1 || l_nExpiryDate == 0))
                                        {
                                            if (false == f_strArrayListSymbol.Contains(l_strSymbolWithIdentifier))
                                            {
                                                f_strArrayListSymbol.Add(l_strSymbolWithIdentifier);
                                            }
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
        /// Appends, each once, the identifiers of contracts that match the portfolio request. An
        /// identifier is the part of the exchange symbol after its last ':', with backslashes
        /// turned into spaces. The outer loop runs once per display-name entry, and the inner loop
        /// rescans every symbol's FT code each time, so the same contracts are examined repeatedly.
        /// Returns 0 whether or not anything is found.
        /// </summary>
        public short GetCBOTCommodityExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            Hashtable l_objTempHashTable = new Hashtable();
            IDictionaryEnumerator IDE_EXCHNG_SYM_AND_FTCODE = m_objCBOTCommodityExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;


            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string l_strExchangeCheck = "";
            string l_strStrikePrice = "";
            double l_dStrikePrice = 0;
            double d = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strStrikePrice2 = d.ToString("0.0000");
            int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            // An empty requested option type becomes "XX", as in the other portfolio lookups.
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            while (IDE_EXCHNG_SYM_AND_FTCODE.MoveNext())
            {
                string l_strScripName = (string)IDE_EXCHNG_SYM_AND_FTCODE.Key;
                string l_strSymbolCheck = (string)IDE_EXCHNG_SYM_AND_FTCODE.Value;
                // The symbol enumerator is rewound for each display name, so every inner scan
                // starts again from the first FT code.
                IDE_SYM_AND_FTCODE.Reset();
                while (IDE_SYM_AND_FTCODE.MoveNext())
                {
                    int l_nTemFtCode = (int)IDE_SYM_AND_FTCODE.Value;
                    string l_strpKey = "";

                    if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommodityExchangeSymbol()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                        continue;
                    }
                    string l_strKey = "";
                    if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                    {
                        continue;
                    }
                    CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                    if (1 == IsKeyExist(l_strKey))
                    {
                        l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                    }
                    Hashtable l_objTemp = new Hashtable();
                    if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                    {
                        l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                    }
                    if (l_objTemp.Count != 0)
                    {
                        IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                        while (IDE_TemFtCode.MoveNext())
                        {
                            byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                            l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                int l_nExpiryDate1 = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                                // For "O:XYZ:K9\2" the identifier is "K9 2". Unlike the
                                // display-name logic, nothing is cut at the backslash.
                                string l_strIdentifier = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                if (l_strIdentifier.Contains("\\"))
                                {
                                    l_strIdentifier = l_strIdentifier.Replace("\\", " ");
                                }
                                if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                {
                                    if (l_strExchangeCheck != "")
                                    {
                                        if (l_strSymbol.Equals(l_strCodeSymbol) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nExpiryDate1) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                        {
                                            if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                            {
                                                if (false == f_strArrayListExchangeSymbol.Contains(l_strIdentifier))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strIdentifier);
                                                }
                                            }
                                            else if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOptionType1))
                                            {
                                                if (false == f_strArrayListExchangeSymbol.Contains(l_strIdentifier))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strIdentifier);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The record symbol must equal the whole trimmed code
                                        // symbol, which this method does not split at a space.
                                        // Expiry 0 accepts any date, and the instrument is checked
                                        // by the exchange symbol's first letter.
                                        if (l_strSymbol.Equals(l_strCodeSymbol) && (l_nExpiryDate == 0 || l_nExpiryDate == l_nExpiryDate1) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                        {
                                            if (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                            {
                                                if (false == f_strArrayListExchangeSymbol.Contains(l_strIdentifier))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strIdentifier);
                                                }
                                            }
                                            else if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == "ALL" || l_strOptionType == l_strOptionType1))
                                            {
                                                if (false == f_strArrayListExchangeSymbol.Contains(l_strIdentifier))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strIdentifier);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The record strike is formatted as in the other lookups and
                                    // compared with l_strStrikePrice2, the request's four-decimal
                                    // text.
                                    if (!l_strStrikePrice2.Contains("."))
                                    {
                                        l_strStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                                    }
                                    else
                                    {
                                        if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice)
                                        {
                                            l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 100.0, 4);
                                            if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier)
                                            {
                                                l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                            }
                                            l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                                        }
                                    }
                                    if (l_strExchangeCheck != "")
                                    {

                                        if (l_strSymbolCheck.Equals(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && l_strStrikePrice2 == l_strStrikePrice && (l_nExpiryDate == l_nExpiryDate1 || l_nExpiryDate == 0) && !f_strArrayListExchangeSymbol.Contains(l_strIdentifier))
                                        {
                                            f_strArrayListExchangeSymbol.Add(l_strIdentifier);
                                        }
                                    }
                                    else
                                    {
                                        // With a strike, the requested symbol is compared with the
                                        // symbol stored as the outer display-name entry's value,
                                        // not with the record's own symbol. The strike texts must
                                        // also be equal.
                                        if (l_strSymbolCheck.Equals(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && l_strStrikePrice2 == l_strStrikePrice)
                                        {
                                            if ((l_nExpiryDate == l_nExpiryDate1 || l_nExpiryDate == 0))
                                            {
                                                if (!f_strArrayListExchangeSymbol.Contains(l_strIdentifier))
                                                {
                                                    f_strArrayListExchangeSymbol.Add(l_strIdentifier);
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
            return 0;
        }


        /// <summary>
        /// This method converts tagInfoFeedCBOTScripInfo from TickerPlant to CTickerPlantCBOTScripInfo 
        /// </summary>
        /// <param name="f_stInfoFeedCBOTCommodityScripinfo"></param>
        /// <param name="f_objTickerPlantCBOTCommodityScripInfo"></param>
        /// <returns>0/1</returns>
        private short ConvertStructToClassInfo(tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTCommodityScripinfo, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            //HEADER
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.InstrumentType;
            // Copies the header and body fields one by one into an existing
            // CTickerPlantCBOTScripInfo whose byte arrays are already allocated. The record number
            // is not filled here; LoadCBOTCommodityScripMasterFileInfo sets it afterwards.
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.SegmentId;
            // All 12 version bytes are copied, as ConvertClassToStructInfo writes 12. The
            // destination array must already hold at least 12 bytes.
            System.Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            //BODY
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.FTCode;
            // Symbol and exchange symbol are each copied as 21 raw bytes, trailing null padding
            // included, and RemoveTrailingNullChar strips that padding wherever the text is used.
            // Source and destination arrays must both hold at least 21 bytes, or BlockCopy throws.
            System.Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, 21);
            System.Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExpiryDate;
            // Option type is 3 bytes, the same length ConvertClassToStructInfo allocates when
            // writing.
            System.Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, 3);
            // Strike price and its multiplier stay as stored integers. Lookups scale them when
            // comparing, so 12500 with multiplier 2 stands for 125.
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.RealtimeProcessFlag;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.LastDeliveryDate;
            return 0;
        }
        #region Getting ExpiryDate

        /// <summary>
        /// Fills f_nSortedlistExpiryDates with the expiries of contracts under one FT code that
        /// share the segment and identifier of f_strExchangeSymbol. Returns 0 in all cases that do
        /// not throw.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // f_strExchangeSymbol must contain ':'; otherwise LastIndexOf gives -1 and
            // Substring(0, -1) throws ArgumentOutOfRangeException. For "O:XYZ:K9\2" the segment is
            // "O:XYZ" and the identifier "K9".
            string l_strSegment = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string l_strIdentifier = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            // The cut here is at the last backslash, not the first as in the display-name logic,
            // so "K9\2\3" becomes "K9\2".
            int l_nIndex = l_strIdentifier.LastIndexOf("\\");
            if (l_nIndex != -1)
            {
                l_strIdentifier = l_strIdentifier.Substring(0, l_nIndex);
            }

            string l_strKey = "";
            if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, f_nFTCode, ref l_strKey))
            {
                // A key failure is only logged, and the lookup goes on with the key it has.
                CErrorLog.WriteLog("CBOTScripInfo.cs", "  GetExpiryDates()", "CreateKey() Failed.", (short)EnumErrorLevel.ERROR);
            }
            CLINKLIST l_objTemoExpiryLink = new CLINKLIST();

            // Only the detail for this FT code is searched. An unknown FT code gives an empty
            // temporary list, the caller's SortedList is left unchanged, and 0 is still returned.
            if (m_objCBOTCommodityScripInfoHashtable.ContainsKey(l_strKey))
            {
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                l_objCBOTCommodityScripDetail.GetCBOTCommodityDetailRecords(l_objTemoExpiryLink);
            }
            for (int i = 0; i < l_objTemoExpiryLink.GetNoOfNodes(); i++)
            {
                CTickerPlantCBOTScripInfo l_objCBOTCommodityScripInfo;
                l_objCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();
                l_objCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)l_objTemoExpiryLink.GetNode(i);
                if (l_objCBOTCommodityScripInfo != null)
                {
                    string l_strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                    // Each record's exchange symbol must also contain ':', or Substring throws.
                    string l_strSegment1 = l_strExchangeSymbol1.Substring(0, l_strExchangeSymbol1.LastIndexOf(':'));
                    string l_strIdentifier1 = l_strExchangeSymbol1.Substring(l_strExchangeSymbol1.LastIndexOf(':') + 1);
                    l_nIndex = l_strIdentifier1.LastIndexOf("\\");
                    if (l_nIndex != -1)
                    {
                        l_strIdentifier1 = l_strIdentifier1.Substring(0, l_nIndex);
                    }

                    // A record counts when both its segment and its identifier equal the requested
                    // ones. Contracts differing only after the backslash, such as "K9\2" and
                    // "K9\5", share the identifier "K9" and add their expiries together.
                    if (l_strIdentifier1 == l_strIdentifier && l_strSegment == l_strSegment1)
                    {
                        // The SortedList is keyed by expiry date, so it comes back in ascending
                        // expiry order, and the first record for an expiry wins. Each value is an
                        // object[2] holding the full exchange symbol and the first delivery date.
                        if (!f_nSortedlistExpiryDates.Contains((int)l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                        {
                            object l_objTemp = (object)(new object[2] { l_strExchangeSymbol1, l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate });
                            f_nSortedlistExpiryDates.Add(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTemp);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends the distinct expiry dates of contracts matching the portfolio's symbol, session
        /// and option type to f_nArrayExpiryDates, and returns 0 also when none match. FT codes are
        /// gathered from the symbol table first, and records are then read through the portfolio
        /// key as in the other portfolio lookups.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objTempHashtable = new Hashtable();
            string l_strCodeSymbol = "";
            string l_strExchangeCheck = "";
            IDictionaryEnumerator IDE_Symbol = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            int l_nFtCode = 0;
            l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (l_strOptionType == "") { l_strOptionType = "XX"; }
            double d = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string l_strStrikePrice1 = d.ToString("0.0000");
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            string l_strSymbolCheck = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            if (l_strSymbolCheck.Contains(" ") && l_strSymbolCheck.IndexOf(" ") != (l_strSymbolCheck.Length - 1))
            {
                l_strCodeSymbol = l_strSymbolCheck.Substring(0, l_strSymbolCheck.IndexOf(" "));
                // Here the identifier text starts after the space, so "ABC K9" gives "K9". Trim
                // gives the same result the other split sites reach by trimming the leading space.
                l_strExchangeCheck = l_strSymbolCheck.Substring(l_strSymbolCheck.IndexOf(" ") + 1).Trim();
            }
            else
            {
                l_strCodeSymbol = l_strSymbolCheck.Trim();
            }
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            while (IDE_Symbol.MoveNext())
            {
                string l_strScripName = (string)IDE_Symbol.Key;
                // Without an identifier, the code symbol is reset here to the full input on every
                // pass. With one, the split symbol is kept for the searches below.
                if (l_strExchangeCheck == "")
                    l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                if (l_strExchangeCheck != "")
                {
                    // With an identifier, a symbol key must equal the code symbol exactly, so "ABC
                    // K9" selects only the FT code stored for "ABC".
                    if (l_strScripName.Equals(l_strCodeSymbol))
                    {
                        l_nFtCode = (int)IDE_Symbol.Value;
                        if (!l_objTempHashtable.Contains(l_nFtCode.ToString()))
                        {
                            l_objTempHashtable.Add(l_nFtCode.ToString(), l_nFtCode);
                        }
                    }
                }
                else
                {
                    if (l_strScripName.StartsWith(l_strCodeSymbol))
                    {
                        l_nFtCode = (int)IDE_Symbol.Value;
                        if (!l_objTempHashtable.Contains(l_nFtCode.ToString()))
                        {
                            l_objTempHashtable.Add(l_nFtCode.ToString(), l_nFtCode);
                        }
                    }
                }

            }
            // No candidate FT code returns 0 and leaves the caller's list as it was.
            if (l_objTempHashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator IDE_FTCode = l_objTempHashtable.GetEnumerator();
            while (IDE_FTCode.MoveNext())
            {
                int l_nTemFtCode = (int)IDE_FTCode.Value;
                string l_strpKey = "";
                if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                    continue;
                }
                string l_strKey = "";
                if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                {
                    continue;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (1 == IsKeyExist(l_strKey))
                {
                    l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                }
                Hashtable l_objTemp = new Hashtable();
                if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                {
                    l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                }
                if (l_objTemp.Count != 0)
                {
                    IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                    while (IDE_TemFtCode.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                        CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                        if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                        {
                            int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                            // Expiries already in the caller's list are skipped before the record
                            // is examined. The list therefore holds each date once, in the order
                            // first found.
                            if (!f_nArrayExpiryDates.Contains(l_nExpiryDate))
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                string l_strSymbol1 = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                if (l_strExchangeCheck != "")
                                {
                                    // The requested option type ("XX" when empty) must equal the
                                    // record's. The instrument is part of the portfolio key only;
                                    // the exchange symbol's first letter is not checked here.
                                    if (l_strSymbol.Equals(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strOptionType != "" && l_strOptionType == l_strOptionType1)
                                    {
                                        f_nArrayExpiryDates.Add(l_nExpiryDate);
                                    }
                                }
                                else
                                {
                                    if (l_strSymbol.StartsWith(l_strCodeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strOptionType != "" && l_strOptionType == l_strOptionType1)
                                    {
                                        f_nArrayExpiryDates.Add(l_nExpiryDate);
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
        /// Groups matching contracts by display name. For each name it appends one node holding a
        /// SortedList&lt;int, CTickerPlantCBOTScripInfo&gt; keyed by expiry date, so callers
        /// receive ascending-expiry lists rather than single records. Returns 0 when no display
        /// name matches. Returns -1 when a matched name has no FT code, and then nothing is
        /// appended, because the lists are added only at the end.
        /// </summary>
        public short GetCBOTCommodityContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCBOTCommodityScripMaster)
        {
            SortedList<int, CTickerPlantCBOTScripInfo> l_objTempSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
            Hashtable l_objExpiryHashTable = new Hashtable();
            Hashtable l_objTempHashTable = new Hashtable();
            IDictionaryEnumerator IDE_EXCHNG_SYM_AND_FTCODE = m_objCBOTCommodityExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objExpiryList = new CLINKLIST();
            int l_nFtCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string l_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // This is the plain text of the requested strike. It is compared as text with the
            // record's stored strike, with no multiplier scaling on either side.
            string l_strStrikePrice = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string l_strTempStrikePrice = "";
            if (l_strOptionType == "") { l_strOptionType = "XX"; }
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string l_strSymbolCheck = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable l_objMatchedSymbolHashTable = new Hashtable();
            string l_strExchangeKey = "";
            while (IDE_EXCHNG_SYM_AND_FTCODE.MoveNext())
            {
                l_strExchangeKey = (string)IDE_EXCHNG_SYM_AND_FTCODE.Key;
                // && binds tighter than ||, so the test reads: (prefix match and not exact) or
                // (equal and exact). With m_bExactStatus false, "ABC" selects "ABC K9" and "ABCD
                // K1". With it true, only a display name equal to the whole code symbol is taken.
                if (l_strExchangeKey.StartsWith(l_strSymbolCheck) && !f_objTickerPlantPortFolioInfo.m_bExactStatus || l_strExchangeKey.Equals(l_strSymbolCheck) && f_objTickerPlantPortFolioInfo.m_bExactStatus)
                {
                    l_objMatchedSymbolHashTable.Add((string)IDE_EXCHNG_SYM_AND_FTCODE.Key, (string)IDE_EXCHNG_SYM_AND_FTCODE.Value);
                }
            }
            // No matching display name returns 0 with nothing appended.
            if (l_objMatchedSymbolHashTable.Count == 0)
            {
                return 0;
            }
            IDE_EXCHNG_SYM_AND_FTCODE = l_objMatchedSymbolHashTable.GetEnumerator();
            while (IDE_EXCHNG_SYM_AND_FTCODE.MoveNext())
            {
                string l_strScripName = IDE_EXCHNG_SYM_AND_FTCODE.Key.ToString();
                // A fresh symbol enumerator is taken and l_objTempHashTable is cleared for each
                // display name, so FT codes are gathered separately per name.
                IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
                l_objTempHashTable.Clear();
                while (IDE_SYM_AND_FTCODE.MoveNext())
                {

                    string l_strTempscriptname = (string)IDE_SYM_AND_FTCODE.Key;
                    // l_strTempStrikePrice receives the plain symbol mapped to the display name,
                    // for example "ABC" for "ABC K9". Names come from this same table, so the
                    // mapping is present.
                    if (m_objCBOTCommodityExchangeSymbolHashTable.Contains(l_strScripName))
                    {
                        l_strTempStrikePrice = m_objCBOTCommodityExchangeSymbolHashTable[l_strScripName].ToString();
                    }
                    else
                    {
                        l_strTempStrikePrice = l_strScripName;
                    }
                    // Every symbol key starting with the mapped symbol adds its FT code, so "ABC"
                    // also picks up the FT code of "ABCD". The Equals test on the record symbol
                    // below discards those records.
                    if (l_strTempscriptname.StartsWith(l_strTempStrikePrice))
                    {
                        l_nFtCode = (int)IDE_SYM_AND_FTCODE.Value;
                        if (!l_objTempHashTable.Contains(l_nFtCode.ToString()))
                        {
                            l_objTempHashTable.Add(l_nFtCode.ToString(), l_nFtCode);
                        }
                    }
                }
                // This -1 ends the whole call, including for names processed earlier.
                if (l_objTempHashTable.Count == 0)
                {
                    return -1;
                }
                IDictionaryEnumerator IDE_FTCode = l_objTempHashTable.GetEnumerator();
                while (IDE_FTCode.MoveNext())
                {
                    int l_nTemFtCode = (int)IDE_FTCode.Value;
                    string l_strpKey = "";
                    if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDates()", " CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                        return -1;
                    }
                    string l_strKey = "";
                    if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                    {
                        continue;
                    }
                    CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                    if (1 == IsKeyExist(l_strKey))
                    {
                        l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                    }
                    Hashtable l_objTemp = new Hashtable();
                    if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                    {
                        l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                    }
                    if (l_objTemp.Count != 0)
                    {
                        IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                        while (IDE_TemFtCode.MoveNext())
                        {
                            byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                            l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                                string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                string l_strStrikePrice1 = Convert.ToString(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice);
                                // A record must have exactly the mapped symbol, the requested
                                // session, an instrument matching its exchange symbol's first
                                // letter, and exactly the requested option type ("XX" when empty).
                                if (l_strSymbol.Equals(l_strTempStrikePrice) && (l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator) && ((l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O")) || (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))) && (l_strOptionType == l_strOptionType1))
                                {
                                    // When the display name carries an identifier, its last
                                    // space-separated word must equal the record's identifier,
                                    // taken after the last ':' and before the first backslash.
                                    // "ABC K9" accepts "O:XYZ:K9\2" but not "O:XYZ:K8\2".
                                    if (l_strTempStrikePrice != l_strScripName)
                                    {
                                        string l_strSymbolName = l_strScripName;
                                        string[] words = l_strSymbolName.Split(' ');
                                        string l_strTempSymbol = words[words.Length - 1].ToString();
                                        l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                        int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
                                        string l_strTempNseEx = l_strExchangeSymbol;
                                        if (l_nIndex != -1)
                                        {
                                            l_strTempNseEx = l_strExchangeSymbol.Substring(0, l_nIndex);
                                        }
                                        if (l_strTempNseEx == l_strTempSymbol)
                                        {
                                            // In this branch, records with an expiry of 0 or less
                                            // are not grouped, and an expiry already in the name's
                                            // list keeps its first record.
                                            if (l_objExpiryHashTable.Contains(l_strScripName))
                                            {
                                                if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate > 0)
                                                {
                                                    l_objTempSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                    l_objTempSortedList = (SortedList<int, CTickerPlantCBOTScripInfo>)l_objExpiryHashTable[l_strScripName];
                                                    if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                                                    {
                                                        l_objTempSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                        l_objExpiryHashTable[l_strScripName] = l_objTempSortedList;
                                                    }
                                                }
                                            }
                                            else if (l_strStrikePrice != "")
                                            {
                                                // The first record for a name with an identifier
                                                // starts its list only when its stored strike text
                                                // equals the requested strike text and its expiry is
                                                // positive.
                                                if (l_strStrikePrice == l_strStrikePrice1 && l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate > 0)
                                                {
                                                    l_objTempSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                    l_objTempSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                    l_objExpiryHashTable[l_strScripName] = l_objTempSortedList;
                                                }
                                            }
                                            else if (l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate > 0)
                                            {
                                                l_objTempSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                                l_objTempSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                l_objExpiryHashTable[l_strScripName] = l_objTempSortedList;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Here the display name equals the record symbol, so
                                        // l_strSymbol and l_strScripName are the same key. Records
                                        // are grouped by expiry without the positive-expiry and
                                        // strike tests of the identifier branch.
                                        if (l_objExpiryHashTable.Contains(l_strSymbol))
                                        {
                                            l_objTempSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                            l_objTempSortedList = (SortedList<int, CTickerPlantCBOTScripInfo>)l_objExpiryHashTable[l_strScripName];
                                            if (!l_objTempSortedList.ContainsKey(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                                            {
                                                l_objTempSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                                l_objExpiryHashTable[l_strScripName] = l_objTempSortedList;
                                            }
                                        }
                                        else
                                        {
                                            l_objTempSortedList = new SortedList<int, CTickerPlantCBOTScripInfo>();
                                            l_objTempSortedList.Add(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate, l_objTickerPlantCBOTScripInfo);
                                            l_objExpiryHashTable[l_strScripName] = l_objTempSortedList;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Each value appended is one SortedList per display name, in Hashtable order.
            IDictionaryEnumerator hashEnum = l_objExpiryHashTable.GetEnumerator();
            while (hashEnum.MoveNext())
            {
                f_objLinkListCBOTCommodityScripMaster.AddNode(hashEnum.Value);

            }
            return 0;
        }

        /// <summary>
        /// Collects distinct expiry dates from every detail object's records whose symbol starts
        /// with f_strSymbol and whose option type starts with f_strOptionType; an empty
        /// f_strOptionType accepts any type. Session and instrument are not checked. Returns 0 in
        /// all cases.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommodityScripInfoHashtable.GetEnumerator();
            CLINKLIST l_objTemoExpiryLink = new CLINKLIST();
            while (IDE_SYM_AND_FTCODE.MoveNext())
            {
                // Every detail in the scrip table is scanned, each into its own temporary list.
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)IDE_SYM_AND_FTCODE.Value;
                l_objTemoExpiryLink = new CLINKLIST();
                l_objCBOTCommodityScripDetail.GetCBOTCommodityDetailRecords(l_objTemoExpiryLink);
                string l_strScripName = "";
                string l_strOptionType = "";
                for (int i = 0; i < l_objTemoExpiryLink.GetNoOfNodes(); i++)
                {
                    CTickerPlantCBOTScripInfo l_objCBOTCommodityScripInfo;
                    l_objCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();
                    l_objCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)l_objTemoExpiryLink.GetNode(i);

                    if (l_objCBOTCommodityScripInfo != null)
                    {
                        l_strScripName = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                        l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                        string l_strExchange = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                        // Both tests are prefix tests, so "AB" accepts records of "ABC".
                        if (!(f_ArrayListExpiryDate.Contains(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate))
                            && l_strScripName.StartsWith(f_strSymbol) && l_strOptionType.StartsWith(f_strOptionType))
                            f_ArrayListExpiryDate.Add(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate);
                    }
                    // After each record, the scan of this detail stops if that record's symbol is
                    // not exactly f_strSymbol. The record that stops the scan may still have added
                    // its date through the prefix test above.
                    if (l_strScripName != f_strSymbol)
                    {
                        break;
                    }
                }
            }
            return 0;

        }
        /// <summary>
        /// Puts in f_nArrayExpiryDates the distinct expiries of contracts for a symbol or display
        /// name, filtered by instrument, session and option type, either exactly or by prefix.
        /// Returns -1 when no FT code matches, and 0 otherwise even if no date was added.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objTempHashtable = new Hashtable();
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objExpiryList = new CLINKLIST();
            int l_nFtCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = f_nSessionIndicator;
            string l_strOptionType = f_strOptionType;
            string l_strTempExchangeSymbol = "";
            if (l_strOptionType == "") { l_strOptionType = "XX"; }
            string l_strInstrument = f_strInstrument;
            while (IDE_SYM_AND_FTCODE.MoveNext())
            {
                string l_strTempscriptname = (string)IDE_SYM_AND_FTCODE.Key;
                // A display name such as "ABC K9" is mapped to its symbol "ABC"; any other text is
                // used as given. The mapping does not depend on the loop and gives the same result
                // on every pass.
                if (m_objCBOTCommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strTempExchangeSymbol = (string)m_objCBOTCommodityExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strTempExchangeSymbol = f_strSymbol;
                }
                // Symbol keys starting with the mapped text add their FT codes, so "ABC" also
                // collects the FT code of "ABCD". The exact branch filters those records out
                // later.
                if (l_strTempscriptname.StartsWith(l_strTempExchangeSymbol))
                {
                    l_nFtCode = (int)IDE_SYM_AND_FTCODE.Value;
                    if (!l_objTempHashtable.Contains(l_nFtCode.ToString()))
                    {
                        l_objTempHashtable.Add(l_nFtCode.ToString(), l_nFtCode);
                    }
                }
            }
            if (l_objTempHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator IDE_FTCode = l_objTempHashtable.GetEnumerator();
            while (IDE_FTCode.MoveNext())
            {
                int l_nTemFtCode = (int)IDE_FTCode.Value;
                string l_strpKey = "";
                if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                    continue;
                }
                string l_strKey = "";
                if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                {
                    continue;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (1 == IsKeyExist(l_strKey))
                {
                    l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                }
                Hashtable l_objTemp = new Hashtable();
                if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                {
                    l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                }
                // An FT code without a matching filtered entry is skipped, and the remaining codes
                // are still checked.
                if (l_objTemp.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                while (IDE_TemFtCode.MoveNext())
                {
                    byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                    if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                        int l_nExpiryDate1 = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                        string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                        if (f_bExactmatch)
                        {
                            // Exact matching needs the mapped symbol exactly, the requested
                            // session, an instrument matching the exchange symbol's first letter,
                            // and an equal option type.
                            if (l_strSymbol.Equals(l_strTempExchangeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && ((l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O")) || (l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))) && (l_strOptionType == l_strOptionType1))
                            {
                                // When f_strSymbol was a display name, its last word must equal
                                // the record's identifier, as in
                                // GetCBOTCommodityContractScripInfo. For example, "ABC K9" needs
                                // an exchange symbol whose part after the last ':' begins with
                                // "K9" up to its first backslash.
                                if (l_strTempExchangeSymbol != f_strSymbol)
                                {
                                    string l_strSymbolName = f_strSymbol;
                                    string[] words = l_strSymbolName.Split(' ');
                                    string l_strTempSymbol = words[words.Length - 1].ToString();
                                    l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                                    int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
                                    string l_strTempNseEx = l_strExchangeSymbol;
                                    if (l_nIndex != -1)
                                    {
                                        l_strTempNseEx = l_strExchangeSymbol.Substring(0, l_nIndex);
                                    }
                                    if (l_strTempNseEx == l_strTempSymbol)
                                    {
                                        if (!f_nArrayExpiryDates.Contains(l_nExpiryDate1))
                                        {
                                            f_nArrayExpiryDates.Add(l_nExpiryDate1);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!f_nArrayExpiryDates.Contains(l_nExpiryDate1))
                                    {
                                        f_nArrayExpiryDates.Add(l_nExpiryDate1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without exact matching, the identifier is not checked. Any symbol
                            // starting with the mapped text, with the requested session,
                            // instrument and option type, adds its expiry.
                            if (l_strSymbol.StartsWith(l_strTempExchangeSymbol) && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                            {
                                if (l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") || l_strInstrument == "FUTURE" && l_strExchangeSymbol.StartsWith("F"))
                                {
                                    if (l_strOptionType == l_strOptionType1 && !f_nArrayExpiryDates.Contains(l_nExpiryDate1))
                                    {
                                        f_nArrayExpiryDates.Add(l_nExpiryDate1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }
        #endregion

        #region GetExpiryDate
        /// <summary>
        /// Reads the expiry of one contract found by FT code and exchange-symbol bytes. Returns -1
        /// when the FT code is unknown or the detail's lookup fails, leaving f_nExpiryDate
        /// unchanged. A null table entry also leaves it unchanged but returns 0.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();
            string l_strKey = "";
            CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
            if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, f_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDate()", "CreateKey() Failed.", (short)EnumErrorLevel.ERROR);
                return -1;
            }
            if (1 == IsKeyExist(l_strKey))
            {
                l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                if (l_objCBOTCommodityScripDetail != null)
                {
                    if (-1 == l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(f_nFTCode, f_btExchangeSymbol, l_objTickerPlantCBOTCommodityScripInfo))
                    {
                        return -1;
                    }
                    f_nExpiryDate = l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region GetStrikePriceChain
        /// <summary>
        /// Lists the distinct expiries of option contracts with the given symbol, option type,
        /// session and strike text; the instrument is fixed to OPTION. Returns -1 when no FT code
        /// matches the symbol, and 0 otherwise.
        /// </summary>
        public short GetExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable l_objTempHashtable = new Hashtable();
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objExpiryList = new CLINKLIST();
            int l_nFtCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = f_nSessionIndicator;
            string l_tstrStrikePrice = "";
            double l_dStrikePrice = 0;
            string l_strOptionType = f_strOptionType;
            string l_strExchanageSymbol = "";
            if (l_strOptionType == "") { l_strOptionType = "XX"; }
            string l_strInstrument = "OPTION";
            while (IDE_SYM_AND_FTCODE.MoveNext())
            {
                string l_strTempscriptname = (string)IDE_SYM_AND_FTCODE.Key;
                // A display name is mapped to its plain symbol here, the same way as in
                // GetExpiryDates, before the symbol keys are searched by prefix.
                if (m_objCBOTCommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strExchanageSymbol = (string)m_objCBOTCommodityExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strExchanageSymbol = f_strSymbol;
                }
                if (l_strTempscriptname.StartsWith(l_strExchanageSymbol))
                {
                    l_nFtCode = (int)IDE_SYM_AND_FTCODE.Value;
                    if (!l_objTempHashtable.Contains(l_nFtCode.ToString()))
                    {
                        l_objTempHashtable.Add(l_nFtCode.ToString(), l_nFtCode);
                    }
                }
            }
            if (l_objTempHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator IDE_FTCode = l_objTempHashtable.GetEnumerator();
            while (IDE_FTCode.MoveNext())
            {
                int l_nTemFtCode = (int)IDE_FTCode.Value;
                string l_strpKey = "";
                if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, l_strInstrument, l_nSessionIndicator, l_strOptionType, ref l_strpKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                    continue;
                }
                string l_strKey = "";
                if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey))
                {
                    continue;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (1 == IsKeyExist(l_strKey))
                {
                    l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey];
                }
                Hashtable l_objTemp = new Hashtable();
                if (m_objCBOTCommodityFilteredHashTable.Contains(l_strpKey))
                {
                    l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strpKey];
                }
                // As in the expiry lookup, an FT code with no filtered entry is skipped.
                if (l_objTemp.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                while (IDE_TemFtCode.MoveNext())
                {
                    byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                    l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                    if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                        int l_nExpiryDate1 = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                        string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                        // The record's strike is formatted in the same style as f_strStrikePrice.
                        // Without a '.', the raw integers are compared. With a '.', the value is
                        // formatted to four decimals, scaled down by 10^multiplier when it is
                        // nonzero. For example, 12500 with multiplier 2 gives "125.0000".
                        if (!f_strStrikePrice.Contains("."))
                        {
                            l_tstrStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice.ToString();
                        }
                        else
                        {
                            if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice)
                            {
                                // With a zero multiplier the raw strike is formatted without
                                // scaling, so 12500 becomes "12500.0000". The portfolio lookups
                                // divide by 100 in that case and would give "125.0000".
                                l_dStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
                                if (0 != l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier)
                                {
                                    l_dStrikePrice = Math.Round(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                                }
                                l_tstrStrikePrice = l_dStrikePrice.ToString("0.0000");
                            }
                        }

                        // The record must have exactly the mapped symbol, the same strike text,
                        // session and option type, and an exchange symbol beginning with "O".
                        if (l_strSymbol.Equals(l_strExchanageSymbol) && f_strStrikePrice == l_tstrStrikePrice && l_nSessionIndicator == l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator && l_strInstrument == "OPTION" && l_strExchangeSymbol.StartsWith("O") && (l_strOptionType == l_strOptionType1))
                        {
                            string l_strSymbolName = f_strSymbol;
                            // f_strSymbol must be at least two characters long, or Substring
                            // throws. Its last two characters must appear anywhere in the record's
                            // full exchange symbol, so "ABC K9" needs "K9" somewhere in
                            // "O:XYZ:K9\2".
                            string l_strSymbolEx = l_strSymbolName.Substring(l_strSymbolName.Length - 2);
                            if (l_strExchangeSymbol.Contains(l_strSymbolEx))
                            {
                                if (!f_nArrayExpiryDates.Contains(l_nExpiryDate1))
                                {
                                    f_nArrayExpiryDates.Add(l_nExpiryDate1);
                                }
                            }
                        }

                    }
                }
            }
            return 0;
        }
        #endregion




        #region GetQuickWatch
        /// <summary>
        /// Finds the single contract for a quick-watch request and stores it in
        /// f_objTickerPlantCBOTScripInfo. Returns -1 when no FT code matches the symbol or a
        /// portfolio key cannot be built, and 0 otherwise. When no contract fits, the reference is
        /// left as the caller passed it, so a 0 result alone does not show that a contract was
        /// found.
        /// </summary>
        public short GetCBOTCommodityQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo)
        {
            Hashtable l_objTempHashtable = new Hashtable();
            IDictionaryEnumerator IDE_SYM_AND_FTCODE = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST l_objExpiryList = new CLINKLIST();
            int l_nFtCode = 0;
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo;
            int l_nSessionIndicator = 0;
            double l_dStrikePrice = 0;
            string l_strOptionType = f_strOptionType;
            // "N/A" and an empty option type both become "XX".
            if (l_strOptionType == "N/A" || l_strOptionType == "") { l_strOptionType = "XX"; }
            string l_strExchangeSymbol = "";
            while (IDE_SYM_AND_FTCODE.MoveNext())
            {
                string l_strTempscriptname = (string)IDE_SYM_AND_FTCODE.Key;
                if (m_objCBOTCommodityExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    l_strExchangeSymbol = (string)m_objCBOTCommodityExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    l_strExchangeSymbol = f_strSymbol;
                }
                if (l_strTempscriptname.StartsWith(l_strExchangeSymbol))
                {
                    l_nFtCode = (int)IDE_SYM_AND_FTCODE.Value;
                    if (!l_objTempHashtable.Contains(l_nFtCode.ToString()))
                    {
                        l_objTempHashtable.Add(l_nFtCode.ToString(), l_nFtCode);
                    }
                }
            }
            // No FT code for the symbol returns -1 before any record is read.
            if (l_objTempHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator IDE_FTCode = l_objTempHashtable.GetEnumerator();
            while (IDE_FTCode.MoveNext())
            {
                int l_nTemFtCode = (int)IDE_FTCode.Value;
                string l_strKey = "";
                // The portfolio key uses the caller's instrument and session, so only contracts
                // stored under those values are read.
                if (-1 == CreatePortfolioKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, f_strInstrument, f_nSessionIndicator, l_strOptionType, ref l_strKey))
                {
                    CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommodityQuickWatch()", "CreatePortfolioKey() Failed.", (short)EnumErrorLevel.ERROR);
                    return -1;
                }
                string l_strKey1 = "";
                if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nTemFtCode, ref l_strKey1))
                {
                    continue;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = new CCBOTCommodityScripDetail();
                if (1 == IsKeyExist(l_strKey1))
                {
                    l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_strKey1];
                }
                CLINKLIST l_objCommoditylink = new CLINKLIST();
                Hashtable l_objTemp = new Hashtable();
                if (m_objCBOTCommodityFilteredHashTable.Contains(l_strKey))
                {
                    l_objTemp = (Hashtable)m_objCBOTCommodityFilteredHashTable[l_strKey];
                }
                if (l_objTemp.Count != 0)
                {
                    IDictionaryEnumerator IDE_TemFtCode = l_objTemp.GetEnumerator();
                    while (IDE_TemFtCode.MoveNext())
                    {
                        byte[] l_btExchangeSymbol = (byte[])IDE_TemFtCode.Value;
                        l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                        if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_nTemFtCode, l_btExchangeSymbol, l_objTickerPlantCBOTScripInfo))
                        {
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                            int l_nExpiryDate = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                            string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                            string l_strRecordExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                            // The record's identifier is the part after the last ':', cut at the
                            // first backslash, as in the display names.
                            l_strRecordExchangeSymbol = l_strRecordExchangeSymbol.Substring(l_strRecordExchangeSymbol.LastIndexOf(':') + 1);
                            int l_nIndex = l_strRecordExchangeSymbol.IndexOf("\\");
                            if (l_nIndex != -1)
                            {
                                l_strRecordExchangeSymbol = l_strRecordExchangeSymbol.Substring(0, l_nIndex);
                            }

                            string l_strSymbolName = f_strSymbol;
                            string[] words = l_strSymbolName.Split(' ');
                            // The last space-separated word of f_strSymbol is the requested
                            // identifier. "ABC K9" gives "K9", and a symbol without a space gives
                            // itself.
                            string l_strTempSymbol = words[words.Length - 1].ToString();
                            l_nSessionIndicator = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                            // A future is requested with an empty strike and FUTURE. The record
                            // then needs the mapped symbol, the same session, an expiry equal to
                            // f_nExpiryDate (0 is not a wildcard here) and an identifier equal to
                            // the last word of f_strSymbol, and the requested option type must be
                            // "XX".
                            if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                            {
                                if (l_strSymbol.Equals(l_strExchangeSymbol) && f_nSessionIndicator == l_nSessionIndicator && l_strOptionType == "XX" && f_nExpiryDate == l_nExpiryDate && l_strRecordExchangeSymbol.Equals(l_strTempSymbol))
                                {
                                    f_objTickerPlantCBOTScripInfo = l_objTickerPlantCBOTScripInfo;
                                    // break leaves only the loop over exchange symbols. The outer
                                    // loop goes on through the remaining FT codes, so a later
                                    // matching contract replaces this one.
                                    break;
                                }
                                continue;
                            }
                            double l_dTempStrikeprice = 0;
                            if (f_strStrikePrice != "")
                            {
                                l_dTempStrikeprice = Convert.ToDouble(f_strStrikePrice);
                                l_dStrikePrice = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
                                l_dStrikePrice = Math.Round(l_dStrikePrice / 1.0, 4) / Math.Pow(10, l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier);
                            }
                            // The option type matches by prefix of the record's type. Strikes are
                            // compared as doubles with ==, so both must come out to the same
                            // binary value.
                            if (l_strSymbol.Equals(l_strExchangeSymbol) && l_strOptionType1.StartsWith(l_strOptionType) && l_dStrikePrice == l_dTempStrikeprice && f_nExpiryDate == l_nExpiryDate && f_nSessionIndicator == l_nSessionIndicator && l_strRecordExchangeSymbol.Equals(l_strTempSymbol))
                            {
                                f_objTickerPlantCBOTScripInfo = l_objTickerPlantCBOTScripInfo;
                                break;
                            }
                        }
                    }
                }
            }
            return 0;
        }
        #endregion
        #region Get Strike Price
        /// <summary>
        /// Lists the distinct strikes of option contracts whose display name equals f_strSymbol,
        /// with the given option type, session and expiry. f_strSymbol must contain a space, as in
        /// "ABC K9", or Substring throws ArgumentOutOfRangeException. For any instrument other than
        /// OPTION, no FT code is looked up and the method returns 0 with nothing added.
        /// </summary>
        public short GetCBOTCommodityStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int l_nFTCode = 0;
            string l_txtSymbol = f_strSymbol.Substring(0, f_strSymbol.IndexOf(" "));
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator IDE_SymFTCodeHashTable = m_objCBOTCommoditySymbolAndFTCodeHashTable.GetEnumerator();
                while (IDE_SymFTCodeHashTable.MoveNext())
                {
                    string l_strScripName = (string)IDE_SymFTCodeHashTable.Key;
                    // The FT code of the first symbol key equal to the text before the space is
                    // used. An FT code of 0 counts as not found.
                    if (l_strScripName.Equals(l_txtSymbol))
                    {
                        l_nFTCode = (int)IDE_SymFTCodeHashTable.Value;
                        break;
                    }
                }
            }
            if (l_nFTCode != 0)
            {
                string l_txtKey = "";
                if (CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_nFTCode, ref l_txtKey) == -1)
                {
                    return -1;
                }
                CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_txtKey];
                CLINKLIST l_objClnkLstCommodity = new CLINKLIST();
                l_objCBOTCommodityScripDetail.GetCBOTCommodityDetailRecords(l_objClnkLstCommodity);
                for (int i = 0; i < l_objClnkLstCommodity.GetNoOfNodes(); i++)
                {
                    CTickerPlantCBOTScripInfo l_objCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();
                    l_objCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)l_objClnkLstCommodity.GetNode(i);

                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                    string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                    l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                    int l_nIndex = l_strExchangeSymbol.IndexOf("\\");
                    if (l_nIndex != -1)
                    {
                        l_strExchangeSymbol = l_strExchangeSymbol.Substring(0, l_nIndex);
                    }
                    // The record's display name is rebuilt as in
                    // AddOrUpdateCBOTCommoditySymbolAndFTCode and must equal f_strSymbol exactly.
                    l_strSymbol = l_strSymbol + " " + l_strExchangeSymbol;
                    string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                    if (f_strOptionType == l_strOptionType1)
                    {
                        int l_nSessionIndi = l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                        if (f_nSessionIndicator == l_nSessionIndi && f_nExpiryDate == l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate && f_strSymbol == l_strSymbol)
                        {

                            // The strike is the stored value divided by 10^multiplier and rounded
                            // to four places: 12500 gives 125 with multiplier 2 and 12500 with
                            // multiplier 0. ArrayList.Contains compares the boxed doubles by
                            // value, so each strike appears once.
                            double l_dStrikePrice = Math.Round(l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / Math.Pow(10, l_objCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier), 4);
                            if (!f_nArrayStrikePrices.Contains(l_dStrikePrice))
                            {
                                f_nArrayStrikePrices.Add(l_dStrikePrice);
                            }
                        }
                    }

                }
            }
            return 0;
        }

        #endregion
        #endregion
        /// <summary>
        /// This method converts CTickerPlantCBOTScripInfo Class object to tagInfoFeedCBOTScripInfo structure. 
        /// </summary>
        /// <param name="f_objTickerPlantCBOTFXIDXScripInfo"></param>
        /// <param name="f_stInfoFeedCBOTFXIDXScripinfo"></param>
        /// <returns></returns>
        private short ConvertClassToStructInfo(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo, ref tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTFXIDXScripinfo)
        {
            //Header
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // Mirrors ConvertStructToClassInfo in the other direction. Fresh arrays of 12, 21, 21
            // and 3 bytes are created for the struct's byte fields and filled by copying, so the
            // struct shares no arrays with the class object. The source arrays must hold at least
            // that many bytes. The record number is not copied; WriteCBOTCommodityScrip uses it
            // only to place the record.
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            System.Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            //Body
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FTCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol = new byte[21];
            System.Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            System.Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType = new byte[3];
            System.Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate;

            return 0;
        }

        /// <summary>
        /// This method updates record numbers and min/max last update times for regularly generated(5 minutes/hourly) CBOTScripMaster records.
        /// </summary>
        /// <param name="f_objCBOTCommodityScripMasterList"></param>
        /// <param name="f_enumtransferType"></param>
        /// <returns>0/1</returns>
        public short ModifyTimeParameterForCBOTCommodityScripMasterFileInfo(CLINKLIST f_objCBOTCommodityScripMasterList, TransferType f_enumtransferType)
        {
            // Sets record numbers and the min and max update times for a list without touching the
            // lookup tables. Unlike LoadCBOTCommodityScripMasterFileInfo, it handles every
            // non-null node whatever its realtime flag. It seeds the minimum from node 0 when that
            // node is not null.
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo = null;
            int l_nCount = f_objCBOTCommodityScripMasterList.GetNoOfNodes();
            if (f_enumtransferType == TransferType.Initial)
            {
                m_nRecordNo = 0;
            }
            for (int i = 0; i < l_nCount; i++)
            {
                if (i == 0)
                {
                    l_objTickerPlantCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTCommodityScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTCommodityScripMasterList.GetNextNode();
                }

                if (l_objTickerPlantCBOTCommodityScripInfo != null)
                {
                    if (i == 0)
                    {
                        m_nMinTime = l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    }
                    if (TransferType.Initial == f_enumtransferType)
                    {
                        // As in the load, the number is the node's 1-based position in the list,
                        // so the third node gets 3.
                        l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = i + 1;
                        m_nRecordNo++;
                    }
                    else if (TransferType.Period == f_enumtransferType)
                    {
                        l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    // The maximum only rises across calls, while the minimum was reseeded above
                    // from this list's first node.
                    if (l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// This method Adds all the modified records(to be updated) in Hashtable .i.e. hourly/5mtransfer Time modified records.
        /// </summary>
        /// <param name="f_objCBOTCommodityScripMasterList"></param>
        /// <returns>0/1</returns>
        public short AddInChangeRecordsHash(CLINKLIST f_objCBOTCommodityScripMasterList)
        {
            // Queues every node of the list and skips null nodes. A key failure returns -1 and
            // leaves the nodes queued so far in the table.
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo = null;
            int l_nCount = f_objCBOTCommodityScripMasterList.GetNoOfNodes();
            for (int i = 0; i < l_nCount; i++)
            {
                if (i == 0)
                {
                    l_objTickerPlantCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTCommodityScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCBOTCommodityScripInfo = (CTickerPlantCBOTScripInfo)f_objCBOTCommodityScripMasterList.GetNextNode();
                }

                if (l_objTickerPlantCBOTCommodityScripInfo != null)
                {
                    string l_strKey = "";
                    // This key is built by the FX/IDX detail class and includes the exchange
                    // symbol, so each contract gets its own entry. When the same contract changes
                    // twice before a write, the latest change is kept.
                    if (-1 == CCBOTFXIDXScripDetail.CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode, l_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, ref l_strKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", (short)EnumErrorLevel.ERROR);
                        return -1;
                    }
                    // The change list keeps the latest pending version of each contract until
                    // WriteCBOTCommodityScrip clears it.
                    if (!m_objUpdatedKeyHashTable.Contains(l_strKey))
                    {
                        m_objUpdatedKeyHashTable.Add(l_strKey, l_objTickerPlantCBOTCommodityScripInfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[l_strKey] = l_objTickerPlantCBOTCommodityScripInfo;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// This method writes back to CBOTCommodityScripMaster.dat file after hourly/5min master transfer.
        /// </summary>
        /// <returns></returns>
        public short WriteCBOTCommodityScrip()
        {
            // Writes every queued changed record back into its slot in the commodity master file,
            // then clears the queue. The stream is the one held by CGetCBOTCommodityScripFromFile,
            // the same one the reader rewinds, so it is neither opened nor closed here.
            string l_strCBOTCommodityScrip = "";
            System.IO.FileStream l_objFileStreamWriter;
            try
            {
                l_strCBOTCommodityScrip = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CBOTCommodityScripMaster.dat";
                l_objFileStreamWriter = CGetCBOTCommodityScripFromFile.GetObj_CGetCBOTCommodityScripFromFile().l_ReadFileCBOTCommodity;
                IDictionaryEnumerator IDE_EnumKey = m_objUpdatedKeyHashTable.GetEnumerator();
                while (IDE_EnumKey.MoveNext())
                {
                    string l_strRecordKey = IDE_EnumKey.Key.ToString();
                    CTickerPlantCBOTScripInfo l_objTemp = new CTickerPlantCBOTScripInfo();
                    l_objTemp = (CTickerPlantCBOTScripInfo)IDE_EnumKey.Value;
                    string l_txtKey = "";
                    if (-1 == CreateKey((int)EnumMarketType.COMMODITY, (int)EnumExchangeIdentifier.CBOT_COMMODITY_INSTRUMENT_TYPE, l_objTemp.m_objTickerPlantCBOTScripDetail.m_nFTCode, ref l_txtKey))
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", " WriteCBOTCommodityScrip()", " CreateKey() Failed.", (short)EnumErrorLevel.ERROR);
                        return -1;
                    }
                    // The queued record's FT code must still have a detail object. If it does not,
                    // the method logs and returns -1 and keeps the queue, including entries
                    // already written in this call.
                    if (m_objCBOTCommodityScripInfoHashtable.ContainsKey(l_txtKey))
                    {
                        CCBOTCommodityScripDetail l_objCBOTCommodityScripDetail = (CCBOTCommodityScripDetail)m_objCBOTCommodityScripInfoHashtable[l_txtKey];
                        int l_nRecordNo = 0;
                        // The detail object supplies the record number stored for this contract
                        // key, and that number replaces the one carried by the queued record. A
                        // contract the detail cannot resolve is skipped without writing.
                        if (-1 != l_objCBOTCommodityScripDetail.GetCBOTCommodityScripDetail(l_strRecordKey, ref l_nRecordNo))
                        {
                            if (l_objTemp.m_objTickerPlantCBOTScripDetail.m_nRecordNo != l_nRecordNo)
                            {
                                l_objTemp.m_objTickerPlantCBOTScripDetail.m_nRecordNo = l_nRecordNo;
                            }
                            tagInfoFeedCBOTScripInfo l_objstTickerPlantCBOTCommodityScripInfo = new tagInfoFeedCBOTScripInfo();
                            ConvertClassToStructInfo(l_objTemp, ref l_objstTickerPlantCBOTCommodityScripInfo);
                            // The struct is marshalled into a byte buffer of its marshalled size
                            // through a temporary AllocCoTaskMem block, the reverse of the read
                            // path.
                            int l_nSturctSize = System.Runtime.InteropServices.Marshal.SizeOf(l_objstTickerPlantCBOTCommodityScripInfo);
                            byte[] Filebuffer = new byte[l_nSturctSize];
                            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(Filebuffer.Length);
                            System.Runtime.InteropServices.Marshal.StructureToPtr(l_objstTickerPlantCBOTCommodityScripInfo, ptr, true);
                            System.Runtime.InteropServices.Marshal.Copy(ptr, Filebuffer, 0, Filebuffer.Length);
                            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);
                            // Records are fixed-size and numbered from 1, so record n starts at (n
                            // - 1) × size. With a size of S bytes, record 3 is written at offset
                            // 2S, overwriting the old bytes in place. The product is computed in
                            // int before the cast to long.
                            l_objFileStreamWriter.Seek((long)((l_objTemp.m_objTickerPlantCBOTScripDetail.m_nRecordNo - 1) * l_nSturctSize), System.IO.SeekOrigin.Begin);
                            l_objFileStreamWriter.Write(Filebuffer, 0, l_nSturctSize);
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("CBOTScripInfo.cs", "  WriteCBOTCommodityScrip()", "Key does not exist in Hash", (short)EnumErrorLevel.ERROR);
                        return -1;
                    }
                }
                // The queue is cleared only after every entry has been written or skipped. An
                // exception or a missing FT key leaves it in place for a later call.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {                
                // Any exception, such as an I/O error from Seek or Write, returns -1 without
                // logging.
                return -1;
            }
        }
    }

}
