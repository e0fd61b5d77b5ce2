/*
 * Keeps an in-memory index of financial-spread scrip master records and answers symbol, expiry,
 * strike and contract queries from it. GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo reads
 * fixed-size binary records from a file into a CLINKLIST.
 * LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo then spreads each record over four shared
 * tables: detail objects by FT code key, exchange-symbol buckets by portfolio key, the first FT
 * code per symbol, and the symbol per upper-case exchange symbol. Many query methods turn a
 * requested symbol into FT codes through the symbol tables, build a portfolio key to reach a
 * bucket, and ask the per-FT-code detail object for each record. Changed records are queued by
 * AddInChangeRecordsHashBURSAMALAYSIAFINANCIALSPREAD and written back in place by
 * WriteBURSAMALAYSIAFINANCIALSPREADScrip, so loading has to come before queries and writes.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using TickerPlant_Common;
namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Each instance owns its tables and counters. The three-part FT code key from CreateKey links
    /// a detail object to the portfolio-key buckets. The two symbol tables link display names to FT
    /// codes, and the queries depend on all four tables being filled together by the load method.
    /// </summary>
    public class CBURSAMALAYSIAFINANCIALSPREADScripInfo
    {
        //Hashtable to Store Scrip Information
        Hashtable m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable = new Hashtable();
        //Hashtable for storing Symbol Name and FT code
        Hashtable m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable = new Hashtable();
        //Hastable for storing the FT code as Key and BURSAMALAYSIAFINANCIALSPREAD Message Byte array
        Hashtable m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable = new Hashtable();
        //Hashtable for storing the Exchange symbol
        Hashtable m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable = new Hashtable();

        //Global variable for Record No to be given as index to the stored changed BURSAMALAYSIA Data Bytes
        int m_nRecordNo;
        /// <summary>
        /// Lowest last-update time seen. It starts at 0. The load and modify methods reseed it from
        /// the first list node, and after that it only moves down. Without a reseed, a list whose
        /// times are all positive leaves it at 0.
        /// </summary>
        int m_nMinTime;
        /// <summary>
        /// Highest last-update time seen. It starts at 0 and only grows. Neither Cleanup nor a
        /// full-sync load resets it, so it holds the maximum over every list this instance has
        /// processed.
        /// </summary>
        int m_nMaxLastUpdatetime;

        //Hashtable for Storing Only the Changed Records to Write in the File
        Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        //*******************  Constructors and Destructors ****************//

        //Constructor
        public CBURSAMALAYSIAFINANCIALSPREADScripInfo()
        {

        }

        #region Common Methods

        //*******************  Cleanup  *****************//
        //Function     : Cleanup
        //Inputs       : void
        //Output       : Just clears all hash tables
        //Description  : This function will just clears all hash tables
        public short Cleanup()
        {
            // Only the five tables are emptied. m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime
            // keep their values, so a later load starts from the old counters. A full sync then
            // zeroes only the record counter.
            m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable.Clear();
            m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.Clear();
            m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Clear();
            m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return 0;
        }//EoF Cleanup

        //*******************  GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime  *****************//
        //Function     : GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime
        //Inputs       : None
        //Output       : The LastUpdateTime value
        //Description  : This function will just return the Last Update Time
        public Int32 GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime()
        {
            // The value was last raised by AddOrUpdateBURSAMALYSIAFINANCIALSPREADScrip or by
            // ModifyTimeParameterForBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo.
            return m_nMaxLastUpdatetime;
        }//EoF GetBURSAMALAYSIAFINANCIALSPREADMaxLastUpdateTime

        //*******************  GetBURSAMALYSIAFINANCIALSPREADMinLastUpdateTime *****************//
        //Function     : GetBURSAMALYSIAFINANCIALSPREADMinLastUpdateTime
        //Inputs       : None
        //Output       : The LastUpdateTime value
        //Description  : This function will just return the min Last Update Time
        public Int32 GetBURSAMALYSIAFINANCIALSPREADMinLastUpdateTime()
        {
            return m_nMinTime;
        }//EoF GetBURSAMALAYSIAFINANCIALSPREADMinLastUpdateTime

        //*******************  CheckFileSizeIntegrityBURSAMALAYSIAFINANCIALSPREAD  *****************//
        //Function     : CheckFileSizeIntegrityBURSAMALAYSIAFINANCIALSPREAD
        //Inputs       : Size of the File
        //Output       : 0 if success else -1
        //Description  : This function will just check whther Size of the File is as expected.
        public short CheckFileSizeIntegrityBURSAMALYSIAFINANCIALSPREAD(long f_nFileSize)
        {
            // Marshal.SizeOf gives the unmanaged size of one record, which is the stride of the
            // master file. A file passes when its length is a whole multiple of that stride. Were
            // the record 400 bytes, a 1200-byte file would return 0 and a 1300-byte file -1. An
            // empty file also returns 0.
            int iSize = Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo());
            if((f_nFileSize % iSize) == 0)
            {
                return 0;
            }
            else
                return -1;

        }//EoF CheckFileSizeIntegrityBURSAMALAYSIAFINANCIALSPREAD

        //*******************  AddOrUpdateBURSAMALYSIAScrip  *****************//
        //Function     :AddOrUpdateBURSAMALYSIAScrip
        //Inputs       :CTickerPlantBURSAMALAYSIAScripInfo
        //Output       :Returns 0 on success else -1
        //Description  :This function will just to AddOr update the scrip details
        private short AddOrUpdateBURSAMALYSIAFINANCIALSPREADScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo)
        {
            // The minimum and maximum last-update trackers are updated before the key is built, so
            // the times move even if a later step of this method returns -1.
            string strKey = "";
            //to Get the Max LastUpdated TIme
            if (f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }
            //to Get the Min LastUpdated TIme
            if (f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }

            // The key holds segment, instrument type and FT code only. All records with one FT
            // code therefore go to the same detail object, which is later asked for a single
            // record by FT code and exchange symbol bytes.
            if (-1 == CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFINANCIALSPREADScrip()", "CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                return -1;
            }

            CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail;
            //checks whether the key already exists
            if (IsKeyExist(strKey) == (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_ALREADY_EXIST))
            {
                // An existing key reuses its detail object. The null test covers a key that maps
                // to null, and in that case nothing is updated but 0 is still returned.
                objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strKey];
                if (objBURSAMALAYSIAFINANCIALSPREADScripDetail != null)
                {
                    // m_nRecordNo is passed by reference, so the detail update can read and change
                    // the shared counter. The load methods set it before this call: a running
                    // count for a full sync, or -1 for a partial sync.
                    objBURSAMALAYSIAFINANCIALSPREADScripDetail.UpdateBURSAMALAYSIAFINANCIALSPREADScripDetail(f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo, ref m_nRecordNo);
                }
            }
            //if the key already not exists
            else
            {
                // A new detail object is filled with this record first and only then added, so a
                // key enters the table with one record already applied.
                objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                if (objBURSAMALAYSIAFINANCIALSPREADScripDetail != null)
                {
                    objBURSAMALAYSIAFINANCIALSPREADScripDetail.UpdateBURSAMALAYSIAFINANCIALSPREADScripDetail(f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo, ref m_nRecordNo);
                    // IsKeyExist has just checked this key against the same table, so
                    // Hashtable.Add meets no duplicate unless the table changes in between.
                    m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable.Add(strKey, objBURSAMALAYSIAFINANCIALSPREADScripDetail);
                }
            }

            return 0;

        }//EoF AddOrUpdateBURSAMALYSIAScrip

        //*******************  AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip  *****************//
        //Function     :AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip
        //Inputs       :CTickerPlantBURSAMALAYSIAScripInfo
        //Output       :Returns 0 on success else -1
        //Description  :This function will just to AddOr update the scrip details
        private short AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo)
        {
            // Files the record's exchange symbol under a portfolio key made of FT code, instrument
            // text, session and option text. The queries later rebuild that key from a request to
            // find the matching exchange symbols.
            string strSymbolAndFTCodeKey = "";
            Hashtable objBURSAMALYSIAFINANCIALSPREADContractHashtable;
            string strInstrumentForKey = "";
            // The exchange symbol text serves as the bucket entry key and as the source of the
            // instrument text. A first character S, F or O picks SPREAD, FUTURE or OPTION. Any
            // other first character, or an empty symbol, leaves the instrument part empty.
            string strtemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
            if (strtemp.StartsWith("S"))
                strInstrumentForKey = "SPREAD";
            else if (strtemp.StartsWith("F"))
                strInstrumentForKey = "FUTURE";
            else if (strtemp.StartsWith("O"))
                  strInstrumentForKey = "OPTION";

            // For example, segment 3, instrument type 4, FT code 1201, an exchange symbol starting
            // with F, session 1 and option text C give "3|4|1201|FUTURE|1|C". The option part is
            // the record's text after RemoveTrailingNullChar, while the queries replace an empty
            // request with XX.
            if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, strInstrumentForKey, f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator, CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType), ref strSymbolAndFTCodeKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip()", " CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                return -1;
            }
            //checks whether the key already exists
            if (IsSymbolAndFTCodeKeyExist(strSymbolAndFTCodeKey) == (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_ALREADY_EXIST))
            {
                // Each portfolio key owns an inner table that maps exchange symbol text to the
                // record's exchange symbol bytes. The queries pass those bytes back to the detail
                // object to fetch one full record.
                objBURSAMALYSIAFINANCIALSPREADContractHashtable = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strSymbolAndFTCodeKey];

                if (objBURSAMALYSIAFINANCIALSPREADContractHashtable != null)
                {
                     // An exchange symbol already in the bucket is left as it is, so the bytes
                     // stored first for that text stay in place.
                     if (objBURSAMALYSIAFINANCIALSPREADContractHashtable.Contains(strtemp) == false)
                     {
                        objBURSAMALYSIAFINANCIALSPREADContractHashtable.Add(strtemp, f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strSymbolAndFTCodeKey] = objBURSAMALYSIAFINANCIALSPREADContractHashtable;
                    }
                }
            }
            //if the key already not exists
            else
            {
                // For the first record under this portfolio key, a new inner table is created with
                // this exchange symbol as its only entry, and then the table is filed under the
                // key.
                objBURSAMALYSIAFINANCIALSPREADContractHashtable = new Hashtable();
                objBURSAMALYSIAFINANCIALSPREADContractHashtable.Add(strtemp, f_objTickerPlantBURSAMALYSIFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Add(strSymbolAndFTCodeKey, objBURSAMALYSIAFINANCIALSPREADContractHashtable);
            }
            return 0;
        }//EoF AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip

        //*******************  AddOrUpdateBURSAMALYSIASymbolAndFTCode  *****************//
        //Function     : AddOrUpdateBURSAMALYSIASymbolAndFTCode
        //Inputs       : CTickerPlantBURSAMALAYSIASymbolAndFTCode
        //Output       : 0 if success else -1
        //Description  : This hash table adds FT code and Symbol

        private short AddOrUpdateBURSAMALYSIAFINANCIALSPREADSymbolAndFTCode(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo)
        {
            // The symbol field becomes the key of the FT code table. The exchange-symbol key is
            // derived from the display symbol, not from the exchange symbol field.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);

            // Keeps the text after the last colon. With no colon, LastIndexOf gives -1, so the
            // whole display symbol is kept.
            strExchangeSymbol  = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
            int intEXIST;
            // The text is cut at its first backslash. For "XYZ:AB12\C" the colon step leaves
            // "AB12\C", the backslash is at index 4, and the result is "AB12". Replace keeps the
            // length, so index 4 still marks the cut.
            intEXIST = strExchangeSymbol.IndexOf("\\");
            if (intEXIST != -1)
            {
                strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                strExchangeSymbol = strExchangeSymbol.Substring(0, intEXIST);
            }

            //If there is no such key in the Hashtable, then add them.
            if (IsSymbolKeyExist(strSymbol) == 0)
            {
                // The first record seen for a symbol fixes its FT code. Later records with the
                // same symbol but another FT code are not recorded in this table.
                m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.Add(strSymbol, f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
            }
            // Keys are stored upper-case and map back to the symbol text. The first record for an
            // exchange symbol wins. Because Hashtable compares string keys case-sensitively,
            // lookups in this table need upper-case text.
            if(IsKeyExistsInExchangeSymbolHash(strExchangeSymbol.ToUpper()) == 0)
            {
                m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Add(strExchangeSymbol.ToUpper(), strSymbol);
            }

            return 0;
        }//EoF  Symbols

        #endregion

        #region Public Methods

        //*******************  GetBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo  *****************//
        //Function     : GetBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo
        //Inputs       : File Name of the Scrip Master a CLINKLIST object
        //Output       : 0 if success
        //Description  : This function will just get file information of the given scrip master file
        public short GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(string f_strFileName, CLINKLIST f_objBURSAMALYSIAScripMasterList)
        {
            // Reads every record of the named master file into the caller's list, one struct-sized
            // block at a time. Nodes are appended, and the caller's list is not cleared first.
            FileStream objFileStream;
            object objectFromBurses;
            // Master files live in a MarketViewTerminalMasters folder under
            // TERMINAL_APP_STARTUP_PATH. The folder is created when missing, so the file steps
            // below have a directory to use.
            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            string strNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFilePath = strPath + f_strFileName;
            // Only this exact, case-sensitive name is read through the stream held by
            // CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile. Every other name is opened here as a
            // separate read-only stream.
            if (f_strFileName == "BURSAMALAYSIAFinancialSPREADScripMaster.dat")
            {

                // by default get from the handle
                if (File.Exists(strNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFilePath) == false) return 0;
                // This is the same stream object that WriteBURSAMALAYSIAFINANCIALSPREADScrip
                // writes through, so it is left open here. A missing file returns 0 before the
                // stream is touched, and the list is left unchanged.
                objFileStream = CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALSPREAD;
                // The stream is rewound first, because the write method seeks to record offsets
                // and leaves the position wherever its last write ended.
                objFileStream.Seek(0, SeekOrigin.Begin);
                // One buffer the size of one record is reused for every read. The loop continues
                // while Read returns any bytes, so the file is expected to hold whole records,
                // which is the condition CheckFileSizeIntegrityBURSAMALYSIAFINANCIALSPREAD tests.
                byte[] readBuffer = new byte[Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())];
                while (objFileStream.Read(readBuffer, 0, readBuffer.Length) > 0)
                {
                    tagInfoFeedBURSAMALAYSIAScripInfo objInfoFeedBURSAMALAYSIAScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                    CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    // The bytes are copied into unmanaged memory and marshalled back into the
                    // struct. The type's marshalling layout, not the field order in C#, therefore
                    // decides which bytes become which field.
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedBURSAMALAYSIAScripInfo));
                    Marshal.Copy(readBuffer, 0, ptr, Marshal.SizeOf(objInfoFeedBURSAMALAYSIAScripInfo));
                    objectFromBurses = Marshal.PtrToStructure(ptr, objInfoFeedBURSAMALAYSIAScripInfo.GetType());
                    objInfoFeedBURSAMALAYSIAScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo)objectFromBurses;
                    // DestroyStructure releases anything the marshaller allocated for fields
                    // inside the unmanaged block. The block itself is freed after the node has
                    // been added.
                    Marshal.DestroyStructure(ptr, objInfoFeedBURSAMALAYSIAScripInfo.GetType());

                    // A fresh class object is made for every record, so each list node refers to
                    // its own object.
                    ConvertStructToClassInfo(objInfoFeedBURSAMALAYSIAScripInfo, objTickerPlantBURSAMALAYSIAScripInfo);
                    // Nodes are appended in file order. In a list that started empty, node i
                    // therefore holds file record i + 1, which is the position the full-sync
                    // numbering in the load method assigns.
                    f_objBURSAMALYSIAScripMasterList.AddNode(objTickerPlantBURSAMALAYSIAScripInfo);
                    Marshal.FreeCoTaskMem(ptr);

                }

            }
            else
            {
                // A missing file under any other name is created empty. The read loop below then
                // runs zero times and the method returns 0.
                if (File.Exists(strNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFilePath) != true)
                {
                    objFileStream = new FileStream(strNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFilePath, FileMode.CreateNew);
                    objFileStream.Close();
                }
                // This stream is opened read-only and closed after the loop, unlike the shared
                // stream used for the named file.
                objFileStream = new FileStream(strNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFilePath, FileMode.Open, FileAccess.Read);
                byte[] readBuffer = new byte[Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())];
                while (objFileStream.Read(readBuffer, 0, readBuffer.Length) > 0)
                {
                    tagInfoFeedBURSAMALAYSIAScripInfo objInfoFeedBURSAMALAYSIAScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                    CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedBURSAMALAYSIAScripInfo));
                    Marshal.Copy(readBuffer, 0, ptr, Marshal.SizeOf(objInfoFeedBURSAMALAYSIAScripInfo));
                    objectFromBurses = Marshal.PtrToStructure(ptr, objInfoFeedBURSAMALAYSIAScripInfo.GetType());
                    objInfoFeedBURSAMALAYSIAScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo)objectFromBurses;
                    Marshal.DestroyStructure(ptr, objInfoFeedBURSAMALAYSIAScripInfo.GetType());

                    ConvertStructToClassInfo(objInfoFeedBURSAMALAYSIAScripInfo, objTickerPlantBURSAMALAYSIAScripInfo);
                    f_objBURSAMALYSIAScripMasterList.AddNode(objTickerPlantBURSAMALAYSIAScripInfo);
                    Marshal.FreeCoTaskMem(ptr);

                }
                objFileStream.Close();
            }
            return 0;

        }//EoF GetBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo

        //*******************   LoadBURSAMALAYSIAScripMasterFileInfo *****************//
        //Function     : LoadBURSAMALAYSIAScripMasterFileInfo
        //Inputs       : CLINKLIST BURSAMALAYSIAScripMasterList
        //Output       : 0
        //Description  : This function will just load the file information details into the Hash map for easy Searching
        public short LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(CLINKLIST f_objBURSAMALYSIAScripMasterList,TransferType f_enumTransferType)
        {
            // Fills the four tables from a list of records. Nodes with a real-time process flag of
            // 0 are skipped. Record numbers are assigned by position for a full sync and reset for
            // a partial sync.
            CTickerPlantBURSAMALAYSIAScripInfo objtTickerPlantBURSAMALAYSIAScripinfo = null;
            // The node count is taken once. Nodes are then walked with GetFirstNode and
            // GetNextNode, so this method moves the list's cursor.
            int iScripCounts = f_objBURSAMALYSIAScripMasterList.GetNoOfNodes();
            // A full sync restarts the running record count at 0. A partial sync leaves the
            // counter alone until a processed node sets it to -1.
            if (f_enumTransferType == TransferType.FULLSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD)
                m_nRecordNo = 0;
            for (int iScrip = 0; iScrip < iScripCounts; iScrip++)
            {
                if (iScrip == 0)
                    objtTickerPlantBURSAMALAYSIAScripinfo = (CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALYSIAScripMasterList.GetFirstNode();
                else
                    objtTickerPlantBURSAMALAYSIAScripinfo = (CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALYSIAScripMasterList.GetNextNode();
                if (objtTickerPlantBURSAMALAYSIAScripinfo != null)
                {
                    // A node with a real-time process flag of 0 gets no record number and enters
                    // no table. Its position still counts: with flags 1, 0, 1 the third node gets
                    // record number 3 while m_nRecordNo reaches 2.
                    if (objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag != 0)
                    {
                        // The minimum time is seeded from the first node only when that node is
                        // processed. If the first node is skipped, the minimum keeps its earlier
                        // value.
                        if (iScrip == 0)
                            m_nMinTime = objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;

                        if (f_enumTransferType == TransferType.FULLSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD)
                        {
                            // For a full sync, the record number is the node's 1-based position in
                            // the list.
                            objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = (int)iScrip + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.PARTIALSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD)
                        {
                            // For a partial sync, the record carries 0 and the counter is set to
                            // -1 before the detail update receives it by reference.
                            objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }
                        // The three inserts run in this order for every node. The first failure
                        // returns -1 at once, and earlier nodes stay in the tables, along with
                        // whatever this node had already added.
                        if (-1 == AddOrUpdateBURSAMALYSIAFINANCIALSPREADScrip(objtTickerPlantBURSAMALAYSIAScripinfo))
                        {
                            CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFINANCIALSPREADScrip() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                            return -1;
                        }
                        if (-1 == AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip(objtTickerPlantBURSAMALAYSIAScripinfo))
                        {
                            CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFINANCIALSPREADFilteredScrip() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                            return -1;
                        }
                        if (-1 == AddOrUpdateBURSAMALYSIAFINANCIALSPREADSymbolAndFTCode(objtTickerPlantBURSAMALAYSIAScripinfo))
                        {
                            CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFINANCIALSPREADSymbolAndFTCode() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                            return -1;
                        }
                    }
                }
            }
            return 0;

        }//EoF LoadBURSAMALAYSIAScripMasterFileInfo

        //*******************  Create Key For FTCode  *****************//
        //Function     : CreateKey
        //Inputs       : Segment Id,Instrument Type, FTCode String
        //Output       : BURSAMALAYSIAScripKey which is Combination by '|' of above given Key Parameters
        //Description  : This function will just creates Key.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBURSAMALYSIAFINANCIALSPREADScripKey)
        {
            // Joins the three numbers with '|'. Segment 3, instrument type 4 and FT code 1201 give
            // "3|4|1201". The detail table, the write method and every query use this key form to
            // reach a detail object.
            f_strBURSAMALYSIAFINANCIALSPREADScripKey = System.String.Concat(System.Convert.ToString(f_nSegmentId), '|', System.Convert.ToString(f_nInstrumentType), '|', System.Convert.ToString(f_nFTCode));
            return 0;

        }//EoF CreateKey

        //*******************  Create Key For FTCode  *****************//
        //Function     : CreatePortFolioKey
        //Inputs       : Segment Id,Instrument Type, FTCode String,Instrument
        //Output       : BURSAMALAYSIAScripKey which is Combination by '|' of above given Key Parameters
        //Description  : This function will just creates Key.

        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nSessionIndicator, string f_strOptionType, ref string f_strPortfolioKey)
        {
            // Extends the FT code key with instrument text, session and option text, all joined by
            // '|', for example "3|4|1201|OPTION|1|C". Buckets are found by exact string equality,
            // so the load and the queries have to produce identical parts.
            f_strPortfolioKey = System.String.Concat(System.Convert.ToString(f_nSegmentId), '|', System.Convert.ToString(f_nInstrumentType), '|', System.Convert.ToString(f_nFTCode)
                , '|', f_strInstrument, '|',
                                                          System.Convert.ToString(f_nSessionIndicator), '|',
                                                          f_strOptionType);
            return 0;


        }//EoF CreateSymbolAndFTCodeKey

        //************************** IsKeyExist ********************************//
        //Function     : IsKeyExist
        //Inputs       : strBURSAMALAYSIAFINANCIALSPREADScripKey -> Takes td key with which it has to check for
        //Return       : TP_KEY_ALREADY_EXIST if exists else TP_KEY_DOES_NOT_EXIST
        //Description  :This function will check for the Key exist in Hash table
        private short IsKeyExist(string strBURSAMALYSIAFINANCIALSPREADScripKey)
        {
            // Reports TP_KEY_ALREADY_EXIST or TP_KEY_DOES_NOT_EXIST for the FT code detail table.
            if (m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable.ContainsKey(strBURSAMALYSIAFINANCIALSPREADScripKey) == false)
            {
                return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_DOES_NOT_EXIST);
            }
            return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_ALREADY_EXIST);

        }//EoF IsKeyExist

        //************************** IsSymbolAndFTCodeKeyExist ********************************//
        //Function     : IsSymbolAndFTCodeKeyExist
        //Inputs       : strBURSAMALYSIAScripKey -> Takes td key with which it has to check for
        //Return       : TP_KEY_ALREADY_EXIST if exists else TP_KEY_DOES_NOT_EXIST
        //Description  :This function will check for the Key exist in Hash table
        private short IsSymbolAndFTCodeKeyExist(string strBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeKey)
        {
            // Same check, made on the bucket table that is keyed by portfolio key.
            if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.ContainsKey(strBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeKey) == false)
            {
                return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_DOES_NOT_EXIST);
            }
            return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_ALREADY_EXIST);

        }//EoF IsSymbolAndFTCodeKeyExist
        //************************** IsSymbolKeyExist ********************************//
        //Function     : IsSymbolKeyExist
        //Inputs       : strBURSAMALYSIAScripKey -> Takes td key with which it has to check for
        //Return       : TP_KEY_ALREADY_EXIST if exists else TP_KEY_DOES_NOT_EXIST
        //Description  :This function will check for the Key exist in Hash table
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            // Looks up the exact symbol text. Hashtable compares string keys case-sensitively
            // here, so the caller has to match the stored casing.
            if (m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol) == false)
            {
                return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_DOES_NOT_EXIST);
            }
            return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_ALREADY_EXIST);

        }//EoF IsSymbolKeyExist

        //************************** IsKeyExistsInExchangeSymbolHash ********************************//
        //Function     : IsKeyExistsInExchangeSymbolHash
        //Inputs       : strBURSAMALYSIAScripKey -> Takes td key with which it has to check for
        //Return       : TP_KEY_ALREADY_EXIST if exists else TP_KEY_DOES_NOT_EXIST
        //Description  :This function will check for the Key exist in Hash table
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            // Keys in this table are stored upper-case, so lower-case text is reported as absent.
            if (m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol) == false)
            {
                return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_DOES_NOT_EXIST);
            }
            return (short)(CFUNCTIONS_RETURN_TYPE.TP_KEY_ALREADY_EXIST);

        }//EoF IsKeyExistsInExchangeSymbolHash
        //*******************  Get Scrip Details  *****************//
        //Function     : GetBURSAMALAYSIAFINANCIALSPREADScripInfo
        //Inputs       : FTCode and ExchangeSymbol
        //Output       : 0 on success else -1
        //Description  : This function samll will just return the scrip instance on basis of FTCODE and exchange symbol
        public short GetBURSAMALYSIAFINANCIALSPREADScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo)
        {
            string strKey = "";
            CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();

            //To create a key
            if (-1 == CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADScripInfo()", "CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                return -1;
            }
            // The detail object picks the record from the FT code and the exchange symbol bytes
            // and writes it into the caller's object. The method returns -1 when the FT code is
            // unknown or when the detail finds no match. A null table entry returns 0 and leaves
            // the caller's object untouched.
            if (1 == IsKeyExist(strKey))
            {
                objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strKey];
                if (objBURSAMALAYSIAFINANCIALSPREADScripDetail != null)
                {
                    if (-1 == objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALYSIAFINANCIALSPREADScripInfo))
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

        }//EoF GetBURSAMALAYSIAScripInfo

        //*******************  Get Scrip Details  *****************//
        //Function     : GetBURSAMALAYSIAScripInfo
        //Inputs       : CTickerPlantPortFolioInfo  and reference to CLINKLIST
        //Output       : None
        //Description  : This function samll will just return the scrip instance on basis of PortFolioinfo
        public short GetBURSAMALYSIAFINANCIALSPREADScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster)
        {

            // Appends to the caller's list the full records that match a portfolio request. It
            // maps the code text to a symbol, gathers that symbol's FT codes, opens each FT code's
            // bucket for the requested instrument, session and option, and filters the records.
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHashtable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumerator;
            IDictionaryEnumerator objIDictionaryEnumerator1;
            IDictionaryEnumerator objIDictionaryEnumeratorExch;
            objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            int iFTCode = 0;
            // An empty option request becomes XX so the portfolio key still has an option part.
            // That bucket exists only if records were loaded with option text XX.
            string strOption = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if(strOption == "")
                strOption = "XX";
            string strStrikePrice = "";
            double dbStrikePrice = 0;
            // The requested strike formatted with four decimals, so 250 gives "250.0000". The
            // decimal separator comes from the current culture.
            string strChkPrice = System.Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice.ToString("0.0000"));
            int iExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int iSession = f_objTickerPlantPortFolioInfo.m_nSessionIndicator; 
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strText = "";
            string strTempExchSymbol = "";
            objIDictionaryEnumeratorExch = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.GetEnumerator();
            string strKey;

            // Every exchange-symbol key that starts with the code text, ignoring case, overwrites
            // strTempExchSymbol. With several matches, the one enumerated last wins, and Hashtable
            // enumeration order is not defined.
            while(objIDictionaryEnumeratorExch.MoveNext())
            {
                strKey = (string)objIDictionaryEnumeratorExch.Key;
                if (strKey.StartsWith(strSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    strTempExchSymbol = objIDictionaryEnumeratorExch.Value.ToString();
                }
            }

            string strTempText;
            // Collects the FT codes whose symbol starts with the found symbol. If no exchange key
            // matched, strTempExchSymbol is empty, every symbol starts with it, and every FT code
            // is collected.
            while (objIDictionaryEnumerator.MoveNext())
            {
                strTempText = (string)objIDictionaryEnumerator.Key;
                if (strText != "")
                {
                    if (strTempText.Contains(strTempExchSymbol))
                    {
                        iFTCode = (int)objIDictionaryEnumerator.Value;
                        // FT codes are keyed by their decimal text, so each one is kept once.
                        if (!(objBURSAMALYSIAFINANCIALSPREADScripHashtable.Contains(iFTCode.ToString())))
                        {
                            objBURSAMALYSIAFINANCIALSPREADScripHashtable.Add(iFTCode.ToString(), iFTCode);
                        }
                    }
                }
                else if (strTempText.StartsWith(strTempExchSymbol))
                {
                    iFTCode = (int)objIDictionaryEnumerator.Value;
                    if (!(objBURSAMALYSIAFINANCIALSPREADScripHashtable.Contains(iFTCode.ToString())))
                    {
                        objBURSAMALYSIAFINANCIALSPREADScripHashtable.Add(iFTCode.ToString(), iFTCode);
                    }
                }
            }
            // If no FT code was found, the method returns 0 just as on success, and the caller
            // sees an unchanged list rather than an error.
            if (objBURSAMALYSIAFINANCIALSPREADScripHashtable.Count == 0)
            {
                return 0;
            }
            objIDictionaryEnumerator1 = objBURSAMALYSIAFINANCIALSPREADScripHashtable.GetEnumerator();
            while (objIDictionaryEnumerator1.MoveNext())
            {
                int iFTCode1 = (int)objIDictionaryEnumerator1.Value;
                string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";

                // The bucket key uses the request's instrument, session and option, so for each FT
                // code only contracts loaded under exactly those parts are visited.
                if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode1, strInstrument, iSession, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADScripInfo()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                }
                else
                {

                    string strBURSAMALYSIAFINANCIALSPREADScripKey = "";

                    if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode1, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        // If the FT code key is missing from the detail table, the newly created
                        // detail object is the one queried below.
                        if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                        {
                            objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                        }
                        Hashtable objBurses = new Hashtable();
                        // A missing bucket leaves an empty table, and the Count test below skips
                        // it.
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                        }
                        if (objBurses.Count != 0)
                        {
                            IDictionaryEnumerator idict2;
                            idict2 = objBurses.GetEnumerator();
                            while (idict2.MoveNext())
                            {
                                // The stored bytes go back to the detail object, which fills a new
                                // scrip object with the full record for this exchange symbol.
                                byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                                CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                                if (-1 != objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode1, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                                {
                                    // This method matches on the display symbol. The symbol lookup
                                    // method matches on the symbol field instead.
                                    string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                    int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                    // A requested strike of 0 selects matching by symbol, expiry,
                                    // session and instrument only. A requested expiry of 0 accepts
                                    // any expiry date.
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                    {
                                        if (strText != "")
                                        {
                                            if (strTempSymbol.StartsWith(strSymbol) && (iExpiry == 0 || iExpiry == iExpiryDate) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                            {
                                                if (strInstrument == "FUTURE" && strExchangeSymbol.StartsWith("F"))
                                                {
                                                    f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo1);
                                                }
                                                else if (strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O") && (strOption == "ALL" || strOption == strTempOption))
                                                {
                                                    f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo1);
                                                }
                                            }
                                        }
                                        else
                                        {

                                            // The display symbol must start with the code text and
                                            // the session must match. A FUTURE request then needs
                                            // an exchange symbol starting with F. A SPREAD request
                                            // needs one starting with S and an option text equal
                                            // to the request, or a request of ALL.
                                            if (strTempSymbol.StartsWith(strSymbol) && (iExpiry == 0 || iExpiry == iExpiryDate) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                            {
                                                if (strInstrument == "FUTURE" && strExchangeSymbol.StartsWith("F"))
                                                {
                                                    f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo1);
                                                }
                                                else if (strInstrument == "SPREAD" && strExchangeSymbol.StartsWith("S") && (strOption == "ALL" || strOption == strTempOption))
                                                {
                                                    f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo1);
                                                }
                                            }

                                        }

                                    }
                                    else
                                    {

                                        // Strikes are compared as text. If the formatted request
                                        // has no period, the record's raw strike text is used.
                                        // Otherwise the raw strike is scaled and formatted with
                                        // four decimals to match the request's form.
                                        if (!(strChkPrice.Contains(".")))
                                        {
                                            strStrikePrice = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                                        }
                                        else
                                        {
                                            if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice)
                                            {
                                                // With multiplier 0, the raw strike is divided by
                                                // 100 and rounded to four places, so 25050 gives
                                                // 250.5 and "250.5000". A record strike of 0 skips
                                                // this formatting.
                                                dbStrikePrice = Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100d, 4);
                                                if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)
                                                {
                                                    // With a nonzero multiplier the raw strike is
                                                    // divided by 10 to the power of it, as in the symbol
                                                    // methods below. For example, 25000 with multiplier
                                                    // 2 gives "250.0000".
                                                    dbStrikePrice = (Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 1d, 4)) * (1 / (Math.Pow(10, (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier))));
                                                }
                                                strStrikePrice = dbStrikePrice.ToString("0.0000");
                                            }
                                        }

                                        if (strText != "")
                                        {
                                            if (strTempSymbol.StartsWith(strSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O") && strChkPrice == (strStrikePrice) && (iExpiry == (iExpiryDate) || iExpiry == 0))
                                            {
                                                f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo1);
                                            }
                                        }
                                        else
                                        {

                                            // The strike branch only accepts instrument
                                            // "OPTION" with an O exchange symbol.
                                            if (strTempSymbol.StartsWith(strSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O") && strChkPrice == (strStrikePrice))
                                            {
                                                // A requested expiry of 0 accepts every expiry date.
                                                // Otherwise the two dates must be equal.
                                                if (((iExpiry == (iExpiryDate) || iExpiry == 0)))
                                                {
                                                    f_objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo1);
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
            // Returns 0 whether or not a node was added. Matches are appended to the caller's
            // list.
            return 0;
        }//EoF GetBURSAMALAYSIAScripInfo

        //*******************  Function RetrieveScrips  *****************//
        //Function     : GetBURSAMALAYSIAScripSymbol
        //Inputs       : None
        //Output       : List of Symbols
        //Description  : This function small will just return the list of all symbols
        public short GetBURSAMALYSIAFINANCIALSPREADSymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator objIDictionaryEnumeratorBURSAMALAYSIAFINANCIALSPREADScripSymbol;
            // Walks the symbol to FT code table, which holds each symbol once. The Contains test
            // also keeps out symbols that were already in the caller's list.
            objIDictionaryEnumeratorBURSAMALAYSIAFINANCIALSPREADScripSymbol = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            string strSymbol = "";
             while (objIDictionaryEnumeratorBURSAMALAYSIAFINANCIALSPREADScripSymbol.MoveNext())
            {
                strSymbol = (string)objIDictionaryEnumeratorBURSAMALAYSIAFINANCIALSPREADScripSymbol.Key;
                if (!(f_strArrayListSymbol.Contains(strSymbol)))
                {
                    f_strArrayListSymbol.Add(strSymbol);
                }
            }

            // -1 means the list is still empty after the walk. A list that already held entries
            // returns 0 even when the table is empty.
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADSymbol()", "GetBURSAMALYSIAFINANCIALSPREADSymbol() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                return -1;
            }
            return 0;
       

        }//EoF GetBURSAMALAYSIAScripSymbol

        //*******************  Function RetrieveScrips  *****************//
        //Function     : GetBURSAMALAYSIAScripSymbol
        //Inputs       : Portfolio Info
        //Output       : List of Symbols
        //Description  : This function small will just return the scrip instance on basis of PortFolioinfo
        public short GetBURSAMALYSIAFINANCIALSPREADSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            // Appends upper-case display symbols of records that match a portfolio request. The
            // code text may carry a suffix after a space, and that suffix narrows the strike
            // matches.
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHahstable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol;
            IDictionaryEnumerator objIDictionaryEnumeratorExch;
            objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            objIDictionaryEnumeratorExch = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.GetEnumerator();
            int iFTCode = 0;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // An empty option request becomes XX, which is the option part used in the bucket key.
            string strOption = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOption == "")
                strOption = "XX";

            string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";
            string strStrikePrice = "";
             double dbStrikePrice = 0;
             // The requested strike formatted with four decimals, for example "250.0000". It is
             // compared as text with each record's strike.
             string strChkPrice =System.Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice.ToString("0.0000"));
            int iExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            int iSession = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strTemp1 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strTemp2 = "";

            // A code text with an inner space is split at the first space: "ABC 12" gives symbol
            // "ABC" and suffix "12". With no space, or a single trailing space, the trimmed text
            // is the symbol and there is no suffix. A leading space gives an empty symbol.
            if (strTemp1.Contains(" ") && (strTemp1.IndexOf(" ") != strTemp1.Length -1))
            {
                strSymbol = strTemp1.Substring(0, strTemp1.IndexOf(" "));
                strTemp2 = strTemp1.Substring(strTemp1.IndexOf(" ")).Trim();
            }
            else
            {
                strSymbol = strTemp1.Trim();
            }

             // Every FT code in the symbol table is visited here, with no symbol prefix filter at
             // this step. Records are filtered further down.
             while (objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol.MoveNext())
            {
                 iFTCode = (int)objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol.Value;
                 // One variable holds the bucket key, and CreatePortfolioKey overwrites it for
                 // each FT code.
                 if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, strInstrument, iSession, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADSymbol()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                 }
                else
                {

                    string strBURSAMALYSIAFINANCIALSPREADScripKey = "";

                    if (-1 == CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADSymbol()", "CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                    }
                    else
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                        {
                            objBURSAMALYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                        }
                        Hashtable objBurses = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                        }
                        if (objBurses.Count != 0)
                        {
                            IDictionaryEnumerator idict2;
                            idict2 = objBurses.GetEnumerator();
                            while (idict2.MoveNext())
                            {
                                byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                                CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                                if (-1 != objBURSAMALYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                                {

                                    // The symbol field is what gets compared, while the
                                    // upper-cased display symbol is what gets added to the result.
                                    string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                    int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                    string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                    string strTempSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                                    string strChkDepth = strTempSymbol1;
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                    {
                                        short sIsexpired = 1;
                                        int iIndex = -1;
                                        // CheckForExpiry sets sIsexpired from the record's expiry
                                        // date, and a record is listed only when the value comes
                                        // back non-zero.
                                        CCommonFunctions.CheckForExpiry((int)CExchangeSegments.FINANCIALSPREAD, iExpiryDate, ref sIsexpired);
                                       if (sIsexpired != 0)
                                        {
                                            // In this zero-strike path, neither branch compares
                                            // the symbol. Records are limited by the bucket key,
                                            // expiry, session, instrument and option.
                                            if (strTemp2 != "")
                                            {
                                                if (((iExpiry == 0) || (iExpiry == iExpiryDate)) && (iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                                {
                                                    if (strInstrument == "FUTURE")
                                                    {

                                                        // strChkDepth is already upper-case, so the
                                                        // duplicate test and the text added agree.
                                                        if (!(f_strArrayListSymbol.Contains(strChkDepth)))
                                                        {
                                                            f_strArrayListSymbol.Add(strChkDepth.ToUpper());

                                                        }

                                                    }
                                                    else if (strInstrument == "OPTION" && (strOption == "ALL" || strOption == (strTempOption)))
                                                    {
                                                        if (!(f_strArrayListSymbol.Contains(strChkDepth)))
                                                        {
                                                            f_strArrayListSymbol.Add(strChkDepth);

                                                        }

                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // Without a suffix, a FUTURE request lists any
                                                // record that passes the expiry and session tests. A
                                                // SPREAD request also needs an equal option text or
                                                // a request of ALL.
                                                if (((iExpiry == 0) || (iExpiry == iExpiryDate)) && (iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                                {
                                                    if (strInstrument == "FUTURE")
                                                    {

                                                        if (!(f_strArrayListSymbol.Contains(strChkDepth.ToUpper())))
                                                        {
                                                            f_strArrayListSymbol.Add(strChkDepth.ToUpper());

                                                        }

                                                    }
                                                    else if (strInstrument == "SPREAD" && (strOption == "ALL" || strOption == (strTempOption)) && !(f_strArrayListSymbol.Contains(strChkDepth.ToUpper())))
                                                    {

                                                        f_strArrayListSymbol.Add(strChkDepth.ToUpper());


                                                    }

                                                }
                                            }
                                        }


                                    }

                                    else
                                    {
                                        // Same strike text rule as in the portfolio record lookup:
                                        // the raw text when the request has no period, otherwise
                                        // the scaled four-decimal form.
                                        if (!(strChkPrice.Contains(".")))
                                        {
                                            strStrikePrice = (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString());
                                        }
                                       else
                                        {
                                            if (0 !=  objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice)
                                            {
                                                dbStrikePrice = Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100d, 4);
                                                if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)
                                                {
                                                    dbStrikePrice = (Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 1d, 4)) * (1 / (Math.Pow(10, (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier))));
                                                }
                                                strStrikePrice = (dbStrikePrice.ToString("0.0000"));
                                            }
                                        }

                                        if (strTemp2 != "")
                                        {
                                            // With a suffix, a strike match needs an exact symbol,
                                            // a display symbol that starts with the suffix, OPTION
                                            // with an O exchange symbol, equal strike text, an
                                            // equal option or ALL, and an equal expiry or a
                                            // requested expiry of 0.
                                            if ((strSymbol.Equals (strTempSymbol)) && strTempSymbol1.StartsWith(strTemp2) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator
                                                && strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O")
                                                && strChkPrice == (strStrikePrice) && (strOption == (strTempOption) || strOption == ("ALL")) &&
                                                (iExpiry == (iExpiryDate) || iExpiry == 0) )
                                                {
                                                    if (!(f_strArrayListSymbol.Contains(strTempSymbol1.ToUpper())))
                                                    {
                                                        f_strArrayListSymbol.Add(strTempSymbol1.ToUpper());
                                                    }
                                                }
                                        }
                                        else
                                        {
                                            // Without a suffix, this branch needs instrument
                                            // "OPTION" and a display symbol starting with "O", and
                                            // it adds that symbol only when the list does not
                                            // hold it yet.
                                            if (strTempSymbol.StartsWith(strSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && strInstrument == "OPTION" && strTempSymbol1.StartsWith("O") && strChkPrice == (strStrikePrice))
                                            {
                                                if (((iExpiry == 0) || (iExpiry == iExpiryDate)))
                                                {

                                                    if (!(f_strArrayListSymbol.Contains(strTempSymbol1.ToUpper())))
                                                    {
                                                        f_strArrayListSymbol.Add(strTempSymbol1.ToUpper());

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

            // Returns 0 on every path. Results are only appended.
            return 0;
       

        }//EoF GetBURSAMALAYSIAScripSymbol

        //*******************  Function RetrieveScrips  *****************//
        //Function     : GetBURSAMALYSIAFINANCIALSPREADExchangeSymbol
        //Inputs       : Portfolio Info
        //Output       : List of Symbols
        //Description  : This function small will just return the exchange symbols on basis of PortFolioinfo
        public short GetBURSAMALYSIAFINANCIALSPREADExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            // Lists the depth part of the exchange symbols of records matching a portfolio
            // request. It walks the exchange-symbol table, the FT codes and their buckets, then
            // tests symbol, session, expiry, instrument, option and strike.
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHahstable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumeratorExch;
            IDictionaryEnumerator objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol;
            objIDictionaryEnumeratorExch = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.GetEnumerator();
            objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            int iFTCode = 0;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int iSession = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOption = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strTempKey = "";
             string strStrikePrice = "";
            double dbStrikePrice = 0;
            string strChkPrice = System.Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice.ToString("0.0000"));
            int iExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            if (strOption == "")
                strOption = "XX";
                
                    while (objIDictionaryEnumeratorExch.MoveNext())
                     {
                         // strExchType is the symbol that the current exchange-symbol key maps to.
                         // The strike branch compares it with the code text.
                         string strKey = (string)objIDictionaryEnumeratorExch.Key;
                         string strExchType = (string)objIDictionaryEnumeratorExch.Value;
                         while (objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol.MoveNext())
                         {
                             // Each FT code gets its own bucket key, built from the request's
                             // instrument, session and option.
                             iFTCode = (int)objIDictionaryEnumeratorBURSAMALAYSIAScripSymbol.Value;
                             string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";
                             if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, strInstrument, iSession, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                             {
                                 CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADExchangeSymbol()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                             }
                             else
                             {

                                 string strBURSAMALYSIAFINANCIALSPREADScripKey = "";

                                 if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                                 {
                                     CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                                     if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                                     {
                                         objBURSAMALYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                                     }
                                     Hashtable objBurses = new Hashtable();
                                     if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                                     {
                                         objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                                     }
                                     if (objBurses.Count != 0)
                                     {
                                         IDictionaryEnumerator idict2;
                                         idict2 = objBurses.GetEnumerator();
                                         while (idict2.MoveNext())
                                         {
                                             byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                                             CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                                             if (-1 != objBURSAMALYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                                             {
                                                 string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                                 int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                                 string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                                 string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                                 // The depth text is the part after the last colon,
                                                 // with backslashes turned into spaces, so
                                                 // "XYZ:AB12\C" gives "AB12 C". This text, not the
                                                 // whole exchange symbol, is what the caller
                                                 // receives.
                                                 string strDepth = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                 if (strDepth.Contains("\\"))
                                                     strDepth = strDepth.Replace("\\", " ");
                                                 // A requested strike of 0 picks the non-strike
                                                 // tests. A requested expiry of 0 accepts any expiry.
                                                 if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                                 {
                                                     if (strTempKey != "")
                                                     {
                                                             if (strTempSymbol.Equals (strSymbol) && ((iExpiry == 0) || (iExpiry == iExpiryDate)) && (iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                                             {
                                                                 if (strInstrument == "FINANCIALSPREAD" && strExchangeSymbol.StartsWith("F"))
                                                                 {



                                                                     if (!(f_strArrayListExchangeSymbol.Contains(strDepth)))
                                                                     {
                                                                         f_strArrayListExchangeSymbol.Add(strDepth);
                                                                     }


                                                                 }
                                                                 else if (strInstrument == "FINANCIALSPREAD" && strExchangeSymbol.StartsWith("O") && (strOption == "ALL" || strOption == (strTempOption)))
                                                                 {
                                                                     if (!(f_strArrayListExchangeSymbol.Contains(strDepth)))
                                                                     {
                                                                         f_strArrayListExchangeSymbol.Add(strDepth);
                                                                     }

                                                                 }
                                                             }
                                                     }
                                                     else
                                                     {
                                                         // The symbol field must equal the code text exactly
                                                         // and the session must match. A FUTURE request needs
                                                         // an F exchange symbol. A FINANCIALSPREAD request
                                                         // needs an O exchange symbol with an equal option or
                                                         // ALL.
                                                         if (strTempSymbol.Equals (strSymbol) && ((iExpiry == 0) || (iExpiry == iExpiryDate)) && (iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                                         {
                                                             if (strInstrument == "FUTURE" && strExchangeSymbol.StartsWith("F"))
                                                             {
                                                                 if (!(f_strArrayListExchangeSymbol.Contains(strDepth)))
                                                                 {
                                                                     f_strArrayListExchangeSymbol.Add(strDepth);
                                                                 }
                                                             }
                                                             else if (strInstrument == "FINANCIALSPREAD" && strExchangeSymbol.StartsWith("O") && (strOption == "ALL" || strOption == (strTempOption)))
                                                             {

                                                                 if (!(f_strArrayListExchangeSymbol.Contains(strDepth)))
                                                                 {
                                                                     f_strArrayListExchangeSymbol.Add(strDepth);
                                                                 }

                                                             }
                                                         }

                                                     }

                                                 }
                                                 else
                                                 {
                                                     // The strike text is the raw value when the request
                                                     // has no period. Otherwise it is the raw value
                                                     // divided by 100, or scaled by the multiplier, with
                                                     // four decimals.
                                                     if (!(strChkPrice.Contains(".")))
                                                     {
                                                         strStrikePrice = (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString());
                                                     }
                                                     else
                                                     {
                                                         if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice)
                                                         {
                                                             dbStrikePrice = Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100d, 4);
                                                             if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)
                                                             {
                                                                 dbStrikePrice = (Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 1d, 4)) * (1 / (Math.Pow(10, (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier))));
                                                             }
                                                             strStrikePrice = (dbStrikePrice.ToString("0.0000"));
                                                         }
                                                     }
                                                     if (strTempKey != "")
                                                     {

                                                         // In the strike branch the exchange symbol table's
                                                         // symbol must equal the code symbol, and the result
                                                         // is appended only if it is not present yet.
                                                         if ((strExchType.Equals (strSymbol)) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator
    && strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O")
    && strChkPrice == (strStrikePrice) && (iExpiry == (iExpiryDate) || iExpiry == 0) && !(f_strArrayListExchangeSymbol.Contains(strDepth)))
                                                         {
                                                             f_strArrayListExchangeSymbol.Add(strDepth);
                                                         }
                                                     }
                                                     else
                                                     {
                                                         // In the strike branch, the exchange-table symbol
                                                         // must equal the code text, the request must be
                                                         // OPTION with an O exchange symbol, and the strike
                                                         // texts must be equal. The expiry test follows, and
                                                         // the depth is added once.
                                                         if ((strExchType.Equals(strSymbol)) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator
                                                             && strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O")
                                                             && strChkPrice == (strStrikePrice))
                                                         {
                                                             if (((iExpiry == (iExpiryDate) || iExpiry == 0)))
                                                             {
                                                                 if (!(f_strArrayListExchangeSymbol.Contains(strDepth)))
                                                                 {
                                                             f_strArrayListExchangeSymbol.Add(strDepth);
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
             
            // Returns 0 on every path, and matches are only appended.
            return 0;
        }//EoF GetBURSAMALAYSIAExchangeimbol

        //*******************  ConvertStructToClassInfo  *****************//
        //Function     : ConvertStructToClassInfo
        //Inputs       : tagInfoFeedBURSAMALAYSIAScripInfo and CTickerPlantBURSAMALAYSIAScripInfo
        //Output       : 0 on success else -1
        //Description  : This function samll will just converts thestructure of InfoFeedBURSAMALAYSIAScripInfo 
        //                into the CTickerPlantBURSAMALAYSIAScripInfo Class structure
        private short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo)
        {
            // Copies header and detail fields one by one. The class object must already hold
            // arrays at least as long as each copy length, or Buffer.BlockCopy throws
            // ArgumentException.
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.SegmentId;
            // All 12 bytes of the message version are copied here, as ConvertClassToStructInfo
            // writes back 12.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,12);

            // Numeric fields are assigned directly. The record number is not among them, so the
            // load methods set it afterwards.
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.FTCode;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExpiryDate;

            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.LastDeliveryDate;

            // Fixed byte counts are copied for the text fields: 21, 21, 3, 101, 11, 26, 101, 51
            // and 21. ConvertClassToStructInfo writes back the same counts, so a round trip keeps
            // every byte of these fields.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, 21) ;
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.Description, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, 101);
             Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, 51);
             Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ISIN, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, 21);

         return 0;

        }//EoF ConvertStructToClassInfo
        
        //*************************** GetExpiryDates **************************
        //Function   : GetBURSAMALAYSIAExpiryDates
        //Inputs     : FTCode and Exchange Symbol
        //Output     : Scrip objects
        //Description: Facilitates to get ExpiryDates

        public short GetBURSAMALYSIAFINANCIALSPREADExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {

            // Splits the input at its last colon into an exchange part and a depth part. The input
            // must contain a colon: without one, LastIndexOf gives -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            string strBURSAMALYSIAFINANCIALSPREADExch = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));

            string strBURSAMALYSIAFINANCIALSPREADDepth = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            int intEXIST;
        
            // The depth is cut at its last backslash, so "XYZ:AB12\C" gives exchange "XYZ" and
            // depth "AB12".
            intEXIST = strBURSAMALYSIAFINANCIALSPREADDepth.LastIndexOf("\\");
             if (intEXIST != -1)
            {
                strBURSAMALYSIAFINANCIALSPREADDepth = strBURSAMALYSIAFINANCIALSPREADDepth.Substring(0,intEXIST);
            }

            //to Create Symbol Base Key
            string strBURSAMALYSIAFINANCIALSPREADSymbolBaseKey = "";

            // All records of this FT code are gathered. For an unknown FT code the list stays
            // empty and the method returns 0 with nothing added.
            if (-1 == (CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, f_nFTCode, ref strBURSAMALYSIAFINANCIALSPREADSymbolBaseKey)))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  GetBURSAMALYSIAFINANCIALSPREADExpiryDates()", "CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
            }

            CLINKLIST objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster = new CLINKLIST();

            if (m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable.ContainsKey(strBURSAMALYSIAFINANCIALSPREADSymbolBaseKey) == true)
            {
                CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                 objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADSymbolBaseKey];
                int iRecordNo = -1;
                // GetBURSAMALAYSIAFINANCIALSPREADDetailRecords fills the list with the detail
                // object's records, which the loop then reads by index.
                objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADDetailRecords(objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster);


            }
            for (int i = 0; i < objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.GetNoOfNodes(); i++)
            {
                CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                objTickerPlantBURSAMALAYSIAScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)objLinkListBURSAMALYSIAFINANCIALSPREADScripMaster.GetNode(i);

                if (objTickerPlantBURSAMALAYSIAScripInfo != null)
                {

                    // Each record's exchange symbol is split the same way, so it also needs a
                    // colon.
                    string strCmpDepth = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                    string strCmpExch = strCmpDepth.Substring(0, strCmpDepth.LastIndexOf(':'));

                    string strBURSAMALYSIAFINANCIALSPREADCmpDepth = strCmpDepth.Substring(strCmpDepth.LastIndexOf(':') + 1);
                    intEXIST = strBURSAMALYSIAFINANCIALSPREADCmpDepth.LastIndexOf("\\");
                    if (intEXIST != -1)
                    {
                        strBURSAMALYSIAFINANCIALSPREADCmpDepth = strBURSAMALYSIAFINANCIALSPREADCmpDepth.Substring(0,intEXIST);
                    }

                    // Both the exchange part and the depth must be equal. The sorted list is keyed
                    // by expiry date, so each date is added once, the first record for a date
                    // wins, and the dates come out in ascending order.
                    if ((strBURSAMALYSIAFINANCIALSPREADCmpDepth == strBURSAMALYSIAFINANCIALSPREADDepth) && (strBURSAMALYSIAFINANCIALSPREADExch == strCmpExch))
                    {
                        if (f_nSortedlistExpiryDates.Contains(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) == false)
                        {
                            // The value for each date is a pair: the record's full exchange symbol
                            // and its first delivery date.
                            object[] arrOBject = new object[2];
                            arrOBject[0] = strCmpDepth;
                            arrOBject[1] = objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
                            f_nSortedlistExpiryDates.Add(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, arrOBject);
                        }
                    }

                }
            }
            return 0;
        }
        //*************************** GetExpiryDates **************************
        //Function   : GetBURSAMALYSIAFINANCIALSPREADExpiryDates
        //Inputs     :Portfolio Info
        //Output     : Scrip objects
        //Description: Facilitates to get ExpiryDates

        public short GetBURSAMALYSIAFINANCIALSPREADExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Appends the expiry dates of FUTURE or SPREAD records matching a portfolio request.
            // f_strSymbol, when it differs from the code text, narrows the matches to one display
            // symbol.
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHahstable = new Hashtable();
            string strSymbol = "";
            string strText = "";
            string strToken = "";
            IDictionaryEnumerator objIDictionaryEnumerator;
            objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            int iFTCode = 0;
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOption = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOption == "")
                strOption = "XX";
            double strStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strChkPrice = strStrikePrice.ToString("0.0000");
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int iSession = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            IDictionaryEnumerator objToken;
            objToken = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.GetEnumerator();
            string strTempSymbol = "";

            // Same last-match-wins lookup as in the portfolio record method: any exchange key that
            // starts with the code text, ignoring case, sets the symbol.
            while (objToken.MoveNext())
            {
                strToken = (string)objToken.Key;
                if (strToken.StartsWith(strSymbol, StringComparison.OrdinalIgnoreCase))
                {
                    strTempSymbol = objToken.Value.ToString();
                }
            }

            // Collects FT codes whose symbol starts with the found symbol. An empty symbol matches
            // every FT code.
            while (objIDictionaryEnumerator.MoveNext())
            {
                 strToken = (string)objIDictionaryEnumerator.Key;
                 
                 if (strText != "")
                 {
                     if (strToken.Contains(strTempSymbol))
                     {
                         iFTCode = (int)objIDictionaryEnumerator.Value;
                         if (!(objBURSAMALYSIAFINANCIALSPREADScripHahstable.Contains(iFTCode.ToString())))
                         {
                             objBURSAMALYSIAFINANCIALSPREADScripHahstable.Add(iFTCode.ToString(), iFTCode);
                         }
                     }
                 }
                 else
                 {
                     if (strToken.StartsWith(strTempSymbol))
                     {
                         iFTCode = (int)objIDictionaryEnumerator.Value;
                         if (!(objBURSAMALYSIAFINANCIALSPREADScripHahstable.Contains(iFTCode.ToString())))
                         {
                             objBURSAMALYSIAFINANCIALSPREADScripHahstable.Add(iFTCode.ToString(), iFTCode);
                         }
                     }
                 }
                
            }

            // If no FT code was found, the method returns 0 and the list is unchanged.
            if (objBURSAMALYSIAFINANCIALSPREADScripHahstable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator objIDictionaryEnumerator1;
            objIDictionaryEnumerator1 = objBURSAMALYSIAFINANCIALSPREADScripHahstable.GetEnumerator();
            while (objIDictionaryEnumerator1.MoveNext())
            {
                 iFTCode = (int)objIDictionaryEnumerator1.Value;
                string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";

                if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, strInstrument, iSession, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADExpiryDates()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                }
                else
                {

                    string strBURSAMALYSIAFINANCIALSPREADScripKey = "";

                    if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                        {
                            objBURSAMALYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                        }
                        Hashtable objBurses = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                        }
                        if (objBurses.Count != 0)
                        {
                            IDictionaryEnumerator idict2;
                            idict2 = objBurses.GetEnumerator();
                            while (idict2.MoveNext())
                            {
                                byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                                CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                                if (-1 != objBURSAMALYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                                {

                                    int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    // A date already in the list is skipped before any other test,
                                    // so the list holds each date once.
                                    if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                    {
                                        string strTempSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                        string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                        string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                        // The display symbol must start with the code text and the
                                        // session must match.
                                        if (strTempSymbol1.StartsWith(strSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            if (strInstrument == "FUTURE" || strInstrument == "SPREAD")
                                            {
                                                // The option text must be equal. A request of ALL
                                                // gets no special treatment here, so it matches only
                                                // records with that text.
                                                if (strOption == strTempOption)
                                                {
                                                    // When the code text differs from f_strSymbol, the
                                                    // upper-cased display symbol must equal f_strSymbol.
                                                    // Otherwise the display prefix match is enough.
                                                    if (strSymbol != f_strSymbol)
                                                    {
                                                        if (strTempSymbol1.StartsWith(strSymbol) && f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper())
                                                        {
                                                            if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                                            {
                                                                f_nArrayExpiryDates.Add(iExpiryDate);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (strTempSymbol1.StartsWith(strSymbol))
                                                        {
                                                            if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                                            {
                                                                f_nArrayExpiryDates.Add(iExpiryDate);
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
            }
            return 0;
        }

        //*************************** GetContractScripInfo **************************
        //Function   : GetBURSAMALYSIAFINANCIALSPREADContractScripInfo
        //Inputs     : Portfolio Info and reference to CLINKLIST
        //Output     : For every matching symbol a list of scrips sorted by expiry date
        //Description: Facilitates to get the contracts of the symbols matching the portfolio info
        public short GetBURSAMALYSIAFINANCIALSPREADContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster)
        {
            // Groups matching SPREAD or FUTURE records per selected exchange key into sorted lists
            // keyed by expiry date, and appends each list to the caller's list as one node.
            SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo> objExpirySortedList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
            Hashtable objContractHashtable = new Hashtable();
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHashtable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumeratorExch;
            IDictionaryEnumerator objIDictionaryEnumerator;
            objIDictionaryEnumeratorExch = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.GetEnumerator();
            objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            int iFTCode = 0;
            int iSession = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOption = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The strike is kept as raw text and compared with each record's raw strike text, with
            // no scaling.
            string strStrikePrice = System.Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string strTempSymbol = "";
            if (strOption == "")
                strOption = "XX";
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strSearchString = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable objTempSymbolHashtable = new Hashtable();
            string strKey = "";

            // Selects exchange keys. When m_bExactStatus is false, any key that starts with the
            // code text, ignoring case, is selected. When it is true, only a key equal to the code
            // text is selected, so the code text must be upper-case like the stored keys.
            while (objIDictionaryEnumeratorExch.MoveNext())
            {
                strKey = (string)objIDictionaryEnumeratorExch.Key;
                if ((strKey.StartsWith(strSearchString, StringComparison.OrdinalIgnoreCase) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) || (strKey.Equals(strSearchString) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                {
                    objTempSymbolHashtable.Add((string)objIDictionaryEnumeratorExch.Key, (string)objIDictionaryEnumeratorExch.Value);
                }
            }
            // If no key was selected, the method returns 0 and adds nothing.
            if (objTempSymbolHashtable.Count == 0)
                return 0;

            objIDictionaryEnumeratorExch = objTempSymbolHashtable.GetEnumerator();
            while (objIDictionaryEnumeratorExch.MoveNext())
            {
                string strText = objIDictionaryEnumeratorExch.Key.ToString();
                // The symbol-table enumerator is recreated and the FT code set cleared for every
                // selected key, so each key gets its own FT code set.
                objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
                objBURSAMALYSIAFINANCIALSPREADScripHashtable.Clear();
                while (objIDictionaryEnumerator.MoveNext())
                {
                    string strTempText = (string)objIDictionaryEnumerator.Key;
                    // strText comes from this same table, so it is found here, and strTempSymbol
                    // becomes the symbol it maps to.
                    if (m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Contains(strText))
                    {
                        strTempSymbol = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable[strText].ToString();
                    }
                    else
                    {
                        strTempSymbol = strText;
                    }

                    if (strTempText.StartsWith(strTempSymbol))
                    {
                        iFTCode = (int)objIDictionaryEnumerator.Value;
                        if (!(objBURSAMALYSIAFINANCIALSPREADScripHashtable.Contains(iFTCode.ToString())))
                        {
                            objBURSAMALYSIAFINANCIALSPREADScripHashtable.Add(iFTCode.ToString(), iFTCode);
                        }
                    }
                }
                // A selected key with no FT codes ends the whole call with -1 before any gathered
                // contract is copied to the caller's list.
                if (objBURSAMALYSIAFINANCIALSPREADScripHashtable.Count == 0)
                {
                    return -1;
                }

                IDictionaryEnumerator objIDictionaryEnumerator1 = objBURSAMALYSIAFINANCIALSPREADScripHashtable.GetEnumerator();
                while (objIDictionaryEnumerator1.MoveNext())
                {
                    int iFTCode1 = (int)objIDictionaryEnumerator1.Value;
                    string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";

                    // Here a portfolio key failure returns -1 for the whole call instead of
                    // skipping the FT code.
                    if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode1, strInstrument, iSession, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADContractScripInfo()", " CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                        return -1;
                    }

                    string strBURSAMALYSIAFINANCIALSPREADScripKey = "";
                    if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode1, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                        {
                            objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                        }
                        Hashtable objBurses = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                        }
                        if (objBurses.Count != 0)
                        {
                            IDictionaryEnumerator idict2;
                            idict2 = objBurses.GetEnumerator();
                            while (idict2.MoveNext())
                            {
                                byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                                CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                                if (-1 != objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode1, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                                {
                                    string strTempSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                    string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                    string strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                                    string strTempStrikePrice = System.Convert.ToString(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
                                    int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                    // A record must have exactly the mapped symbol and the
                                    // requested session, then either SPREAD with an S exchange
                                    // symbol or FUTURE with an F one, and an equal option text.
                                    if (strTempSymbol1.Equals(strTempSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                    {
                                        if ((strInstrument == "SPREAD" && strExchangeSymbol.StartsWith("S")) || (strInstrument == "FUTURE" && strExchangeSymbol.StartsWith("F")))
                                        {
                                            if (strOption == strTempOption)
                                            {
                                                // When the exchange key differs from the symbol, the
                                                // record's upper-cased display symbol must equal the
                                                // key. The first such record also needs equal strike
                                                // text, when the request's text is not empty, and a
                                                // positive expiry. Later records need only a
                                                // positive expiry.
                                                if (strTempSymbol != strText)
                                                {
                                                    if (strDisplaySymbol == strText)
                                                    {
                                                        if (objContractHashtable.Contains(strText))
                                                        {
                                                            if (iExpiryDate > 0)
                                                            {
                                                                objExpirySortedList = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>)objContractHashtable[strText];
                                                                // The sorted list is keyed by expiry date, so one
                                                                // record per date is kept, the first one found, and
                                                                // the dates run in ascending order.
                                                                if (!objExpirySortedList.ContainsKey(iExpiryDate))
                                                                {
                                                                    objExpirySortedList.Add(iExpiryDate, objTickerPlantBURSAMALAYSIAScripInfo1);
                                                                    objContractHashtable[strText] = objExpirySortedList;
                                                                }
                                                            }
                                                        }
                                                        else if (strStrikePrice != "")
                                                        {
                                                            if (strStrikePrice == strTempStrikePrice && iExpiryDate > 0)
                                                            {
                                                                objExpirySortedList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                                if (!objExpirySortedList.ContainsKey(iExpiryDate))
                                                                {
                                                                    objExpirySortedList.Add(iExpiryDate, objTickerPlantBURSAMALAYSIAScripInfo1);
                                                                    objContractHashtable[strText] = objExpirySortedList;
                                                                }
                                                            }
                                                        }
                                                        else if (iExpiryDate > 0)
                                                        {
                                                            objExpirySortedList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                            if (!objExpirySortedList.ContainsKey(iExpiryDate))
                                                            {
                                                                objExpirySortedList.Add(iExpiryDate, objTickerPlantBURSAMALAYSIAScripInfo1);
                                                                objContractHashtable[strText] = objExpirySortedList;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (objContractHashtable.Contains(strTempSymbol1))
                                                {
                                                    // When the exchange key equals the symbol, every
                                                    // record that passes the filters is added, with no
                                                    // positive-expiry or strike test. The list is stored
                                                    // under strText, which equals the symbol here.
                                                    objExpirySortedList = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>)objContractHashtable[strText];
                                                    if (!objExpirySortedList.ContainsKey(iExpiryDate))
                                                    {
                                                        objExpirySortedList.Add(iExpiryDate, objTickerPlantBURSAMALAYSIAScripInfo1);
                                                        objContractHashtable[strText] = objExpirySortedList;
                                                    }
                                                }
                                                else
                                                {
                                                    // The first record for this key starts a new sorted
                                                    // list.
                                                    objExpirySortedList = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                                    if (!objExpirySortedList.ContainsKey(iExpiryDate))
                                                    {
                                                        objExpirySortedList.Add(iExpiryDate, objTickerPlantBURSAMALAYSIAScripInfo1);
                                                        objContractHashtable[strText] = objExpirySortedList;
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

            // Each node added to the caller's list is a SortedList<int,
            // CTickerPlantBURSAMALAYSIAScripInfo> for one exchange key, not a single scrip object.
            IDictionaryEnumerator objContractEnumerator = objContractHashtable.GetEnumerator();
            while (objContractEnumerator.MoveNext())
            {
                f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripMaster.AddNode(objContractEnumerator.Value);
            }
            return 0;
        }

        //*************************** GetExpiryDates **************************
        //Function   : GetBURSAMALYSIAFINANCIALSPREADExpiryDates
        //Inputs     :f_strSymbol,f_strOptionType
        //Output     : f_ArrayListExpiryDate
        //Description: Facilitates to get ExpiryDates

        public short GetBURSAMALYSIAFINANCIALSPREADExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {

            IDictionaryEnumerator objIDictonary1;

            // Walks every detail object in the FT code table and every record that each one
            // returns.
            objIDictonary1 = m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListBURSAMALAYSIAScripMaster = new CLINKLIST();

            string strSymbol = "";
            string strOption = "";
            while (objIDictonary1.MoveNext())
            {
                CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)objIDictonary1.Value;

                // A fresh list for each detail object keeps the records of different FT codes
                // apart.
                objLinkListBURSAMALAYSIAScripMaster = new CLINKLIST();
                objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADDetailRecords(objLinkListBURSAMALAYSIAScripMaster);
                for (int i = 0; i < objLinkListBURSAMALAYSIAScripMaster.GetNoOfNodes(); i++)
                {
                    CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    objTickerPlantBURSAMALAYSIAScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)objLinkListBURSAMALAYSIAScripMaster.GetNode(i);


                    if (objTickerPlantBURSAMALAYSIAScripInfo != null)
                    {
                        strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        strOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // A record's date is listed when its symbol starts with f_strSymbol and
                        // its option text starts with f_strOptionType. An empty option argument
                        // matches every option. Each date is kept once, in the order found.
                        if (!(f_ArrayListExpiryDate.Contains(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)) && (strSymbol.StartsWith(f_strSymbol)) && (strOption.StartsWith(f_strOptionType)))
                        {
                            f_ArrayListExpiryDate.Add(objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                        }
                    }
                    // The scan of one detail object's records stops at the first record whose
                    // symbol is not exactly f_strSymbol, after that record has been tested. So
                    // "ABCD" for "ABC" is listed and then ends the scan.
                    if (strSymbol != f_strSymbol)
                        break;

                }


            }

            return 0;
        }

        //*************************** GetExpiryDates **************************
        //Function   : GetBURSAMALYSIAFINANCIALSPREADExpiryDates
        //Inputs     :f_strSymbol,f_strOptionType,f_strInstrument,f_nSessionIndicator,f_bExactmatch
        //Output     : f_nArrayExpiryDates
        //Description: Facilitates to get ExpiryDates

        public short GetBURSAMALYSIAFINANCIALSPREADExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument,int f_nSessionIndicator,bool f_bExactmatch,  ref ArrayList f_nArrayExpiryDates)
        {
            // Lists the expiry dates for a symbol, instrument, option and session, with exact or
            // prefix symbol matching chosen by f_bExactmatch.
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHashtable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumerator;

            objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();

            int iFTCode = 0;

            string strInstrument = f_strInstrument;
            int iSession = f_nSessionIndicator;
            string strOption = f_strOptionType;
            string strTempSymbol = "";
            if (strOption == "")
                strOption = "XX";

            while (objIDictionaryEnumerator.MoveNext())
            {
                string strKey = (string)objIDictionaryEnumerator.Key;
                // f_strSymbol becomes a symbol through the exchange table when it is a key there,
                // compared case-sensitively. Otherwise it is used as the symbol itself. Each pass
                // gives the same result.
                if (m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strTempSymbol = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable[f_strSymbol].ToString() ;
                }
                else
                {
                    strTempSymbol = f_strSymbol;
                }
                // Collects every FT code whose symbol starts with the mapped symbol.
                if (strKey.StartsWith(strTempSymbol))
                {
                    iFTCode = (int)objIDictionaryEnumerator.Value;
                    if (!(objBURSAMALYSIAFINANCIALSPREADScripHashtable.Contains(iFTCode.ToString())))
                    {
                        objBURSAMALYSIAFINANCIALSPREADScripHashtable.Add(iFTCode.ToString(), iFTCode);
                    }
                }

            }



            // Returns -1 when no FT code matches, whereas the portfolio version of this search
            // returns 0.
            if (objBURSAMALYSIAFINANCIALSPREADScripHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator objIDictionaryEnumerator1;

            objIDictionaryEnumerator1 = objBURSAMALYSIAFINANCIALSPREADScripHashtable.GetEnumerator();

            while (objIDictionaryEnumerator1.MoveNext())
            {
                 iFTCode = (int)objIDictionaryEnumerator1.Value;
                string strBURSAMALYSIAScripFilteredKey = "";

                // The bucket key is built from the arguments: instrument, session, and the option
                // text with XX for empty.
                if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, strInstrument, iSession, strOption, ref strBURSAMALYSIAScripFilteredKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADExpiryDates()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                }
                else
                {

                    string strBURSAMALYSIAScripKey = "";

                    if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAScripKey))
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        if (1 == IsKeyExist(strBURSAMALYSIAScripKey))
                        {
                            objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAScripKey];
                        }
                        Hashtable objBurses = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAScripFilteredKey];
                        }
                        // An FT code with no bucket under this portfolio key is skipped, and the
                        // FT codes still unvisited are searched.
                        if (objBurses.Count == 0)
                            continue;
                        IDictionaryEnumerator idict2;
                        idict2 = objBurses.GetEnumerator();
                        while (idict2.MoveNext())
                        {
                            byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                            CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                            if (-1 != objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                            {
                                string strTempSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);

                                int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                
                                
                                
                                string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                // In exact mode, the record's symbol must equal the mapped symbol,
                                // the session must match, the instrument must be FUTURE or SPREAD,
                                // and the option text must be equal.
                                if (f_bExactmatch)
                                {
                                   
                                    if (strTempSymbol1.Equals(strTempSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator && (strInstrument == "FUTURE" || strInstrument == "SPREAD") && (strOption == (strTempOption)))
                                    {
                                        // If f_strSymbol was mapped to another symbol, the
                                        // record's upper-cased display symbol must also equal
                                        // f_strSymbol. If it was not mapped, every record passing
                                        // the first tests is listed.
                                        if (strTempSymbol != f_strSymbol)
                                        {
                                            if (strTempSymbol1 == strTempSymbol && f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper())
                                            {
                                                if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                                {
                                                    f_nArrayExpiryDates.Add(iExpiryDate);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            
                                               
                                                    if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                                    {
                                                        f_nArrayExpiryDates.Add(iExpiryDate);
                                                    }
                                            
                                           
                                        }
                                    }

                                }
                                else
                                {
                                    

                                        // In prefix mode, the tests are the symbol prefix and the
                                        // session, then FINANCIALSPREAD with an O exchange symbol
                                        // or FUTURE with an F one. && binds tighter than ||, so
                                        // each instrument is paired with its own prefix test.
                                        if (strTempSymbol1.StartsWith(strTempSymbol) && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)
                                        {
                                            if ((strInstrument == "FINANCIALSPREAD" && (strExchangeSymbol.StartsWith("O"))) || strInstrument == "FUTURE" && (strExchangeSymbol.StartsWith("F")))
                                            {
                                                
                                                    // The option text must be equal here as well, and
                                                    // ALL gets no special treatment.
                                                    if (strOption == (strTempOption))
                                                    {
                                                        if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                                        {
                                                            f_nArrayExpiryDates.Add(iExpiryDate);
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

        //*************************** GetExpiryDate **************************
        //Function   : GetBURSAMALYSIAFINANCIALSPREADExpiryDate
        //Inputs     :f_nFTCode,f_btExchangeSymbol
        //Output     : f_nExpiryDate
        //Description: Facilitates to get ExpiryDate
        public short GetBURSAMALYSIAFINANCIALSPREADExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            // Returns one record's expiry date, found by FT code and exchange symbol bytes through
            // the detail object.
            CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
            string strKey = "";
            CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();

            if (-1 == CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADExpiryDate()", "CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                return -1;
            }
            // Returns -1 when the FT code is unknown or the detail finds no record for the bytes.
            // A null table entry returns 0 and leaves f_nExpiryDate unchanged.
            if (1 == IsKeyExist(strKey))
            {
                objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strKey];
                if (objBURSAMALAYSIAFINANCIALSPREADScripDetail != null)
                {
                    if (-1 == objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(f_nFTCode, f_btExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo))
                    {
                        return -1;
                    }
                    else
                    {
                        f_nExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                    }
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        //*************************** GetBURSAMALAYSIAFINANCIALSPREADExpiryDateForStrikePrice**************************
        //Function   : GetBURSAMALAYSIAFINANCIALSPREADExpiryDateForStrikePrice
        //Inputs     : Symbol, Option Type, Session Indicator and Strike Price
        //Output     : Expiry dates
        //Description: Facilitates to get ExpiryDates

        public short GetBURSAMALYSIAFINANCIALSPREADExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {

            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHashtable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumerator;

            objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST objLinkListBURSAMALAYSIAScripMaster = new CLINKLIST();
            int iFTCode = 0;
            string strTempStrikePrice = "";
            double dbTempStrikePrice = 0;
            int iSession = f_nSessionIndicator;
            string strOption = f_strOptionType;
            string strTempSymbol = "";
            if (strOption == "")
                strOption = "XX";
            // The instrument is fixed to OPTION, the instrument part under which option
            // buckets are loaded. At load the instrument part is SPREAD, FUTURE, OPTION
            // or empty.
            string strInstrument = "OPTION";

            while (objIDictionaryEnumerator.MoveNext())
            {
                 string strKey =(string)objIDictionaryEnumerator.Key;
                 // f_strSymbol is mapped through the exchange table when it is a key there,
                 // case-sensitively. Otherwise it is used as the symbol.
                 if (m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    strTempSymbol = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    strTempSymbol = f_strSymbol;
                }
                if (strKey.StartsWith(strTempSymbol))
                {
                     iFTCode = (int)objIDictionaryEnumerator.Value;
                     if (!(objBURSAMALYSIAFINANCIALSPREADScripHashtable.Contains(iFTCode.ToString())))
                    {
                        objBURSAMALYSIAFINANCIALSPREADScripHashtable.Add(iFTCode.ToString(), iFTCode);
                    }
                }

            }


            if (objBURSAMALYSIAFINANCIALSPREADScripHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator objIDictionaryEnumerator1;

            objIDictionaryEnumerator1 = objBURSAMALYSIAFINANCIALSPREADScripHashtable.GetEnumerator();

            while (objIDictionaryEnumerator1.MoveNext())
            {
                 iFTCode = (int)objIDictionaryEnumerator1.Value;
                string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";

                if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, strInstrument, iSession, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                }
                else
                {

                    string strBURSAMALYSIAFINANCIALSPREADScripKey = "";

                    if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                        {
                            objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                        }
                        Hashtable objBurses = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                        }
                        // A missing bucket for any FT code returns 0 at once. This ends the search
                        // over the FT codes not yet visited, and the dates found so far are kept.
                        if (objBurses.Count == 0)
                            return 0;
                        IDictionaryEnumerator idict2;
                        idict2 = objBurses.GetEnumerator();
                        while (idict2.MoveNext())
                        {
                            byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                            CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                            if (-1 != objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                            {
                                string strTempSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                                int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);

                                // When the requested strike has no period, the record's raw strike
                                // text is compared, so "25000" matches a raw 25000 and "250" does
                                // not.
                                if (!(f_strStrikePrice.Contains(".")))
                                {
                                    strTempStrikePrice = (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString());
                                }
                                else
                                {
                                    if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice)
                                    {
                                        // Example: a raw strike of 25000 with multiplier 2 gives
                                        // "250.0000". With multiplier 0 the raw value is used, so
                                        // 25 gives "25.0000".
                                        dbTempStrikePrice = (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
                                        if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            dbTempStrikePrice = (Math.Round((objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 1d, 4)) * (1 / (Math.Pow(10, (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier))));
                                        }
                                        strTempStrikePrice = (dbTempStrikePrice.ToString("0.0000"));
                                    }
                                }



                                // The symbol, strike text, session, O exchange symbol and exact
                                // option text must all match.
                                if (strTempSymbol1 == strTempSymbol && f_strStrikePrice == strTempStrikePrice && iSession == objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator
                                    && strInstrument == "OPTION" && strExchangeSymbol.StartsWith("O") && strOption == (strTempOption))
                                {
                                    // The last two characters of f_strSymbol must then occur in
                                    // the exchange symbol; for "ABCD12" that is "12". An
                                    // f_strSymbol shorter than two characters makes Substring
                                    // throw ArgumentOutOfRangeException.
                                    string strTempQtpSymbol = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if (strExchangeSymbol.Contains(strTempQtpSymbol))
                                    {

                                        if (!(f_nArrayExpiryDates.Contains(iExpiryDate)))
                                        {
                                            f_nArrayExpiryDates.Add(iExpiryDate);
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
        //*************************** GetQuickWatch **************************
        //Function   : GetQuickWatch
        //Inputs     : f_strSymbol,f_strOptionType, f_strExpiryDate,f_strStrikePrice
        //Output     : f_objTickerPlantBURSAMALAYSIAScripInfo
        //Description: Facilitates to get Details based on the input given.
        public short GetBURSAMALYSIAFINANCIALSPREADQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {

            // Finds one record by instrument, symbol, option, strike, expiry and session, and sets
            // the caller's reference to it.
            Hashtable objBURSAMALYSIAFINANCIALSPREADScripHashtable = new Hashtable();
            IDictionaryEnumerator objIDictionaryEnumerator;

            objIDictionaryEnumerator = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator objIDictionaryEnumeratorExch;

            objIDictionaryEnumeratorExch = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.GetEnumerator();

            CLINKLIST objLinkListBURSAMALAYSIAScripMaster = new CLINKLIST();
            int iFTCode = 0;
            int iSession = 0;
  
            double dbTempStrikePrice = 0;
            string strOption = f_strOptionType;
            // An option request of N/A or empty becomes XX.
            if (strOption == "N/A" || strOption == "")
                strOption = "XX";
            string strTempSymbol = "";
            while (objIDictionaryEnumerator.MoveNext())
                {
                    string strKey = (string)objIDictionaryEnumerator.Key;
                  
                    // f_strSymbol is mapped through the exchange table when it is a key there.
                    // Otherwise it is used as the symbol.
                    if (m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Contains(f_strSymbol))
                    {
                        strTempSymbol = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable[f_strSymbol].ToString();
                    }
                    else
                    {
                        strTempSymbol = f_strSymbol;
                    }
                    if (strKey.StartsWith(strTempSymbol))
                    {
                        iFTCode = (int)objIDictionaryEnumerator.Value;
                        if (!(objBURSAMALYSIAFINANCIALSPREADScripHashtable.Contains(iFTCode.ToString())))
                        {
                            objBURSAMALYSIAFINANCIALSPREADScripHashtable.Add(iFTCode.ToString(), iFTCode);
                        }
                    }

                }



            if (objBURSAMALYSIAFINANCIALSPREADScripHashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator objIDictionaryEnumerator1;

            objIDictionaryEnumerator1 = objBURSAMALYSIAFINANCIALSPREADScripHashtable.GetEnumerator();

            while (objIDictionaryEnumerator1.MoveNext())
            {
                 iFTCode = (int)objIDictionaryEnumerator1.Value;
                string strBURSAMALYSIAFINANCIALSPREADScripFilteredKey = "";

                // Here a portfolio key failure returns -1 for the whole call.
                if (-1 == CreatePortfolioKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, f_strInstrument, f_nSessionIndicator, strOption, ref strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFINANCIALSPREADQuickWatch()", "CreatePortfolioKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                    return -1;
                }
                else
                {

                    string strBURSAMALYSIAFINANCIALSPREADScripKey = "";

                    if (-1 != CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                    {

                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = new CBURSAMALAYSIAFINANCIALSPREADScripDetail();
                        if (1 == IsKeyExist(strBURSAMALYSIAFINANCIALSPREADScripKey))
                        {
                            objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                        }
                        CLINKLIST objLinkListBURSAMALAYSIAScripMasterQuick = new CLINKLIST();


                        Hashtable objBurses = new Hashtable();
                        if (m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADScripFilteredKey))
                        {
                            objBurses = (Hashtable)m_objBURSAMALYSIAFINANCIALSPREADFilteredHashTable[strBURSAMALYSIAFINANCIALSPREADScripFilteredKey];
                        }
                        if (objBurses.Count != 0)
                        {
                            IDictionaryEnumerator idict2;
                            idict2 = objBurses.GetEnumerator();
                            while (idict2.MoveNext())
                            {
                                byte[] fbytExchangeSymbol = (byte[])idict2.Value;
                                CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                                if (-1 != objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(iFTCode, fbytExchangeSymbol, objTickerPlantBURSAMALAYSIAScripInfo1))
                                {
                                    string strTempSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);

                                    int iExpiryDate = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                                    
                                    string strChkSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                                    // iSession is overwritten with each record's session, and the
                                    // tests below compare it with f_nSessionIndicator.
                                    iSession = objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;

                                    // An empty strike on a FUTURE request matches by symbol,
                                    // session, XX option, exact expiry and a display symbol equal
                                    // to f_strSymbol. Other records are skipped.
                                    if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                                    {
                                        if ((strTempSymbol1.Equals(strTempSymbol) && f_nSessionIndicator == iSession && strOption == "XX" && (f_nExpiryDate == (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)) && (strChkSymbol == f_strSymbol)))
                                        {

                                            f_objTickerPlantBURSAMALAYSIAScripInfo = objTickerPlantBURSAMALAYSIAScripInfo1;
                                            // break ends only the walk over this bucket. The
                                            // remaining FT codes are still searched, and a later
                                            // match replaces the result.
                                            break;
                                        }
                                        else
                                            continue;
                                    }
                                    double dbstrTempStrikePrice = 0.0;
                                    if (f_strStrikePrice != "")
                                    {
                                        dbstrTempStrikePrice = System.Convert.ToDouble(f_strStrikePrice);

                                        if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice)
                                        {
                                            dbTempStrikePrice = (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
                                        }

                                        if (0 != objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            dbstrTempStrikePrice = Math.Round(dbstrTempStrikePrice * (System.Math.Pow(10, objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
                                        }
                                    }

                                    // The record must have the mapped symbol, an option text
                                    // starting with the request, the same strike number, the exact
                                    // expiry, a display symbol equal to f_strSymbol, and the
                                    // requested session.
                                    if ((strTempSymbol1.Equals(strTempSymbol) && strTempOption.StartsWith(strOption) && dbTempStrikePrice == dbstrTempStrikePrice && (((f_nExpiryDate == (objTickerPlantBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)))) && (strChkSymbol == f_strSymbol) && f_nSessionIndicator==iSession))
                                    {

                                        f_objTickerPlantBURSAMALAYSIAScripInfo = objTickerPlantBURSAMALAYSIAScripInfo1;

                                        break;
                                    }

                                    
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 whether or not a match was found. With none, the caller's reference stays
            // as passed.
            return 0;
        }

        //*************************** GetStrikePrice **************************
        //Function   : GetBURSAMALYSIAFINANCIALSPREADStrikePrice
        //Inputs     : f_strSymbol,f_strInstrument,f_strOptionType,f_nSessionIndicator,f_nExpiryDate
        //Output     : f_nArrayStrikePrices
        //Description: Facilitates to get the sorted strike prices based on the input given.
        public short GetBURSAMALYSIAFINANCIALSPREADStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator,int f_nExpiryDate,  ref ArrayList f_nArrayStrikePrices)
        {
            int iFTCode = 0;
            string strTempSymbol = "";
            // f_strSymbol must be an exchange key exactly as stored, in upper case. Otherwise
            // strTempSymbol stays empty.
            if (m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                strTempSymbol = m_objBURSAMALYSIAFINANCIALSPREADExchangeSymbolHashTable[f_strSymbol].ToString();
            }
              
            // Only an OPTION request looks up an FT code: the first symbol-table key equal to the
            // mapped symbol. For any other instrument, or when no key is equal, iFTCode stays 0
            // and the method returns 0 with the list unchanged.
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator objInner;
                objInner = m_objBURSAMALYSIAFINANCIALSPREADSymbolAndFTCodeHashTable.GetEnumerator();
                while (objInner.MoveNext())
                {
                    string strTempOptSymbol = (string)objInner.Key;
                    if (strTempOptSymbol.Equals(strTempSymbol))
                    {
                        iFTCode = (int)objInner.Value;
                        break;
                    }
                }

            }

            // An FT code of 0 is treated as not found.
            if (0 != iFTCode)
            {
                string strBURSAMALYSIAFINANCIALSPREADScripKey = "";
                if (-1 == CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, iFTCode, ref strBURSAMALYSIAFINANCIALSPREADScripKey))
                {
                    return -1;
                }

                CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADScripKey];
                CLINKLIST objStrikePriceList = new CLINKLIST();
                // All records of this FT code are gathered and then filtered.
                objBURSAMALAYSIAScripDetail.GetBURSAMALAYSIAFINANCIALSPREADDetailRecords(objStrikePriceList);
                for (int iStrikeLoop = 0; iStrikeLoop < objStrikePriceList.GetNoOfNodes(); ++iStrikeLoop)
                {
                    CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantScripStrikePriceInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    objTickerPlantScripStrikePriceInfo = (CTickerPlantBURSAMALAYSIAScripInfo)objStrikePriceList.GetNode(iStrikeLoop);

                    string strSearchKey = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                    string strExchangeKey = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    strExchangeKey = strExchangeKey.Substring(strExchangeKey.LastIndexOf(':') + 1);
                    string strTempOption = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    // The option text must equal the argument exactly. Then the session, the
                    // expiry and the upper-cased display symbol must equal f_strSymbol.
                    if (f_strOptionType == strTempOption)
                    {

                        int iSessionInd = objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                        if ((f_nSessionIndicator == iSessionInd) && ( f_nExpiryDate == objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && ( f_strSymbol == strSearchKey))
                        {
                                // The strike is the raw value divided by 10 to the power of the
                                // multiplier, rounded to four places. A raw 25000 with multiplier
                                // 2 gives 250, and with multiplier 0 it stays 25000.
                                double dbstrikeprice = (double)(Math.Round((objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 1d, 4)) * (1 / (Math.Pow(10, (objTickerPlantScripStrikePriceInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier))));
                                double strikeprice = Math.Round(dbstrikeprice, 4);
                                // ArrayList.Contains compares the boxed doubles by value, so each
                                // price is listed once.
                                if (!(f_nArrayStrikePrices.Contains(strikeprice)))
                                {
                                    f_nArrayStrikePrices.Add(strikeprice);
                                }
                            }
                        }
                    }
                }
             // Sort puts the doubles in ascending order with the default comparer. Entries the
             // caller's list already held are sorted together with the new ones.
             if (f_nArrayStrikePrices.Count > 0)
                 f_nArrayStrikePrices.Sort();

                return 0;
            }

            //*******************  ConvertClassToStructInfo  *****************//
            //Function     : ConvertClassToStructInfo
            //Inputs       : CTickerPlantBURSAMALAYSIAScripInfo and tagInfoFeedBURSAMALAYSIAScripInfo
            //Output       : 0 on success else -1
            //Description  : This function samll will just converts the CTickerPlantBURSAMALAYSIAScripInfo Class 
            //                into the structure of InfoFeedBURSAMALAYSIAScripInfo
        private short ConvertClassToStructInfo(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo, ref tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo)
        {

            // Writes every header and detail field into the caller's struct, which is passed by
            // reference.
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Each byte array is allocated at its copy length right before the copy, so the struct
            // gets arrays of those sizes whatever it held before.
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.FTCode = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.StrikePrice = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExchangeDescription = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ExchangeDescription, 0, 101);
             f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.DisplaySymbol = new byte[51];
             Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.DisplaySymbol, 0, 51);
             f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ISIN = new byte[21];
             Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.ISIN, 0, 21);
             f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag;
              f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate;




           return 0;

        }//EoF ConvertClassToStructInfo

        //*******************  ModifyTimeParameterForBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo  *****************//
        //Function     : ModifyTimeParameterForBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo
        //Inputs       : CLINKLIST BURSAMALAYSIAFinancialSPREADScripMasterList and TransferType
        //Output       : 0
        //Description  : This function samll will just modify the TimeStamps and the count of records
        public short ModifyTimeParameterForBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo(CLINKLIST f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList, TransferType f_enumtransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo objtTickerPlantBURSAMALAYSIAScripinfo = null;
            // Walks the list like the load method and numbers records the same way. Unlike the
            // load, it processes every non-null node regardless of the real-time flag and puts
            // nothing into the tables.
            int iScripCounts = f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList.GetNoOfNodes();
            if (f_enumtransferType == TransferType.FULLSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD)
                m_nRecordNo = 0;
            for (int iScrip = 0; iScrip < iScripCounts; iScrip++)
            {
                if (iScrip == 0)
                    objtTickerPlantBURSAMALAYSIAScripinfo = (CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList.GetFirstNode();
                else
                    objtTickerPlantBURSAMALAYSIAScripinfo = (CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList.GetNextNode();
                if (objtTickerPlantBURSAMALAYSIAScripinfo != null)
                {
                    // The minimum is reset from the first node on every call, while the maximum is
                    // never reset.
                    if (iScrip == 0)
                        m_nMinTime = objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
              
                    if (f_enumtransferType == TransferType.FULLSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD)
                    {
                        // Full-sync numbering: the first node gets 1, the second 2, and so on.
                        objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = iScrip + 1;
                        m_nRecordNo++;
                    }
                         else if (f_enumtransferType == TransferType.PARTIALSYNCHREQUESTBURSAMALAYSIAFINANCIALSPREAD)
                        {
                            objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }
                         //to Get the Max LastUpdated TIme
                         if (objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                     {
                         // The maximum only grows across calls and across the load method, because
                         // both share m_nMaxLastUpdatetime.
                         m_nMaxLastUpdatetime = objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                     }

                     //to Get the Min LastUpdated TIme
                     if (objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < m_nMinTime)
                     {
                         m_nMinTime = objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                     }
                }
            }

            return 0;
        }//EoF ModifyTimeParameterForBURSAMALAYSIAScripMasterFileInfo

        //*******************  AddInChangeRecordsHashBURSAMALAYSIAScrip  *****************//
        //Function     : AddInChangeRecordsHashBURSAMALAYSIAFINANCIALSPREAD
        //Inputs       : CLINKLIST BURSAMALAYSIAList
        //Output       : 0
        //Description  : This function is used to create BURSAMALAYSIA Hashtable with key and CTickerPlantBURSAMALAYSIA object
        public short AddInChangeRecordsHashBURSAMALAYSIAFINANCIALSPREAD(CLINKLIST f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList)
        {
            CTickerPlantBURSAMALAYSIAScripInfo objtTickerPlantBURSAMALAYSIAScripinfo = null;
            // Queues records for the next write, keyed per FT code and exchange symbol, and keeps
            // only the latest object for each key.
            int iScripCounts = f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList.GetNoOfNodes();
            for (int iScrip = 0; iScrip < iScripCounts; iScrip++)
            {
                if (iScrip == 0)
                    objtTickerPlantBURSAMALAYSIAScripinfo = (CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList.GetFirstNode();
                else
                    objtTickerPlantBURSAMALAYSIAScripinfo = (CTickerPlantBURSAMALAYSIAScripInfo)f_objBURSAMALAYSIAFINANCIALSPREADScripMasterList.GetNextNode();

                if (objtTickerPlantBURSAMALAYSIAScripinfo != null)
                {
                   
                    string strBURSAMALYSIAFINANCIALSPREADKey = "";
                    // The queue key comes from CBURSAMALAYSIAFINANCIALSPREADScripDetail.CreateKey,
                    // built from the FT code and the exchange symbol bytes, not from this class's
                    // three-part key. WriteBURSAMALAYSIAFINANCIALSPREADScrip passes it back to the
                    // detail object to get the record number.
                    if (-1 == CBURSAMALAYSIAFINANCIALSPREADScripDetail.CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, objtTickerPlantBURSAMALAYSIAScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, ref strBURSAMALYSIAFINANCIALSPREADKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddInChangeRecordsHashBURSAMALAYSIAFINANCIALSPREAD()", " CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                        // A key failure returns -1, and the nodes before this one stay queued.
                        return -1;
                    }
                    // The latest queued copy of a contract is kept until the next write. Later
                    // changes to the same key replace the earlier copy.
                    if (!(m_objUpdatedKeyHashTable.Contains(strBURSAMALYSIAFINANCIALSPREADKey)))
                    {
                        m_objUpdatedKeyHashTable.Add(strBURSAMALYSIAFINANCIALSPREADKey, objtTickerPlantBURSAMALAYSIAScripinfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[strBURSAMALYSIAFINANCIALSPREADKey] = objtTickerPlantBURSAMALAYSIAScripinfo;
                    }

                }
            }
            return 0;
        }//EoF AddInChangeRecordsHashBURSAMALAYSIA

        //*******************  WriteBURSAMALAYSIAScrip  *****************//
        //Function     : WriteBURSAMALAYSIAScrip
        //Inputs       : None
        //Output       : 0 on success else -1
        //Description  : This function will just write the changed data in corresponding File Locations
        public short WriteBURSAMALAYSIAFINANCIALSPREADScrip()
        {
            // Writes each queued record over its slot in the master file, then empties the queue.
            // Any failure returns -1 with the queue kept.
            try
            {
                string strNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BURSAMALAYSIAFinancialSPREADScripMaster.dat";
                FileStream objNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFileStream;
                // Writes go through the stream that
                // GetBURSAMALYSIAFINANCIALSPREADScripMasterFileInfo reads from, so that stream
                // must be open and writable when this runs.
                objNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFileStream = CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALSPREAD;
                IDictionaryEnumerator objIDictObj;
                objIDictObj = m_objUpdatedKeyHashTable.GetEnumerator();
                while (objIDictObj.MoveNext())
                {
                    string strkey = objIDictObj.Key.ToString();
                    CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    objTickerPlantBURSAMALAYSIAScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)objIDictObj.Value;
                    // Each queued record is found in the detail table by its three-part FT code
                    // key. A missing key stops the write with -1.
                    string strBURSAMALYSIAFINANCIALSPREADkey = "";
                    //to Create Symbol Base Key
                    if (-1 == CreateKey((int)CExchangeSegments.FINANCIALSPREAD, (int)CInstrumentType.FINANCIALSPREAD, objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref strBURSAMALYSIAFINANCIALSPREADkey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " WriteBURSAMALAYSIAFINANCIALSPREADScrip()", " CreateKey() Failed.", (short)CERROR_LOG_LEVELS.LEVEL_2);
                        return -1;
                    }

                    if (m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable.ContainsKey(strBURSAMALYSIAFINANCIALSPREADkey))
                    {
                        CBURSAMALAYSIAFINANCIALSPREADScripDetail objBURSAMALAYSIAFINANCIALSPREADScripDetail = (CBURSAMALAYSIAFINANCIALSPREADScripDetail)m_objBURSAMALYSIAFINANCIALSPREADScripInfoHashtable[strBURSAMALYSIAFINANCIALSPREADkey];
                        int iRecordNo = 0;
                        // The detail object supplies the record number for the queue key. If it
                        // reports -1, this record is skipped without an error.
                        if (-1 != objBURSAMALAYSIAFINANCIALSPREADScripDetail.GetBURSAMALAYSIAFINANCIALSPREADScripDetail(strkey, ref iRecordNo))
                        {
                            // The detail's record number replaces the one the queued object
                            // carried, so the file offset always comes from the detail table.
                            if (objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo != iRecordNo)
                            {
                                objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = iRecordNo;
                            }
                            tagInfoFeedBURSAMALAYSIAScripInfo objInfoFeedBURSAMALAYSIAFINANCIALSPREADScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                            ConvertClassToStructInfo(objTickerPlantBURSAMALAYSIAScripInfo, ref objInfoFeedBURSAMALAYSIAFINANCIALSPREADScripInfo);

                            // The struct is marshalled into a buffer of Marshal.SizeOf bytes,
                            // which is the same stride the reader uses.
                            int iStructSize = Marshal.SizeOf(objInfoFeedBURSAMALAYSIAFINANCIALSPREADScripInfo);
                            byte[] arrBytem_arrWriteBufferHashInstrumentWise;
                            arrBytem_arrWriteBufferHashInstrumentWise = new byte[iStructSize];
                            IntPtr ptr = Marshal.AllocCoTaskMem(arrBytem_arrWriteBufferHashInstrumentWise.Length);
                            Marshal.StructureToPtr(objInfoFeedBURSAMALAYSIAFINANCIALSPREADScripInfo, ptr, true);
                            Marshal.Copy(ptr, arrBytem_arrWriteBufferHashInstrumentWise, 0, arrBytem_arrWriteBufferHashInstrumentWise.Length);
                            Marshal.FreeCoTaskMem(ptr);
                            // Record numbers are 1-based, so record 3 with size S is written at
                            // offset 2 × S, over that slot in place. A record number of 0 or less
                            // gives a negative offset, and FileStream.Seek throws IOException for
                            // it, which the catch below turns into -1.
                            objNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFileStream.Seek((objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo - 1) * iStructSize, SeekOrigin.Begin);
                            objNSEBURSAMALAYSIAFINANCIALSPREADScripMasterFileStream.Write(arrBytem_arrWriteBufferHashInstrumentWise, 0, iStructSize);
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  WriteBURSAMALAYSIAFINANCIALSPREADScrip()", "Key does not exist in Hash", (short)CERROR_LOG_LEVELS.LEVEL_2);
                        return -1;
                    }

                }

                // The queue is cleared only after every entry has been handled. A -1 return or an
                // exception leaves it as it was, so the next call writes the whole queue again,
                // including entries already written.
                m_objUpdatedKeyHashTable.Clear();



                return 0;
            }
            catch (Exception)
            {
                // Any exception is turned into -1 without logging, and the queue is kept.
                return -1;
            }
        }//EoF WriteBURSAMALAYSIAScrip
        #endregion
    }//EoC CBURSAMALAYSIAScripInfo
}
