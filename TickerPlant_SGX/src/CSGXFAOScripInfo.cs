/*
 * Keeps an in-memory index of SGX FAO scrip records and answers portfolio, quick-watch and expiry
 * lookups from it. Fixed-size binary records are read from master files into a CLINKLIST.
 * LoadSGXScripMasterFileInfo then files each flagged record into four hashtables: detail objects
 * per FT code, exchange-symbol buckets per portfolio key, trading symbol to FT code, and
 * exchange-symbol name to trading symbol. Most lookups collect FT codes from the symbol table,
 * read each bucket entry back through CSGXFAOScripDetail, and filter it. Changed records wait in a
 * queue until WriteSGXFAOScrip writes them in place through a shared file stream.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using TickerPlant_Common;
using System.Runtime.InteropServices;
using System.IO;

namespace TickerPlant_SGX
{
    /// <summary>
    /// The main table, m_objSGXFAOScripInfoHashtable, holds one CSGXFAOScripDetail per key from
    /// CreateKey, which varies only by FT code, so every record with the same FT code is merged
    /// into one detail object. No member takes a lock. The lookups enumerate the same hashtables
    /// that the load methods add to, so a load that runs during a lookup can make the enumerator
    /// throw InvalidOperationException.
    /// </summary>
    public class CSGXFAOScripInfo
    {
        //Declaration of private variables
        private Hashtable m_objSGXFAOScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps each trading symbol (the record's Symbol bytes, trimmed) to the FT code of the
        /// first indexed record that carries it. Later records with the same symbol leave the entry
        /// unchanged, so a lookup that starts here reaches exactly one FT code per trading symbol.
        /// </summary>
        private Hashtable m_objSGXFAOSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps a portfolio key from CreatePortfolioKey to an inner Hashtable. That inner table
        /// maps the trimmed exchange symbol to the record's raw ExchangeSymbol byte array. Lookups
        /// pass those bytes back to CSGXFAOScripDetail.GetSGXFAOScripDetail to pick out one full
        /// record.
        /// </summary>
        private Hashtable m_objSGXFAOFilteredHashTable = new Hashtable();
        /// <summary>
        /// Maps the name part of an exchange symbol to the trading symbol of the first record that
        /// produced it. The name is the text after the last ':', with backslashes turned into
        /// spaces, so "F2:AB\CD" gives "AB CD". Lookups use this table to translate a user-facing
        /// name into a trading symbol.
        /// </summary>
        private Hashtable m_objSGXFAOExchangeSymbolHashTable = new Hashtable();
        /// <summary>
        /// Queue of changed records for WriteSGXFAOScrip, keyed by CSGXFAOScripDetail.CreateKey.
        /// The first record added under a key stays until a write run that reaches its end clears
        /// the table.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Running count passed by ref into UpdateSGXFAOScripDetail for every indexed record. For
        /// real-time transfer the load loops reset it to 0 and add one per record they number. For
        /// delayed transfer they set it to -1 for each record.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Smallest LastUpdateTime seen. The load and time-scan loops seed it, and
        /// AddOrUpdateSGXFAOScrip or the scan loop then lower it. Cleanup does not reset it.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Largest LastUpdateTime seen. It starts at 0 and is only ever raised, because neither
        /// Cleanup nor the load loops reset it, so it carries the maximum across reloads.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        //Declaration of private variables

        //Declaration of public methods
        //This method is used to clean up all the records stored.
        public short Cleanup()
        {
            // Empties all five tables but leaves m_nRecordNo, m_nMinTime and m_nMaxLastUpdatetime
            // as they were, so the next load starts with the old time bounds. Always returns 0.
            m_objSGXFAOScripInfoHashtable.Clear();
            m_objSGXFAOSymbolAndFTCodeHashTable.Clear();
            m_objSGXFAOFilteredHashTable.Clear();
            m_objSGXFAOExchangeSymbolHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return 0;
        }
       
        //this method is used to get the max last update time
        public int GetMaxLastUpdateTime()
        {
            // Returns the running maximum, which stays 0 until a record with a larger
            // LastUpdateTime has been loaded or scanned.
            return m_nMaxLastUpdatetime;
        }

        //this method is used to get the min last update time
        public int GetMinLastUpdateTime()
        {
            // Returns the minimum from the latest seeding pass. Before any load or scan it is the
            // field's default of 0.
            return m_nMinTime;
        }

        //This method is a private method used to add the scrips in the in memory
        //structures, when the application starts.
        short AddOrUpdateSGXFAOScrip(CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            // Every record with the same FT code builds the same key. The first record creates the
            // detail object, and the second and later ones take the update branch, so
            // UpdateSGXFAOScripDetail merges them all into that one object.
            string strKey = "";
            // Max and min update times widen only here and in
            // ModifyTimeParameterForSGXScripMasterFileInfo. The min is first seeded by the list
            // loops, so a call that skips that seeding keeps the old minimum.
            if (f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
            }
            if (f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
            }

            //Create a unique key for every scrip being inserted in the hash table.
            //  The key will be the combination of Segment Id, Instrument Type
            //  and FT code
            if (-1 == CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode,
                 ref strKey))
            {
                CErrorLog.WriteLog("SGXScripInfo.cs", " AddOrUpdateSGXFAOScrip()", "CreateKey() Failed.", (short)TRACED.WARNING);
                return -1;
            }

            //Check if the key already exists.
            if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
            {
                //The key already exists. Which means that the scrip is modified.

                CSGXFAOScripDetail objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                // The stored value is cast without a type check. A null entry is passed over, so
                // the record is not merged and the method still returns 0.
                if (objSGXFAOScripDetail != null)
                {
                    // m_nRecordNo goes in by ref, so UpdateSGXFAOScripDetail receives the running
                    // count that the load loop has just set and may change it.
                    objSGXFAOScripDetail.UpdateSGXFAOScripDetail(f_objTickerPlantSGXScripInfo,ref m_nRecordNo);
                }
            }
            else
            {
                //This is a new scrip to been added. Create a new object to store
                //the scrip and store it in the hash table.

                CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();

                if (objSGXFAOScripDetail != null)
                {
                    // The record is merged into the new detail object before that object is added
                    // under the key, so the object already holds the record when it first appears
                    // in the table.
                    objSGXFAOScripDetail.UpdateSGXFAOScripDetail(f_objTickerPlantSGXScripInfo,ref m_nRecordNo);
                    m_objSGXFAOScripInfoHashtable.Add(strKey, objSGXFAOScripDetail);
                }
            }

            // Returns 0 for both a new and an updated record. Only a key failure gives -1.
            return 0;
        }

        //This method is a private method used to add the scrips in the in memory
        //structures, when the application starts.
        short AddOrUpdateSGXFAOFilteredScrip(CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            // Adds the record's exchange symbol to the bucket for its portfolio key. Later lookups
            // can then list every exchange symbol that shares an FT code, instrument, session and
            // option type, and fetch each one from the detail object.
            string strPortFolioKey = "";
            Hashtable objExchSymbols;
            string strTradingsymbol;
            string strInstrument = "";
            // The trimmed text becomes the key inside the bucket. The raw byte array is stored as
            // the value, because GetSGXFAOScripDetail is later called with those exact bytes.
            strTradingsymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);

            // The instrument comes from the first letter of the exchange symbol: 'F' gives FUTURE
            // and 'O' gives OPTION. Any other first letter leaves the instrument empty, so that
            // record is filed under a key with an empty instrument field. For "F2:AB\CD" the
            // instrument is FUTURE.
            if (strTradingsymbol.StartsWith("F") == true)
            {
                strInstrument = "FUTURE";
            }
            else if (strTradingsymbol.StartsWith("O") == true)
            {
                strInstrument = "OPTION";
            }

            // Example: FT code 501, exchange symbol "F2:AB\CD", session 2 and option type "XX"
            // give a key of the segment id, the instrument type, then "501|FUTURE|2|XX", all
            // joined by '|'. The option type is the record's own, trimmed. Lookups turn an empty
            // requested option type into "XX", so a record is reached only when its stored option
            // type is non-empty.
            if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode,
                strInstrument,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator,
                CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType),
                ref strPortFolioKey))
            {
                // Returns -1 without logging. LoadSGXScripMasterFileInfo logs the failure and
                // stops the load.
                return -1;
            }

            // An existing bucket gains the exchange symbol only if it is not already present, so a
            // repeated exchange symbol keeps the bytes of its first record.
            if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsSymbolAndFTCodeKeyExist(strPortFolioKey))
            {
                //The key already exists. Which means that the scrip is modified.
                objExchSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                if ((null != objExchSymbols) && (!objExchSymbols.Contains(strTradingsymbol)))
                {
                    objExchSymbols.Add(strTradingsymbol, f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                    m_objSGXFAOFilteredHashTable[strPortFolioKey] = objExchSymbols;
                }
            }
            else
            {
                objExchSymbols = new Hashtable();
                objExchSymbols.Add(strTradingsymbol, f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                m_objSGXFAOFilteredHashTable.Add(strPortFolioKey, objExchSymbols);
            }

            return 0;
        }

        //This method is a private method used to add the symbols and token numbers in a hash,
        //when the application starts.
        short AddOrUpdateSGXFAOSymbolAndFTCode(CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            // Fills the two name tables: trading symbol to FT code, and exchange-symbol name to
            // trading symbol. Both keep the first value seen for each key and ignore later
            // duplicates.
            string strTradingsymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);

            // Keeps the text after the last ':'. If there is no ':', LastIndexOf gives -1 and the
            // whole string is kept. Each backslash then becomes a space, so "F2:AB\CD" becomes "AB
            // CD", the form used as keys of the exchange-symbol table.
            strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
            strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");

            // Add runs only when the key is absent, so Hashtable.Add never sees a duplicate and
            // cannot throw ArgumentException here.
            if (0 == IsSymbolKeyExist(strTradingsymbol))
            {
                m_objSGXFAOSymbolAndFTCodeHashTable.Add(strTradingsymbol, f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode);
            }

            // The name table likewise keeps the first trading symbol it sees for a name. A later
            // record with the same name but another trading symbol does not replace it.
            if (0 == IsKeyExistsInExchangeSymbolHash(strExchangeSymbol))
            {
                m_objSGXFAOExchangeSymbolHashTable.Add(strExchangeSymbol, strTradingsymbol);
            }
            return 0;
        }

        //This methid is used to convert the structure containing the SGX FAO scrips
        //into the class structure.
        short ConvertStructToClassInfo(tagInfoFeedSGXScripInfo f_stInfoFeedSGXScripinfo,
                                     CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {

            // Copy data from struct to class

            f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.InstrumentType;
            // Copies each header and scrip field from the marshalled struct into the sub-objects
            // of the class instance. The class object and its byte arrays must already exist,
            // because this method writes into them and allocates nothing.
            f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.SegmentId;
            // The header version copies all 12 bytes that ConvertClassToStructInfo writes back.
            Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgVersion, 0,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCurrencyCode = f_stInfoFeedSGXScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate = f_stInfoFeedSGXScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode = f_stInfoFeedSGXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime = f_stInfoFeedSGXScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator = f_stInfoFeedSGXScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettleDateLast = f_stInfoFeedSGXScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettlementPrice = f_stInfoFeedSGXScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice = f_stInfoFeedSGXScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedSGXScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate = f_stInfoFeedSGXScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastDeliveryDate = f_stInfoFeedSGXScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedSGXScripinfo.ScripDetail.RealtimeProcessFlag;
            f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag = f_stInfoFeedSGXScripinfo.ScripDetail.CheckExpiryFlag;

            // BlockCopy copies a fixed 21 bytes and throws ArgumentException if the struct array
            // or the class array is shorter. The same applies to the 3-byte option type and the
            // 21-byte exchange symbol below, and to the 12-byte version above.
            Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.ScripDetail.Symbol, 0,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol, 0, 21);

            Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.ScripDetail.OptionType, 0,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType, 0, 3);

            Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.ScripDetail.ExchangeSymbol, 0,
                f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol, 0, 21);

            // Always returns 0, and the read loops do not check the result.
            return 0;
        }

        //This method is used to read the given master file (e.g. SGXFAOScripMaster.dat) which contains
        //the information of the FAO scrips and add its records to the given link list.
        //If another master file does not exist, an empty one is created.
        public short GetSGXScripMasterFileInfo(string f_strFileName, CLINKLIST f_objSGXScripMasterList)
        {
            //Declare structure variable
            tagInfoFeedSGXScripInfo stInfoFeedSGXScripinfo = new tagInfoFeedSGXScripInfo();

            // Reads the named file from the MarketViewTerminalMasters folder under the startup
            // path, one marshalled record at a time. Each record is converted and appended to the
            // caller's list. Nothing is indexed here; LoadSGXScripMasterFileInfo does that from
            // the list afterwards.
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            object objStructInfo;

            //Create Directory
            string strDirName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            if (null != strDirName)
            {
                // The folder is created when missing, so the file checks and the CreateNew below
                // have a directory to work in.
                if (!Directory.Exists(strDirName))
                {
                    Directory.CreateDirectory(strDirName);
                }
            }
            if (!strDirName.EndsWith("\\"))
            {
                strDirName = strDirName + "\\";
            }

            //Form a string with directory name and file name.
            //The file contains the SGX FAO scrips.

            string strFileName = strDirName + f_strFileName;

            // The main master file name is matched exactly, case included. That file is read
            // through the stream held by CGetSGXScripFromFile, not through a stream opened here.
            // The stream is left open, because WriteSGXFAOScrip and WriteOptimumSGXFAOScrip use
            // the same handle.
            if (f_strFileName == "SGXFAOScripMaster.dat")
            {

                // A missing main master file is not created. The method returns 0 and leaves the
                // list unchanged.
                if (false == File.Exists(strFileName))
                {
                    return 0;
                }
                FileStream objSGXScripMasterStream = CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().l_ReadFileSGX;
                // The shared stream may have been moved by an earlier read or write, so it is
                // rewound before the first record is read.
                objSGXScripMasterStream.Seek(0, SeekOrigin.Begin);
                // One buffer, sized to the marshalled struct, is reused for every record.
                Byte[] btByteBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedSGXScripinfo)];

                // The loop runs while Read returns any bytes at all. A short final read is still
                // converted, and the tail of the buffer then holds bytes from the previous record.
                // CheckFileSizeIntegrity is the check that a file holds whole records.
                while (0 < objSGXScripMasterStream.Read(btByteBuffer, 0, (int)(btByteBuffer.Length)))
                {
                    // A fresh struct and class object are made for each record, because the class
                    // object is stored in the list by reference and must not be shared with the
                    // next record.
                    stInfoFeedSGXScripinfo = new tagInfoFeedSGXScripInfo();
                    objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                    // Get a unmanaged memory pointer. 
                    IntPtr stPtrIntPtr =
                            Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedSGXScripinfo));

                    // Copy to unmanaged memory. 
                    Marshal.Copy(btByteBuffer, 0, stPtrIntPtr,
                                    System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedSGXScripinfo));

                    // Bind unmanaged memory into a managed structure variable.
                    objStructInfo = System.Runtime.InteropServices.Marshal.PtrToStructure(stPtrIntPtr,
                                        stInfoFeedSGXScripinfo.GetType());

                    // Bind unmanaged memory into a managed structure variable.
                    stInfoFeedSGXScripinfo = (tagInfoFeedSGXScripInfo)objStructInfo;

                    // Destroy structure(de-allocate memory).
                    Marshal.DestroyStructure(stPtrIntPtr, stInfoFeedSGXScripinfo.GetType());

                    ConvertStructToClassInfo(stInfoFeedSGXScripinfo, objTickerPlantSGXScripInfo);

                    f_objSGXScripMasterList.AddNode(objTickerPlantSGXScripInfo);

                    // De-allocate memory
                    Marshal.FreeCoTaskMem(stPtrIntPtr);
                }
            }
            else
            {

                // For any other file name, a missing file is created empty. The read below then
                // finds no bytes, and the list is left unchanged.
                if (false == File.Exists(strFileName))
                {
                    FileStream objSGXScripMasterStream1 = new FileStream(strFileName, FileMode.CreateNew);
                    objSGXScripMasterStream1.Close();
                }
                // This stream is opened read-only and closed after the loop, unlike the shared
                // stream used for the main master file.
                FileStream objSGXScripMasterStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                Byte[] btByteBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedSGXScripinfo)];

                while (0 < objSGXScripMasterStream.Read(btByteBuffer, 0, (int)(btByteBuffer.Length)))
                {
                    stInfoFeedSGXScripinfo = new tagInfoFeedSGXScripInfo();
                    objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                    // Get a unmanaged memory pointer. 
                    IntPtr stPtrIntPtr = Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedSGXScripinfo));

                    // Copy to unmanaged memory. 
                    Marshal.Copy(btByteBuffer, 0, stPtrIntPtr,
                                    System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedSGXScripinfo));

                    // Bind unmanaged memory into a managed structure variable.
                    objStructInfo = System.Runtime.InteropServices.Marshal.PtrToStructure(stPtrIntPtr,
                                        stInfoFeedSGXScripinfo.GetType());

                    // Bind unmanaged memory into a managed structure variable.
                    stInfoFeedSGXScripinfo = (tagInfoFeedSGXScripInfo)objStructInfo;

                    // Destroy structure(de-allocate memory).
                    Marshal.DestroyStructure(stPtrIntPtr, stInfoFeedSGXScripinfo.GetType());

                    ConvertStructToClassInfo(stInfoFeedSGXScripinfo, objTickerPlantSGXScripInfo);

                    f_objSGXScripMasterList.AddNode(objTickerPlantSGXScripInfo);

                    // De-allocate memory
                    Marshal.FreeCoTaskMem(stPtrIntPtr);
                }

                objSGXScripMasterStream.Close();

            }

            // Returns 0 on every path that does not throw.
            return 0;
        }


        //This method will traverse the link list and load the SGX scrip master records
        //into the structures (HASH and Array).
        public short LoadSGXScripMasterFileInfo(CLINKLIST f_objSGXScripMasterList, TransferType f_enumTransferType)
        {
            //Get the Nodecount of the link list.
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = null;

            // Walks the list in order and indexes each record whose realtime process flag is
            // non-zero, running the three build steps in turn. It stops with -1 at the first step
            // that fails. Records indexed before the failure stay in the tables.
            int nNodeCount = f_objSGXScripMasterList.GetNoOfNodes();

            // Tracks whether m_nMinTime has been seeded in this pass, so that a leading run of
            // zero-flag records does not seed it.
            bool bMinTimeSeeded = false;

            // For real-time transfer the running count restarts at 0 on each load. For delayed
            // transfer the loop sets it to -1 for each record instead.
            if (f_enumTransferType == TransferType.REALTIME_TRANSFER)
            {
                m_nRecordNo = 0;
            }

            //Traverse the linklist.
            for (int i = 0; i < nNodeCount; i++)
            {
                // The list is read with GetFirstNode once and GetNextNode after that, so the loop
                // depends on the list's internal cursor. Any other use of that cursor during the
                // loop would change which nodes are read.
                if (0 == i)
                {
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)f_objSGXScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)f_objSGXScripMasterList.GetNextNode();
                }

                // A null node is skipped but still counts towards i, so the record numbers given
                // below keep matching node positions.
                if (null != objTickerPlantSGXScripInfo)
                {

                    // Records with a zero realtime process flag are not indexed. m_nMinTime is
                    // seeded from the first record that is indexed.
                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRealTimeProcessFlag != 0)
                    {

                        if (false == bMinTimeSeeded)
                        {
                            m_nMinTime = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
                            bMinTimeSeeded = true;
                        }


                        if (f_enumTransferType == TransferType.REALTIME_TRANSFER)
                        {
                            // Real-time records are numbered by their 1-based position in the
                            // list, i + 1, and skipped nodes still count. If the first node is
                            // skipped, the third node still gets 3. m_nRecordNo counts only the
                            // records numbered in this pass. WriteSGXFAOScrip uses the same
                            // 1-based convention and seeks to (number - 1) records.
                            objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = i + 1;
                            m_nRecordNo++;
                        }
                        else if (f_enumTransferType == TransferType.DELAYED_TRANSFER)
                        {
                            // Delayed-transfer records get record number 0, and the running count
                            // is set to -1 for each of them.
                            objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = 0;
                            m_nRecordNo = -1;
                        }

                        //Add or update the scrip in the hash table.
                        if (-1 == AddOrUpdateSGXFAOScrip(objTickerPlantSGXScripInfo))
                        {
                            CErrorLog.WriteLog("SGXScripInfo.cs", " LoadSGXScripMasterFileInfo()", "AddOrUpdateSGXFAOScrip() Failed.", (short)TRACED.WARNING);
                            return -1;
                        }

                        //Add or update for filtered trading symbols
                        if (-1 == AddOrUpdateSGXFAOFilteredScrip(objTickerPlantSGXScripInfo))
                        {
                            CErrorLog.WriteLog("SGXScripInfo.cs", " LoadSGXScripMasterFileInfo()", "AddOrUpdateSGXFAFilteredScrip() Failed.", (short)TRACED.WARNING);
                            return -1;
                        }

                        //Add or update Symbol and Combinations.
                        if (-1 == AddOrUpdateSGXFAOSymbolAndFTCode(objTickerPlantSGXScripInfo))
                        {
                            CErrorLog.WriteLog("SGXScripInfo.cs", " LoadSGXScripMasterFileInfo()", "AddOrUpdateSGXFAOSymbolAndFTCode() Failed.", (short)TRACED.WARNING);
                            return -1;
                        }
                    }
                }
            }

            // Also returns 0 for an empty list or one with only zero-flag records, leaving the
            // tables unchanged.
            return 0;
        }

        //This method traverses through the link list and gets the max and 
        //min last update time.
        public short ModifyTimeParameterForSGXScripMasterFileInfo(CLINKLIST f_objSGXScripMasterList
                                                                , TransferType f_enumTransferType)
        {
            //Get the Nodecount of the link list.

            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = null;

            // Walks the same kind of list as LoadSGXScripMasterFileInfo but only numbers the
            // records and widens the min and max update times; no table is touched. Unlike the
            // load, it looks at every non-null node whatever its realtime process flag.
            int nNodeCount = f_objSGXScripMasterList.GetNoOfNodes();

            if (f_enumTransferType == TransferType.REALTIME_TRANSFER)
            {
                m_nRecordNo = 0;
            }

            //Traverse the linklist.
            for (int i = 0; i < nNodeCount; i++)
            {
                if (0 == i)
                {
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)f_objSGXScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)f_objSGXScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantSGXScripInfo)
                {


                    // m_nMinTime is seeded from node 0 only. If that node is null, the old minimum
                    // is kept and can only be lowered by later nodes.
                    if (i == 0)
                    {
                        m_nMinTime = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
                    }


                    if (f_enumTransferType == TransferType.REALTIME_TRANSFER)
                    {
                        // Same 1-based numbering by list position as the load, so a list scanned
                        // here and then loaded gives each record the same number.
                        objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = i + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.DELAYED_TRANSFER)
                    {
                        objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // Example: update times 900, 700 and 1200, with an earlier maximum of 1000,
                    // leave a minimum of 700 and a maximum of 1200.
                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
                    }
                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
                    }
                }
            }

            return 0;
        }


        //This method is used to create a key out of Segment Id, Instrument Type and Token Number as 
        //a string which is used to store and retrieve scrips in a hash.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strSGXFAOScripKey)
        {
            // Example: FT code 501 gives the segment id, '|', the instrument type, '|', then
            // "501". Always returns 0. Every call site in this class passes the same segment and
            // instrument type, so in practice the key varies only by FT code.
            f_strSGXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        //this method is used to validate whether the key already exists in the hash or not
        short IsKeyExist(string f_strSGXFAOScripKey)
        {
            // Returns 1 when the main table holds the key and 0 otherwise. Callers compare the
            // result with Hash_Key.KEY_EXIST.
            if (!m_objSGXFAOScripInfoHashtable.ContainsKey(f_strSGXFAOScripKey))
            {
                return 0;
            }

            return 1;
        }

        //this method is used to validate whether the key already exists in the hash or not for Filtered hash
        short IsSymbolAndFTCodeKeyExist(string f_strSGXFAOSymbolAndFTCodeKey)
        {
            // Same presence test, made against the portfolio-bucket table.
            if (!m_objSGXFAOFilteredHashTable.ContainsKey(f_strSGXFAOSymbolAndFTCodeKey))
            {
                return 0;
            }
            return 1;
        }

        //this method is used to validate whether the key already exists in the hash or not
        public short IsSymbolKeyExist(string f_strSymbol)
        {
            // Same presence test against the trading-symbol table.
            // AddOrUpdateSGXFAOSymbolAndFTCode compares its result with 0.
            if (!m_objSGXFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            }

            return 1;
        }

        //this method is used to validate whether the key already exists in the hash or not
        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            //Check if the key exists in the hash.
            if (!m_objSGXFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            }

            return 1;
        }


        //this method is used to create a key for filtering the scrips with Inst  ,symbol and Option
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
            string f_strInstrument, int f_nSessionIndicator, string f_strOptionType, ref string f_strPortfolioKey)
        {
            // Joins six fields with '|'. With FT code 501, instrument "OPTION", session 1 and
            // option type "XX", the key ends "501|OPTION|1|XX". A different instrument text,
            // session or option type gives a different bucket, so lookups must pass the same
            // strings that the load stored. Always returns 0.
            f_strPortfolioKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                f_strInstrument + '|' +
                f_nSessionIndicator.ToString() + '|' +
                f_strOptionType;

            return 0;
        }
        //Declaration of public methods

        //This method is a public method used to get the record associated to the specified segment id,
        //instrument type, token number and exchange symbol.

        public short GetSGXFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            // Construct a unique key out of segment Id, Instrument type, token number.
            string strKey = "";
            // Finds the detail object for the FT code and asks it for the one record matching the
            // given exchange-symbol bytes, filling the caller's object. Returns -1 when the FT
            // code is not indexed or the detail lookup fails.
            CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();

            if (-1 == CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                                (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                                f_nFTCode,
                                ref strKey))
            {
                CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOScripInfo()", "CreateKey() Failed.", (short)TRACED.WARNING);
                return -1;
            }

            //Check if the key is present in the Hashtable. If present,
            //get the record associated to the scrip in the hastable.
            if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
            {
                objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];

                // If the stored value is null, the method returns 0 and the caller's object is
                // left untouched.
                if (null != objSGXFAOScripDetail)
                {
                    //Calls GetSGXFAOScripDetail function of SGX Scrip Detail Class
                    if (-1 == objSGXFAOScripDetail.GetSGXFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantSGXScripInfo))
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

        //This method is used to get the FAO scrips that satisfy the parameters of Portfoliocode
        //symbol,optiontype and Instrument, added to the given link list.
        public short GetSGXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListSGXFAOScripMaster)
        {
            // Appends to the caller's list every indexed record that matches a portfolio's code
            // symbol, instrument, session, option type, expiry and, if given, strike. The first
            // pass collects FT codes from matching trading symbols. The second reads every record
            // in each FT code's portfolio bucket and filters it.
            Hashtable objSymbolsfromHash = new Hashtable();
            // This enumerator walks the trading-symbol table in hash order, so the appended
            // records do not follow load order.
            IDictionaryEnumerator objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();

            Int32 nFilteredFTCode = 0;
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            Int32 nSessionIndicator = 1;

            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

            // An empty requested option type becomes "XX" before it goes into the portfolio key,
            // so it reaches buckets whose stored option type is "XX".
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strExchangeSymbol = "";
            double dDoubleStrikePrice = 0;
            // The requested strike is formatted with four decimals, so 123 becomes "123.0000". It
            // is later compared, as text, with the record's strike formatted the same way.
            double dStrikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePrice = dStrikePrice.ToString("0.0000");
            // A requested expiry of 0 acts as "any expiry" in the filters below.
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strCodeSymbol2 = "";
            // The code symbol is split at its first space unless that space is the last character.
            // "AB CD" gives symbol "AB" and second part "CD", while "AB" and "AB " both give "AB"
            // with an empty second part. The second part switches the symbol matching below from
            // prefix to exact.
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != strCodeSymbol.Length - 1)
            {

                strSymbol = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                strCodeSymbol2 = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ")).Trim();
            }
            else
            {
                strSymbol = strCodeSymbol.Trim();
            }

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objSGXFAOSymbolAndFTCode.MoveNext())
            {
                string strKey = (string)objSGXFAOSymbolAndFTCode.Key;
                // With a second part, a trading symbol must equal the first word. Without one, any
                // trading symbol that starts with it counts, so "AB" also collects the FT codes of
                // "ABC" and "ABX".
                if (strCodeSymbol2 != "")
                {
                    if (strKey.Equals(strSymbol))
                    {
                        nFilteredFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;
                        // FT codes are keyed by their decimal string, so each code is visited once
                        // even when several symbols map to it.
                        if (false == objSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                        {
                            objSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                        }
                    }
                }
                else
                {
                    if (strKey.StartsWith(strSymbol))
                    {
                        //get filtered n/s etc filed codes
                        nFilteredFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;
                        if (false == objSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                        {
                            objSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                        }
                    }
                }
            }

            // If no symbol matches there is nothing to append, and the method returns 0, not -1.
            if (objSymbolsfromHash.Count == 0)
            {
                return 0;
            }

            //traverse the filtered list
            IDictionaryEnumerator objSymbolEntry = objSymbolsfromHash.GetEnumerator();

            while (objSymbolEntry.MoveNext())
            {
                Int32 nIntFTCode = (Int32)objSymbolEntry.Value;

                string strPortFolioKey = "";
                // Each FT code gets a portfolio key built from the request, so only buckets whose
                // stored instrument, session and option type equal the request are read. An empty
                // requested instrument reaches only records whose exchange symbol starts with
                // neither 'F' nor 'O'.
                if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    strInstrument,
                    nSessionIndicator,
                    strOptionType,
                    ref strPortFolioKey))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOScripInfo()", "CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                    continue;
                }

                //Construct a unique key out of segment Id, Instrument type, token number.
                string strKey = "";
                if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    ref strKey))
                {
                    // If the FT code has no entry in the main table, this newly constructed detail
                    // object stays in use and is still queried below.
                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    // A missing bucket leaves the empty Hashtable in place, and the count test
                    // below then skips it.
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    if (objSymbols.Count != 0)
                    {
                        IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                        while (objSymbolExchSymbolEntry.MoveNext())
                        {
                            // Each bucket value is the raw exchange-symbol byte array stored at
                            // load time. It selects one record from the FT code's detail object.
                            byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                            // A new info object is made for each record, because a matching one is
                            // added to the caller's list by reference.
                            objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                            if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                            {
                                string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                int nExpiryDate1 = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                                string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                // Takes the text after the last ':'. For "O1:AB\CD" this is
                                // "AB\CD", with the backslash kept.
                                string strExchangeSymbolSub = strExchangeSymbol1.Substring(strExchangeSymbol1.LastIndexOf(':') + 1);

                                // Without a requested strike, a record passes on symbol, expiry (0
                                // matches any) and session. The first letter of its exchange
                                // symbol must also fit the requested instrument. Options must
                                // additionally have an option type equal to the request, or the
                                // request must be "ALL".
                                if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                {
                                    if (strCodeSymbol2 != "")
                                    {
                                        if (strSymbol1.Equals(strSymbol))
                                        {
                                            if (strExchangeSymbolSub.StartsWith(strCodeSymbol2) &&
                                                (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                            {
                                                if (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F"))
                                                {
                                                    f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
                                                }
                                                else if (strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strOptionType1))
                                                {
                                                    f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (strSymbol1.StartsWith(strSymbol) &&
                                            (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                        {
                                            if (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F"))
                                            {
                                                f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
                                            }
                                            else if (strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strOptionType1))
                                            {
                                                f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With a requested strike, only options are accepted. If the
                                    // formatted request has no '.', the record's raw integer
                                    // strike is compared as text. Otherwise the record's strike is
                                    // divided by 100 when it has no multiplier, so 12300 gives
                                    // "123.0000". With multiplier 2 it is scaled by 10^-2 instead,
                                    // so 12300 also gives "123.0000", which equals a request of
                                    // 123.
                                    if (false == strStrikePrice.Contains("."))
                                    {
                                        strExchangeSymbol = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice.ToString();
                                    }
                                    else if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice)
                                    {
                                        dDoubleStrikePrice = Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 100, 4);
                                        if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            dDoubleStrikePrice = (Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        strExchangeSymbol = dDoubleStrikePrice.ToString("0.0000");
                                    }

                                    // With a second part, the trading symbol must equal the first
                                    // word exactly and the exchange-symbol name must start with
                                    // the second part. In both branches the strike text must equal
                                    // the formatted request.
                                    if (strCodeSymbol2 != "")
                                    {
                                        if (strSymbol1.Equals(strSymbol))
                                        {
                                            if (strExchangeSymbolSub.StartsWith(strCodeSymbol2) &&
                                                nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                                strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") &&
                                                strStrikePrice == strExchangeSymbol &&
                                                (nExpiryDate == nExpiryDate1 || nExpiryDate == 0))
                                            {
                                                f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (strSymbol1.StartsWith(strSymbol) &&
                                            nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                            strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") && strStrikePrice == strExchangeSymbol)
                                        {
                                            if (nExpiryDate == nExpiryDate1 || nExpiryDate == 0)
                                            {
                                                f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
                                            }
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


        //This method is used to a get list of symbols from hash 
        public short GetSGXFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref ArrayList f_strArrayListSymbol)
        {
            // Collects names for a portfolio request into the caller's ArrayList. Unlike
            // GetSGXFAOScripInfo, it has no symbol-prefix pass and walks every FT code in the
            // trading-symbol table. Without a strike, the only filters are the portfolio key and
            // the expiry, session, instrument and option tests.
            Hashtable objSymbolsfromHash = new Hashtable();
            IDictionaryEnumerator objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();


            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            Int32 nSessionIndicator = 1;

            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

            //if opitontype is empty assign it XX
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strExchangeSymbol = "";
            double dDoubleStrikePrice = 0;
            double dStrikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePrice = dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strCodeSymbol2 = "";
            // Same first-space split as in GetSGXFAOScripInfo. The second part only affects the
            // strike branch further down.
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != strCodeSymbol.Length - 1)
            {
                strSymbol = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                strCodeSymbol2 = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ")).Trim();

            }
            else
            {
                strSymbol = strCodeSymbol.Trim();
            }

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            IDictionaryEnumerator objSGXFAOSymbolAndFTCodeEntry = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
            // Every FT code in the trading-symbol table is tried, so the work grows with the whole
            // table rather than with the matching symbols.
            while (objSGXFAOSymbolAndFTCodeEntry.MoveNext())
            {
                Int32 nIntFTCode = (Int32)objSGXFAOSymbolAndFTCodeEntry.Value;

                string strPortFolioKey = "";
                if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    strInstrument,
                    nSessionIndicator,
                    strOptionType,
                    ref strPortFolioKey))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOScripInfo()", "CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                    continue;
                }

                //Construct a unique key out of segment Id, Instrument type, token number.
                string strKey = "";
                if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    ref strKey))
                {
                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    if (objSymbols.Count != 0)
                    {
                        IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                        while (objSymbolExchSymbolEntry.MoveNext())
                        {
                            byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                            objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                            if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                            {
                                string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                int nExpiryDate1 = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                                string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                string strExchangeSymbolSub = strExchangeSymbol1.Substring(strExchangeSymbol1.LastIndexOf(':') + 1);

                                // Backslashes in the name become spaces, so "AB\CD" is reported as
                                // "AB CD", the same form as the keys of the exchange-symbol table.
                                if (strExchangeSymbolSub.Contains("\\"))
                                {
                                    strExchangeSymbolSub = strExchangeSymbolSub.Replace("\\", " ");
                                }

                                // Without a strike, trading symbols are collected. Both inner
                                // branches apply the same expiry, session, instrument and option
                                // tests, and each trading symbol is added once.
                                if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                {
                                    if (strCodeSymbol2 != "")
                                    {
                                        if ((nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                            nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                        {
                                            if (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F"))
                                            {
                                                if (false == f_strArrayListSymbol.Contains(strSymbol1))
                                                {
                                                    f_strArrayListSymbol.Add(strSymbol1);
                                                }
                                            }
                                            else if (strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strOptionType1))
                                            {
                                                if (false == f_strArrayListSymbol.Contains(strSymbol1))
                                                {
                                                    f_strArrayListSymbol.Add(strSymbol1);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if ((nExpiryDate == 0 || nExpiryDate == nExpiryDate1) &&
                                            nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                        {
                                            if (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F"))
                                            {
                                                if (false == f_strArrayListSymbol.Contains(strSymbol1))
                                                {
                                                    f_strArrayListSymbol.Add(strSymbol1);
                                                }
                                            }
                                            else if (strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strOptionType1))
                                            {
                                                if (false == f_strArrayListSymbol.Contains(strSymbol1))
                                                {
                                                    f_strArrayListSymbol.Add(strSymbol1);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With a strike, the value added is the exchange-symbol name
                                    // rather than the trading symbol, and it is added without a
                                    // duplicate check. The strike text is derived in the same way
                                    // as in GetSGXFAOScripInfo.
                                    if (false == strStrikePrice.Contains("."))
                                    {
                                        strExchangeSymbol = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice.ToString();
                                    }
                                    else if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice)
                                    {
                                        dDoubleStrikePrice = Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 100, 4);
                                        if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            dDoubleStrikePrice = (Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        strExchangeSymbol = dDoubleStrikePrice.ToString("0.0000");
                                    }

                                    if (strCodeSymbol2 != "")
                                    {
                                        if (strSymbol1.Equals(strSymbol))
                                        {
                                            if (strExchangeSymbolSub.StartsWith(strCodeSymbol2) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator && strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") &&
                                            strStrikePrice == strExchangeSymbol && (nExpiryDate == nExpiryDate1 || nExpiryDate == 0))
                                            {
                                                f_strArrayListSymbol.Add((string)strExchangeSymbolSub);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (strSymbol1.StartsWith(strSymbol) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator && strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") &&
                                            strStrikePrice == strExchangeSymbol)
                                        {
                                            if (nExpiryDate == nExpiryDate1 || nExpiryDate == 0)
                                            {
                                                f_strArrayListSymbol.Add((string)strExchangeSymbolSub);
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

        //This method is used to a get list of exchange symbol from hash 
        public short GetSGXFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref ArrayList f_strArrayListExchangeSymbol)
        {
            // Gathers expiry dates or exchange-symbol names for a portfolio request into the
            // caller's list. The outer loop walks the exchange-symbol table. For each of its
            // entries, the inner loop resets and walks every FT code in the trading-symbol table,
            // so the bucket work is repeated once per exchange-symbol entry.
            IDictionaryEnumerator objSGXFAOExchangeSymbol = m_objSGXFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();

            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;

            // The whole code symbol, not split at a space, is what a record's trading symbol must
            // equal in the strike-free branch, and what the mapped trading symbol must equal in
            // the strike branch.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            Int32 nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strExchangeSymbol = "";
            string strFilteredtradingsymbol = "";
            double dDoubleStrikePrice = 0;
            double dStrikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePrice = dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objSGXFAOExchangeSymbol.MoveNext())
            {
                string strTradingSymbol = (string)objSGXFAOExchangeSymbol.Key;
                // The trading symbol that this exchange-symbol entry maps to. Only the strike
                // branch compares it with the request.
                string strExchangeSymbolValue = (string)objSGXFAOExchangeSymbol.Value;
                // Reset rewinds the inner enumerator, so each outer entry sees the full
                // trading-symbol table. Without it, the inner loop would do its work only for the
                // first outer entry.
                objSGXFAOSymbolAndFTCode.Reset();
            
                while (objSGXFAOSymbolAndFTCode.MoveNext())
                {
                    Int32 nIntFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;

                    string strPortFolioKey = "";
                    if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                        (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                        nIntFTCode,
                        strInstrument,
                        nSessionIndicator,
                        strOptionType,
                        ref strPortFolioKey))
                    {
                        CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOScripInfo()", "CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                        continue;
                    }

                    //Construct a unique key out of segment Id, Instrument type, token number.
                    string strKey = "";
                    if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                        (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                        nIntFTCode,
                        ref strKey))
                    {
                        CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                        //Check if the key is present in the Hashtable. If present,
                        //get the record associated to the scrip in the linked list
                        //as well as traverse the hash table and get all the scrips 
                        //associated to the instrument.
                        if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                        {
                            objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                        }

                        Hashtable objSymbols = new Hashtable();
                        if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                        {
                            objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                        }

                        if (objSymbols.Count != 0)
                        {
                            IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                            while (objSymbolExchSymbolEntry.MoveNext())
                            {
                                byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                                objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                                if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                                {

                                    string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                    int nExpiryDate1 = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                                    string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                    string strFilterT = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                    string strTradingSymb = strFilterT.Substring(strFilterT.LastIndexOf(':') + 1);

                                    if (strTradingSymb.Contains("\\"))
                                    {
                                        strTradingSymb = strTradingSymb.Replace("\\", " ");
                                    }

                                    // Without a strike, a record must carry the requested trading
                                    // symbol, a matching expiry (0 for any) and session, and an
                                    // exchange symbol whose first letter fits the instrument.
                                    // Options also need the option type to match, or the request
                                    // to be "ALL".
                                    if (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0 || f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0)
                                    {
                                        if (strFilteredtradingsymbol != "")
                                        {
                                            if (strSymbol1.Equals(strSymbol) && strTradingSymb.StartsWith(strFilteredtradingsymbol) && (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                            {
                                                if (strInstrument == "FUTURE" && strFilterT.StartsWith("F"))
                                                {
                                                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (Int32)TickerPlant_Common.Has_Expired.HAS_NOT_EXPIRED)
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(nExpiryDate1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTradingSymb);
                                                        }
                                                    }
                                                }
                                                else if (strInstrument == "OPTION" && strFilterT.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strOptionType1))
                                                {
                                                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (Int32)TickerPlant_Common.Has_Expired.HAS_NOT_EXPIRED)
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(nExpiryDate1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTradingSymb);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (strSymbol1.Equals(strSymbol) && (nExpiryDate == 0 || nExpiryDate == nExpiryDate1) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                            {
                                                if (strInstrument == "FUTURE" && strFilterT.StartsWith("F"))
                                                {
                                                    // A record flagged HAS_NOT_EXPIRED adds its expiry
                                                    // date as an int. Any other flag adds the
                                                    // exchange-symbol name as a string, so the list can
                                                    // hold values of both types.
                                                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (Int32)TickerPlant_Common.Has_Expired.HAS_NOT_EXPIRED)
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(nExpiryDate1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTradingSymb);
                                                        }
                                                    }
                                                }
                                                else if (strInstrument == "OPTION" && strFilterT.StartsWith("O") && (strOptionType == "ALL" || strOptionType == strOptionType1))
                                                {
                                                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (Int32)TickerPlant_Common.Has_Expired.HAS_NOT_EXPIRED)
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(nExpiryDate1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTradingSymb);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With a strike, the exchange-symbol entry's trading
                                        // symbol must equal the request, and only option records
                                        // whose strike text equals the formatted request pass.
                                        // What gets added follows the same expiry-flag rule as the
                                        // strike-free branch.
                                        if (false == strStrikePrice.Contains("."))
                                        {
                                            strExchangeSymbol = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice.ToString();
                                        }
                                        else if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice)
                                        {
                                            dDoubleStrikePrice = Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 100, 4);

                                            if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier)
                                            {
                                                dDoubleStrikePrice = (Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier));
                                            }
                                            strExchangeSymbol = dDoubleStrikePrice.ToString("0.0000");
                                        }

                                        if (strFilteredtradingsymbol != "")
                                        {
                                            if (strExchangeSymbolValue.Equals(strSymbol) && strTradingSymb.StartsWith(strFilteredtradingsymbol) &&
                                                nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                                strInstrument == "OPTION" && strFilterT.StartsWith("O") &&
                                                strStrikePrice == strExchangeSymbol && (nExpiryDate == nExpiryDate1 || nExpiryDate == 0))
                                            {
                                                if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (Int32)TickerPlant_Common.Has_Expired.HAS_NOT_EXPIRED)
                                                {
                                                    if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(nExpiryDate1);
                                                    }
                                                }
                                                else
                                                {
                                                    if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                    {
                                                        f_strArrayListExchangeSymbol.Add(strTradingSymb);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (strExchangeSymbolValue.Equals(strSymbol) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                                strInstrument == "OPTION" && strFilterT.StartsWith("O") && strStrikePrice == strExchangeSymbol)
                                            {
                                                if (nExpiryDate == nExpiryDate1 || nExpiryDate == 0)
                                                {
                                                    if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (Int32)TickerPlant_Common.Has_Expired.HAS_NOT_EXPIRED)
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(nExpiryDate1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (false == f_strArrayListExchangeSymbol.Contains(strTradingSymb))
                                                        {
                                                            f_strArrayListExchangeSymbol.Add(strTradingSymb);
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

        //This method is used to get a list of available symbols
        public short GetSGXFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            // Appends every key of the exchange-symbol table, names such as "AB CD", in hash
            // order. Keys are appended without checking what the list already holds.
            IDictionaryEnumerator objSGXFAOExchangeSymbol = m_objSGXFAOExchangeSymbolHashTable.GetEnumerator();


            string strSymbol = "";
            while (objSGXFAOExchangeSymbol.MoveNext())
            {
                strSymbol = (string)objSGXFAOExchangeSymbol.Key;
                f_strArrayListSymbol.Add(strSymbol);
            }

            //Check whether the count in the arraylist more than zero.
            if (0 == f_strArrayListSymbol.Count)
            {
                // The -1 depends on the list's final count. A caller that passes in a non-empty
                // list never gets -1, even when the table is empty.
                CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOSymbol()", "GetSGXFAOSymbol() Failed.", (short)TRACED.WARNING);
                return -1;
            }

            return 0;
        }


        //This method is used to get the available expirydates for a given symbol
        //	and for a given instrument
        public short GetExpiryDates(Int32 f_nFTCode, string f_strExchangeSymbol,
                                        ref SortedList f_nSortedlistExpiryDates)
        {
            // Splits the requested exchange symbol at its last ':' into a prefix and a name, then
            // cuts the name at its last backslash. "F2:AB\CD" gives prefix "F2" and name "AB". The
            // symbol must contain ':', otherwise Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            string strExchFromSymbol = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string strAlphabetsFromExch = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);


            int nSeriesStart = strAlphabetsFromExch.LastIndexOf("\\");
            // Without a backslash, the whole name after ':' is kept.
            if (nSeriesStart != -1)
            {
                strAlphabetsFromExch = strAlphabetsFromExch.Substring(0, nSeriesStart);
            }

            string strKey = "";

            if (-1 == CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                f_nFTCode,
                ref strKey))
            {
                CErrorLog.WriteLog("SGXScripInfo.cs", "  GetNSEFAOIndexRecordLinkList()", "CreateKey() Failed.", (short)TRACED.NO_TRACE);
            }

            // The detail object copies all of its records into this local list, which is then
            // scanned in node order.
            CLINKLIST objLinkListStructData = new CLINKLIST();

            // An FT code that is not indexed leaves the sorted list unchanged, and the method
            // still returns 0.
            if (m_objSGXFAOScripInfoHashtable.ContainsKey(strKey))
            {
                CSGXFAOScripDetail objSGXFAOScripInfoDetail = new CSGXFAOScripDetail();
                objSGXFAOScripInfoDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];

                int nRecordNo = -1;

                objSGXFAOScripInfoDetail.GetSGXDetailRecords(objLinkListStructData);

                //Loop till the records within the linklist are not NULL.
                for (int nNodeCount = 0; nNodeCount < objLinkListStructData.GetNoOfNodes(); nNodeCount++)
                {
                    CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;

                    objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)objLinkListStructData.GetNode(nNodeCount);

                    if (null != objTickerPlantSGXScripInfo)
                    {
                        string strExchSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                        

                        // The record's exchange symbol is split in the same way, so it must
                        // contain ':' as well.
                        string strSymbolFromExch2 = strExchSymbol1.Substring(0, strExchSymbol1.LastIndexOf(':'));
                       

                        string strAlphabetsFromExch1 = strExchSymbol1.Substring(strExchSymbol1.LastIndexOf(':') + 1);
                        nSeriesStart = strAlphabetsFromExch1.LastIndexOf("\\");
                        if (nSeriesStart != -1)
                        {
                            strAlphabetsFromExch1 = strAlphabetsFromExch1.Substring(0, nSeriesStart);
                        }

                        // A record qualifies when its prefix and its name before the series both
                        // match the request and its expiry flag equals CheckExpiry.EXPIRED. For a
                        // request "F2:AB\CD", the record "F2:AB\EF" qualifies and "O2:AB\CD" does
                        // not.
                        if (strAlphabetsFromExch1 == strAlphabetsFromExch && strExchFromSymbol == strSymbolFromExch2
                            && (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (short)TickerPlant_Common.CheckExpiry.EXPIRED))
                        {
                            // The SortedList is keyed by expiry date, so dates come out in
                            // ascending order and only the first record seen for each date is
                            // kept. Each value is an object array holding the full exchange symbol
                            // and the first delivery date.
                            if (false == f_nSortedlistExpiryDates.Contains(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate))
                            {
                                object[] data = { strExchSymbol1, objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate };
                                f_nSortedlistExpiryDates.Add(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate, data);
                            }
                        }
                    }
                }
            }

            return 0;
        }

        //This method is used to get the available expiry dates.
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Collects distinct expiry dates, as ints, for a portfolio's code symbol, session and
            // option type into the caller's list. It uses the same two passes as
            // GetSGXFAOScripInfo: matching trading symbols give FT codes, and each FT code's
            // portfolio bucket supplies the records to test.
            Hashtable objSymbolsfromHash = new Hashtable();

            //Declaration of local variables
            string strSymbol = "";
            string strSymbol1 = "";
            IDictionaryEnumerator objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
            Int32 nFilteredFTCode = 0;
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;

            Int32 nSessionIndicator = 1;
            string strOptionType;

            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            double dStrikePrice = (double)f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string strStrikePrice = dStrikePrice.ToString("0.0000");
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            //split the code symbol at the first space
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // The second part here is the text after the first space, trimmed, so "AB CD" gives
            // "AB" and "CD".
            if (strCodeSymbol.Contains(" ") && strCodeSymbol.IndexOf(" ") != strCodeSymbol.Length - 1)
            {
                strSymbol = strCodeSymbol.Substring(0, strCodeSymbol.IndexOf(" "));
                strSymbol1 = strCodeSymbol.Substring(strCodeSymbol.IndexOf(" ") + 1).Trim();
            }
            else
            {
                strSymbol = strCodeSymbol.Trim();
            }

            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objSGXFAOSymbolAndFTCode.MoveNext())
            {
                string strKey = (string)objSGXFAOSymbolAndFTCode.Key;
                // Without a second part, the symbol is reset before each comparison to the code
                // symbol as returned by RemoveTrailingNullChar, without the Trim applied above.
                if (strSymbol1 == "")
                {
                    strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                }

                if (strSymbol1 != "")
                {
                    if (strKey.Equals(strSymbol))
                    {
                        //get filtered n/s etc filed codes
                        nFilteredFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;
                        if (false == objSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                        {
                            objSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                        }
                    }
                }
                else
                {
                    if (strKey.StartsWith(strSymbol))
                    {
                        //get filtered n/s etc filed codes
                        nFilteredFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;
                        if (false == objSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                        {
                            objSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                        }
                    }
                }
            }

            if (objSymbolsfromHash.Count == 0)
            {
                return 0;
            }

            //traverse the filtered list
            IDictionaryEnumerator objSymbolEntry = objSymbolsfromHash.GetEnumerator();

            while (objSymbolEntry.MoveNext())
            {
                Int32 nIntFTCode = (Int32)objSymbolEntry.Value;

                string strPortFolioKey = "";
                if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    strInstrument,
                    nSessionIndicator,
                    strOptionType,
                    ref strPortFolioKey))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOScripInfo()", "CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                    continue;
                }

                //Construct a unique key out of segment Id, Instrument type, token number.
                string strKey = "";
                if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    ref strKey))
                {
                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    if (objSymbols.Count != 0)
                    {
                        IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                        while (objSymbolExchSymbolEntry.MoveNext())
                        {
                            byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                            objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                            if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                            {

                                Int32 nExpiryDate = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;

                                // Only records whose expiry flag equals CheckExpiry.EXPIRED and
                                // whose date is not yet in the list are tested. The list's
                                // Contains check keeps each date once.
                                if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (short)TickerPlant_Common.CheckExpiry.EXPIRED && !f_nArrayExpiryDates.Contains(nExpiryDate))
                                {

                                    string strSymbol2 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                    string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                    string strTradingsymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                    string strSubTradingsymbol = strTradingsymbol.Substring(strTradingsymbol.LastIndexOf(':') + 1);

                                    if (strSymbol1 != "")
                                    {
                                        // With a second part, the trading symbol must equal the
                                        // first word. In both branches the record's option type
                                        // must be non-empty and equal the request, which an empty
                                        // request has already turned into "XX".
                                        if (strSymbol2.Equals(strSymbol) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                            strOptionType1 != "" && strOptionType1 == strOptionType)
                                        {
                                            f_nArrayExpiryDates.Add(nExpiryDate);
                                        }
                                    }
                                    else
                                    {
                                        if (strSymbol2.StartsWith(strSymbol) && strSubTradingsymbol.StartsWith(strSymbol1) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                                strOptionType1 != "" && strOptionType1 == strOptionType)
                                        {
                                            f_nArrayExpiryDates.Add(nExpiryDate);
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


        //This method is used to get the available contracts for the symbol and expiry date
        //variables given as input.
        public short GetSGXFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListSGXFAOScripMaster)
        {


            // Groups matching contracts by name. For each trading symbol that starts with the
            // request's code symbol, it builds a SortedList of records keyed by expiry date. It
            // then appends each SortedList, not individual scrip objects, as a node of the
            // caller's list, so each node read back is a SortedList<int,
            // CTickerPlantSGXScripInfo>.
            SortedList<int, CTickerPlantSGXScripInfo> sortedlist = new SortedList<int, CTickerPlantSGXScripInfo>();
            Hashtable objSymbolsfromHash = new Hashtable();
            Hashtable filterSymbolsfromHash = new Hashtable();
            IDictionaryEnumerator objSGXFAOValuesFromExchSymHash = m_objSGXFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();

            CLINKLIST objLinkListSGXFAOScripMaster1 = new CLINKLIST();
            Int32 nFilteredFTCode = 0;
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            Int32 nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string strSymbol1 = "";

            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            //Added for searching the contracts in Future/Options when they index across

            string symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            //Collect all the symbols which start with the given code symbol
            Hashtable filterHash = new Hashtable();
            string strValue1 = "";
            // First pass: each trading-symbol key that starts with the whole code symbol becomes a
            // candidate contract name. Keys are unique in the source table, so Add cannot meet a
            // duplicate here.
            while (objSGXFAOSymbolAndFTCode.MoveNext())
            {
                strValue1 = (string)objSGXFAOSymbolAndFTCode.Key;
                if (strValue1.StartsWith(symbol))
                {
                    filterHash.Add((string)objSGXFAOSymbolAndFTCode.Key, (string)objSGXFAOSymbolAndFTCode.Key);
                }
            }

            // If there is no candidate name, the method returns 0 and leaves the caller's list
            // untouched.
            if (filterHash.Count == 0)
            {
                return 0;
            }

            objSGXFAOValuesFromExchSymHash = filterHash.GetEnumerator();

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)

            string strMixContract;

            while (objSGXFAOValuesFromExchSymHash.MoveNext())
            {
                strMixContract = objSGXFAOValuesFromExchSymHash.Key.ToString();

                objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
                filterSymbolsfromHash.Clear();
                while (objSGXFAOSymbolAndFTCode.MoveNext())
                {
                    strValue1 = (string)objSGXFAOSymbolAndFTCode.Key;

                    // If the candidate is also a key of the exchange-symbol table, it is replaced
                    // by the trading symbol it maps to; otherwise the candidate itself is used.
                    // Whether the two differ decides which grouping branch applies below.
                    strSymbol1 = m_objSGXFAOExchangeSymbolHashTable.Contains(strMixContract) ? m_objSGXFAOExchangeSymbolHashTable[strMixContract].ToString() : strMixContract;

                    // The FT codes of every trading symbol that starts with the resolved name are
                    // gathered afresh for each candidate.
                    if (strValue1.StartsWith(strSymbol1))
                    {
                        nFilteredFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;
                        if (false == filterSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                        {
                            filterSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                        }
                    }
                }
                // An empty FT-code set for any candidate ends the whole call with -1. Groups
                // already built for earlier candidates are then not appended to the caller's list.
                if (filterSymbolsfromHash.Count == 0)
                {
                    return -1;
                }

                IDictionaryEnumerator objSymbolEntry1 = filterSymbolsfromHash.GetEnumerator();
                while (objSymbolEntry1.MoveNext())
                {
                    Int32 nFilteredFTCode1 = (Int32)objSymbolEntry1.Value;

                    string strPortFolioKey = "";
                    if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                        (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                        nFilteredFTCode1,
                        strInstrument,
                        nSessionIndicator,
                        strOptionType,
                        ref strPortFolioKey))
                    {
                        CErrorLog.WriteLog("SGXScripInfo.cs", " GetExpiryDates()", " CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                        // A key failure here also ends the whole call with -1, and nothing is
                        // appended.
                        return -1;
                    }

                    string strKey = "";
                    if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                        (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                        nFilteredFTCode1,
                        ref strKey))
                    {
                        CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                        if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                        {
                            objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                        }

                        Hashtable objSymbols = new Hashtable();
                        if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                        {
                            objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                        }

                        // An empty portfolio bucket moves the search on to the next FT code.
                        if (objSymbols.Count == 0)
                        {
                            continue;
                        }

                        IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                        while (objSymbolExchSymbolEntry.MoveNext())
                        {
                            byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                            objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                            if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nFilteredFTCode1, btExchangeSym, objTickerPlantSGXScripInfo))
                            {

                                string strSymbol2 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                
                                // A record must carry the resolved trading symbol and the
                                // requested session, and its exchange symbol's first letter must
                                // fit the instrument. It also needs exactly the requested option
                                // type and an expiry flag equal to CheckExpiry.EXPIRED.
                                if (strSymbol2.Equals(strSymbol1) && nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                {
                                    if ((strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O")) || (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F")))
                                    {
                                        if (strOptionType == strOptionType1 && objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == (short)TickerPlant_Common.CheckExpiry.EXPIRED)
                                        {
                                            if (strSymbol1 != strMixContract)
                                            {
                                                // A contract reached through the exchange-symbol map
                                                // must have a second word that equals the record's
                                                // code before its series suffix. A name without a
                                                // space compares as an empty code.
                                                string strSymbol3 = strMixContract.Contains(" ") ? strMixContract.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString() : "";
                                                // With exchange symbol "F2:PQ\R1", this line leaves
                                                // "PQ\R1", and the code before the last backslash is
                                                // "PQ", which the contract name "AB PQ" matches. A
                                                // name with no backslash gives an empty code.
                                                strExchangeSymbol1 = strExchangeSymbol1.Substring(strExchangeSymbol1.LastIndexOf(':') + 1);
                                                int nSeriesStart = strExchangeSymbol1.LastIndexOf("\\");
                                                string strEqualityCode = "";
                                                if (nSeriesStart != -1)
                                                {
                                                    strEqualityCode = strExchangeSymbol1.Substring(0, nSeriesStart);
                                                }

                                                if (strEqualityCode == strSymbol3)
                                                {
                                                   
                                                    // Records are grouped under the candidate name.
                                                    // Within a group, the first record seen for an
                                                    // expiry date is kept and later ones with that date
                                                    // are ignored. Expiry dates of 0 or below are not
                                                    // grouped in this branch.
                                                    if (objSymbolsfromHash.Contains(strMixContract))
                                                    {
                                                        if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            sortedlist = new SortedList<int, CTickerPlantSGXScripInfo>();


                                                            sortedlist = (SortedList<int, CTickerPlantSGXScripInfo>)objSymbolsfromHash[strMixContract];
                                                            if (!sortedlist.ContainsKey(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate))
                                                            {
                                                                sortedlist.Add(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate, objTickerPlantSGXScripInfo);
                                                                objSymbolsfromHash[strMixContract] = sortedlist;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate > 0)
                                                        {
                                                            sortedlist = new SortedList<int, CTickerPlantSGXScripInfo>();
                                                            sortedlist.Add(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate, objTickerPlantSGXScripInfo);
                                                            objSymbolsfromHash[strMixContract] = sortedlist;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Here the record's trading symbol equals the
                                                // candidate name, so strSymbol2 and strMixContract
                                                // are the same string and the group is found and
                                                // stored under one key. The expiry > 0 test of the
                                                // other branch is not applied.
                                                if (objSymbolsfromHash.Contains(strSymbol2))
                                                {
                                                        sortedlist = new SortedList<int, CTickerPlantSGXScripInfo>();

                                                        sortedlist = (SortedList<int, CTickerPlantSGXScripInfo>)objSymbolsfromHash[strMixContract];
                                                        if (!sortedlist.ContainsKey(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate))
                                                        {
                                                            sortedlist.Add(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate, objTickerPlantSGXScripInfo);
                                                            objSymbolsfromHash[strMixContract] = sortedlist;
                                                        }
                                                }
                                                else
                                                {
                                                    sortedlist = new SortedList<int, CTickerPlantSGXScripInfo>();
                                                    sortedlist.Add(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate, objTickerPlantSGXScripInfo);
                                                    objSymbolsfromHash[strMixContract] = sortedlist;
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

            // Hashtable order decides the order of the appended groups. Only the dates inside each
            // group are sorted.
            IDictionaryEnumerator strSortedHashEntry = objSymbolsfromHash.GetEnumerator();
            while (strSortedHashEntry.MoveNext())
            {
                f_objLinkListSGXFAOScripMaster.AddNode(strSortedHashEntry.Value);
            }

            return 0;
        }



        //This method is used to get the scrip detail for the quickWatches in future and options
        public short GetSGXFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType,
            string f_strStrikePrice, int f_nSessionIndicator, ref CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            // Fills the caller's object for a quick-watch request. It rebuilds the exchange symbol
            // from the instrument, session and symbol, then asks GetSGXFAOScripInfo for it under
            // each FT code whose trading symbol equals the resolved symbol.
            Hashtable objLinkListSymbolsfromHash = new Hashtable();
            IDictionaryEnumerator objNSESymAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();

            int nFilteredFTCode = 0;
            int nSessionIndicator = f_nSessionIndicator;

            string strOptionType = f_strOptionType;
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            string strSymbol = "";

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objNSESymAndFTCode.MoveNext())
            {
                string strKey = (string)objNSESymAndFTCode.Key;
                // A symbol found in the exchange-symbol table is translated to its trading symbol;
                // otherwise it is used as given. The comparison that follows is exact.
                strSymbol = m_objSGXFAOExchangeSymbolHashTable.Contains(f_strSymbol) ? m_objSGXFAOExchangeSymbolHashTable[f_strSymbol].ToString() : f_strSymbol;
                if (strKey == strSymbol)
                {
                    //get filtered n/s etc filed codes
                    nFilteredFTCode = (Int32)objNSESymAndFTCode.Value;
                    if (false == objLinkListSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                    {
                        objLinkListSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                    }
                }
            }

            // No matching FT code returns -1, whereas the portfolio lookups return 0 in that case.
            if (objLinkListSymbolsfromHash.Count == 0)
            {
                return -1;
            }

            int nIntFTCode;
            IDictionaryEnumerator objSymbolEntry = objLinkListSymbolsfromHash.GetEnumerator();
            while (objSymbolEntry.MoveNext())
            {
                nIntFTCode = (Int32)objSymbolEntry.Value;

                string strExchSymbol = "";

                if (f_strInstrument == "FUTURE")
                {
                    // Rebuilds the stored exchange-symbol form: FUTURE gives "F" and any other
                    // instrument gives "O", then come the session, ':', and the symbol with spaces
                    // turned into backslashes. "AB CD" at session 2 as a future becomes
                    // "F2:AB\CD".
                    strExchSymbol = "F" + nSessionIndicator.ToString() + ":" + f_strSymbol.Replace(" ", "\\");
                }
                else
                {
                    strExchSymbol = "O" + nSessionIndicator.ToString() + ":" + f_strSymbol.Replace(" ", "\\");
                }
                // The unpadded ASCII bytes of that string are the lookup key for the detail
                // object. Each FT code's lookup is handed the same caller object, and the first
                // failure returns -1.
                if (-1 == GetSGXFAOScripInfo(nIntFTCode, System.Text.Encoding.ASCII.GetBytes(strExchSymbol), f_objTickerPlantSGXScripInfo))
                {
                    return -1;
                }

            }

            return 0;
        }

        //This method is used to get the scrip detail for the quickWatches in future and options
        public short GetSGXFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType,
            string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            // Finds one record for a quick-watch request that includes an expiry date. FT codes
            // come from trading symbols that start with the resolved symbol, and each FT code's
            // bucket is scanned for an exact match. A match is assigned to the caller's reference.
            // Without one, the reference is left as passed and 0 is still returned.
            Hashtable objLinkListSymbolsfromHash = new Hashtable();
            IDictionaryEnumerator objNSESymAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
            Int32 nFilteredFTCode = 0;

            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            Int32 nSessionIndicator = 0;
            string strExchangeSymbol = "";
            double dDoubleStrikePrice = 0;

            string strOptionType = f_strOptionType;
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            if (f_strStrikePrice != "")
            {
                f_strStrikePrice = Convert.ToDouble(f_strStrikePrice).ToString("0.0000");
            }

            string strSymbo = "";


            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objNSESymAndFTCode.MoveNext())
            {
                string strKey = (string)objNSESymAndFTCode.Key;
                strSymbo = m_objSGXFAOExchangeSymbolHashTable.Contains(f_strSymbol) ? m_objSGXFAOExchangeSymbolHashTable[f_strSymbol].ToString() : f_strSymbol;
                // This is a prefix match, unlike the exact match in the other overload, so "AB"
                // also reaches the FT codes of "ABC". The exact trading-symbol test below narrows
                // the result again.
                if (strKey.StartsWith(strSymbo))
                {
                    //get filtered n/s etc filed codes
                    nFilteredFTCode = (Int32)objNSESymAndFTCode.Value;
                    if (false == objLinkListSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                    {
                        objLinkListSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                    }
                }
            }

            if (objLinkListSymbolsfromHash.Count == 0)
            {
                return -1;
            }

            Int32 nIntFTCode;
            IDictionaryEnumerator objSymbolEntry = objLinkListSymbolsfromHash.GetEnumerator();
            while (objSymbolEntry.MoveNext())
            {
                nIntFTCode = (Int32)objSymbolEntry.Value;

                string strPortFolioKey = "";
                // The portfolio key uses the caller's instrument string as given, so it must be
                // spelled as the load stored it, "FUTURE" or "OPTION".
                if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    f_strInstrument,
                    f_nSessionIndicator,
                    strOptionType,
                    ref strPortFolioKey))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", " GetSGXFAOQuickWatch()", " CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                    continue;

                }

                string strKey = "";
                if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                               (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                               nIntFTCode,
                               ref strKey))
                {
                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    if (objSymbols.Count != 0)
                    {
                        IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                        while (objSymbolExchSymbolEntry.MoveNext())
                        {
                            byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                            objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                            if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                            {
                                string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                int nExpiryDate1 = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                                string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                string strExchangeSymbol2 = strExchangeSymbol1;
                                // The session variable is overwritten with the record's own
                                // session, so it can be compared with the requested one.
                                nSessionIndicator = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;

                                // A future request without a strike also needs the option type to
                                // be "XX" after the N/A and empty substitution, so a future
                                // request with any other option type finds nothing here.
                                if (f_strStrikePrice == "" && f_strInstrument == "FUTURE")
                                {
                                    if (strSymbol1.Equals(strSymbo) && (f_nSessionIndicator == nSessionIndicator && strOptionType == "XX" && (f_nExpiryDate == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate)) && strExchangeSymbol1.Contains(strExchangeSymbol2))
                                    {
                                        f_objTickerPlantSGXScripInfo = objTickerPlantSGXScripInfo;
                                        // break leaves only the bucket loop. The FT-code loop
                                        // continues, so a match under a later FT code replaces an
                                        // earlier one.
                                        break;
                                    }
                                }
                                else
                                {
                                    // A request without '.' compares the record's raw integer
                                    // strike. Otherwise the raw strike is used as a number and
                                    // scaled by 10^-multiplier when a multiplier is set. There is
                                    // no division by 100 here, so strike 12345 with no multiplier
                                    // gives "12345.0000".
                                    if (false == f_strStrikePrice.Contains("."))
                                    {
                                        strExchangeSymbol = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice.ToString();
                                    }
                                    else if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice)
                                    {
                                        dDoubleStrikePrice = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice;
                                        if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier)
                                        {
                                            // As in the other lookups, the strike is scaled by
                                            // 10^-multiplier. For example, 12345 with multiplier 2
                                            // gives 123.45.
                                            dDoubleStrikePrice = (Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier));
                                        }
                                        strExchangeSymbol = dDoubleStrikePrice.ToString("0.0000");
                                    }

                                    // An option matches on exact trading symbol, an option type
                                    // starting with the requested one, equal strike text, equal
                                    // expiry and equal session.
                                    if (strSymbol1.Equals(strSymbo) && strOptionType1.StartsWith(strOptionType) && f_strStrikePrice == strExchangeSymbol &&
                                        f_nExpiryDate == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate &&
                                        f_nSessionIndicator == nSessionIndicator && strExchangeSymbol1.Contains(strExchangeSymbol2))
                                    {
                                        f_objTickerPlantSGXScripInfo = objTickerPlantSGXScripInfo;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }


        //This method is used to get the available expiry dates for the symbol, option and instrument type
        //given as input. This method is used at the the time of setting the price ticker subscribe mode.
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument,
            int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // Collects distinct expiry dates, as ints and in bucket order rather than sorted, into
            // the caller's list. FT codes come from trading symbols that start with the resolved
            // symbol. f_bExactmatch chooses between an exact trading-symbol test with a series
            // check and a plain prefix test.
            Hashtable objLinkListSymbolsfromHash = new Hashtable();
            IDictionaryEnumerator objNSESymAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
            Int32 nFilteredFTCode = 0;

            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            Int32 nSessionIndicator = f_nSessionIndicator;

            string strOptionType = f_strOptionType;
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strInstrument = f_strInstrument;
            string strSym = "";

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objNSESymAndFTCode.MoveNext())
            {
                string strKey = (string)objNSESymAndFTCode.Key;
                // The request is translated through the exchange-symbol table when it is a key
                // there. Comparing strSym with f_strSymbol later tells whether that translation
                // happened.
                strSym = m_objSGXFAOExchangeSymbolHashTable.Contains(f_strSymbol) ? m_objSGXFAOExchangeSymbolHashTable[f_strSymbol].ToString() : f_strSymbol;
                if (strKey.StartsWith(strSym))
                {
                    //get filtered n/s etc filed codes
                    nFilteredFTCode = (Int32)objNSESymAndFTCode.Value;
                    if (false == objLinkListSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                    {
                        objLinkListSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                    }
                }
            }

            if (objLinkListSymbolsfromHash.Count == 0)
            {
                // Returns -1 when no trading symbol starts with the resolved symbol.
                return -1;
            }

            Int32 nIntFTCode;

            IDictionaryEnumerator objSymbolEntry = objLinkListSymbolsfromHash.GetEnumerator();
            while (objSymbolEntry.MoveNext())
            {
                nIntFTCode = (Int32)objSymbolEntry.Value;

                string strPortFolioKey = "";
                if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    strInstrument,
                    nSessionIndicator,
                    strOptionType,
                    ref strPortFolioKey))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", " GetExpiryDates()", "CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                    continue;
                }

                string strKey = "";
                if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                               (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                               nIntFTCode,
                               ref strKey))
                {

                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    if (objSymbols.Count == 0)
                    {
                        continue;
                    }

                    IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                    while (objSymbolExchSymbolEntry.MoveNext())
                    {
                        byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                        objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();


                        if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                        {
                            string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                            Int32 nExpiryDate = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                            string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                            string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);

                            if (f_bExactmatch == true)
                            {
                                // Exact mode requires the trading symbol to equal the resolved
                                // one, together with the session, an exchange-symbol first letter
                                // that fits the instrument, and the option type.
                                if (strSymbol1.Equals(strSym) &&
                                    nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                     ((strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O")) || (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F"))) &&
                                    strOptionType == strOptionType1)
                                {
                                    if (strSym != f_strSymbol)
                                    {
                                        // When the request was mapped through the exchange-symbol
                                        // table, its second space-separated word must equal the
                                        // record's series code. A request without a space
                                        // compares as an empty code.
                                        string strEqualityCode = f_strSymbol.Contains(" ") ? f_strSymbol.Split(new string[] { " " }, StringSplitOptions.None)[1].ToString() : "";
                                        // For the record "O1:PQ\R1" the code is "PQ", which
                                        // matches the request "AB PQ". A record without a
                                        // backslash gives an empty code and matches only a request
                                        // whose second word is empty.
                                        strExchangeSymbol1 = strExchangeSymbol1.Substring(strExchangeSymbol1.LastIndexOf(':') + 1);
                                        int nSeriesStart = strExchangeSymbol1.LastIndexOf("\\");
                                        string strEqualityCode1 = "";
                                        if (nSeriesStart != -1)
                                        {
                                            strEqualityCode1 = strExchangeSymbol1.Substring(0, nSeriesStart);
                                        }

                                        if (strEqualityCode1 == strEqualityCode)
                                        {
                                            if (false == f_nArrayExpiryDates.Contains(nExpiryDate))
                                            {
                                                f_nArrayExpiryDates.Add(nExpiryDate);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A request used directly as a trading symbol needs no
                                        // series check.
                                        if (false == f_nArrayExpiryDates.Contains(nExpiryDate))
                                        {
                                            f_nArrayExpiryDates.Add(nExpiryDate);
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // Prefix mode accepts any trading symbol that starts with the
                                // resolved symbol and applies no series check.
                                if (strSymbol1.StartsWith(strSym) &&
                                    nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                    ((strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O")) || (strInstrument == "FUTURE" && strExchangeSymbol1.StartsWith("F")))
                                    && strOptionType == strOptionType1)
                                {
                                    if (false == f_nArrayExpiryDates.Contains(nExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(nExpiryDate);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        //This method is used to get the expiry date for the given instrument, symbol, option type and
        // token number
        public short GetExpiryDate(Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref Int32 f_nExpiryDate)
        {
            // Looks up one record by FT code and exchange-symbol bytes and returns its expiry date
            // through the ref parameter. Returns -1 when the FT code is unknown or the detail
            // lookup fails, and the ref value is then left unchanged.
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();
            string strKey = "";
            CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();

            if (-1 == CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                                (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                                f_nFTCode,
                                ref strKey))
            {
                CErrorLog.WriteLog("SGXScripInfo.cs", " GetExpiryDate()", "CreateKey() Failed.", (short)TRACED.WARNING);
                return -1;
            }

            if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
            {
                objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];

                // A null stored value returns 0 without setting the expiry date.
                if (null != objSGXFAOScripDetail)
                {

                    if (-1 == objSGXFAOScripDetail.GetSGXFAOScripDetail(f_nFTCode,
                        f_btExchangeSymbol, objTickerPlantSGXScripInfo))
                    {
                        return -1;
                    }

                    f_nExpiryDate = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        //This method is used to get the available expirydate for a particular strick price
        //for given symbol and option type
        public short GetExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType,
            Int32 f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            // Collects distinct expiry dates of option records whose strike text equals the given
            // strike. The instrument is fixed to OPTION, so both the portfolio keys and the filter
            // reach only option buckets.
            Hashtable objLinkListSymbolsfromHash = new Hashtable();
            IDictionaryEnumerator objNSESymAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
            Int32 nFilteredFTCode = 0;

            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo;
            Int32 nSessionIndicator = f_nSessionIndicator;
            string strExchangeSymbol = "";
            double dDoubleStrikePrice = 0;

            string strOptionType = f_strOptionType;
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            string strInstrument = "OPTION";
            string strSym = "";

            //This loop is to find all the different FT codes for a particular scrip
            //(N/S/CD/F etc)
            while (objNSESymAndFTCode.MoveNext())
            {
                string strKey = (string)objNSESymAndFTCode.Key;
                strSym = m_objSGXFAOExchangeSymbolHashTable.Contains(f_strSymbol) ? m_objSGXFAOExchangeSymbolHashTable[f_strSymbol].ToString() : f_strSymbol;
                if (strKey.StartsWith(strSym))
                {
                    //get filtered n/s etc filed codes
                    nFilteredFTCode = (Int32)objNSESymAndFTCode.Value;
                    if (false == objLinkListSymbolsfromHash.Contains(nFilteredFTCode.ToString()))
                    {
                        objLinkListSymbolsfromHash.Add(nFilteredFTCode.ToString(), nFilteredFTCode);
                    }
                }
            }

            if (objLinkListSymbolsfromHash.Count == 0)
            {
                return -1;
            }

            Int32 nIntFTCode;

            IDictionaryEnumerator objSymbolEntry = objLinkListSymbolsfromHash.GetEnumerator();

            while (objSymbolEntry.MoveNext())
            {
                nIntFTCode = (Int32)objSymbolEntry.Value;

                string strPortFolioKey = "";
                // The fixed OPTION instrument means only buckets for exchange symbols starting
                // with 'O' are read.
                if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                    nIntFTCode,
                    strInstrument,
                    nSessionIndicator,
                    strOptionType,
                    ref strPortFolioKey))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", " GetExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                    continue;
                }

                string strKey = "";
                if (-1 != CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                               (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                               nIntFTCode,
                               ref strKey))
                {
                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    if (objSymbols.Count == 0)
                    {
                        continue;
                    }

                    IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                    while (objSymbolExchSymbolEntry.MoveNext())
                    {
                        byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                        objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                        if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nIntFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                        {
                            string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                            Int32 nExpiryDate = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                            string strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                            string strExchangeSymbol1 = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);

                            // A strike without '.' is compared with the record's raw integer
                            // strike. Otherwise the raw strike, scaled by 10^-multiplier when a
                            // multiplier is set, is formatted with four decimals, so "123.4500"
                            // matches 12345 with multiplier 2. The given strike is compared as
                            // passed, so it must already be in that four-decimal form.
                            if (false == f_strStrikePrice.Contains("."))
                            {
                                strExchangeSymbol = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice.ToString();
                            }
                            else if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice)
                            {
                                dDoubleStrikePrice = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice;
                                if (0 != objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier)
                                {
                                    dDoubleStrikePrice =
                                        (Math.Round((double)objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1, 4)) * (1 / Math.Pow(10, objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier));
                                }
                                strExchangeSymbol = dDoubleStrikePrice.ToString("0.0000");
                            }

                            if (strSymbol1.Equals(strSym) && f_strStrikePrice == strExchangeSymbol &&
                                nSessionIndicator == objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator &&
                                strInstrument == "OPTION" && strExchangeSymbol1.StartsWith("O") && strOptionType == strOptionType1)
                            {

                                // The last two characters of the requested symbol must appear in
                                // the record's exchange symbol. A symbol shorter than two
                                // characters makes Substring throw ArgumentOutOfRangeException.
                                string strsuffic = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                if (strExchangeSymbol1.Contains(strsuffic))
                                {
                                    if (false == f_nArrayExpiryDates.Contains(nExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(nExpiryDate);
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
        /// Picks a live future for a name found in the exchange-symbol table. It takes the FT code
        /// of the first trading symbol, in hash order, that starts with the mapped trading symbol.
        /// It then reads that code's FUTURE bucket for session ScripDetails.ACTIVE_SCRIP_SESSION_2
        /// and option type "XX". A name not in the table returns 0 and leaves the caller's
        /// reference untouched.
        /// </summary>
        public short GetLatestScrip(string f_strSymbol, Int32 f_nCurrentDate, ref CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            if (m_objSGXFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();
                string strSymbol1 = (string)m_objSGXFAOExchangeSymbolHashTable[f_strSymbol];

                IDictionaryEnumerator objSGXFAOSymbolAndFTCode = m_objSGXFAOSymbolAndFTCodeHashTable.GetEnumerator();
                Int32 nFilteredFTCode = 0;
                while (objSGXFAOSymbolAndFTCode.MoveNext())
                {
                    string strKey = (string)objSGXFAOSymbolAndFTCode.Key;

                    // Only the first matching key is used. When several trading symbols start with
                    // the mapped one, hash order decides which FT code is chosen.
                    if (strKey.StartsWith(strSymbol1))
                    {
                        nFilteredFTCode = (Int32)objSGXFAOSymbolAndFTCode.Value;
                        break;
                    }
                }
                // FT code 0 also stands for "no match", and the method then returns 0 without any
                // lookup.
                if (nFilteredFTCode != 0)
                {
                    string strPortFolioKey = "";
                    if (-1 == CreatePortfolioKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                        (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                        nFilteredFTCode,
                        "FUTURE",
                        (int)TickerPlant_Common.ScripDetails.ACTIVE_SCRIP_SESSION_2,
                        "XX",
                        ref strPortFolioKey))
                    {
                        CErrorLog.WriteLog("SGXScripInfo.cs", " GetLatestScrip()", " CreatePortfolioKey() Failed.", (short)TRACED.WARNING);
                        return -1;
                    }

                    string strKey = "";
                    if (-1 == CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                                    (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                                    nFilteredFTCode,
                                    ref strKey))
                    {
                        return -1;
                    }

                    CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                    //Check if the key is present in the Hashtable. If present,
                    //get the record associated to the scrip in the linked list
                    //as well as traverse the hash table and get all the scrips 
                    //associated to the instrument.
                    if ((short)TickerPlant_Common.Hash_Key.KEY_EXIST == IsKeyExist(strKey))
                    {
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey];
                    }

                    Hashtable objSymbols = new Hashtable();
                    if (m_objSGXFAOFilteredHashTable.Contains(strPortFolioKey))
                    {
                        objSymbols = (Hashtable)m_objSGXFAOFilteredHashTable[strPortFolioKey];
                    }

                    // An empty or missing bucket returns 0 without a result.
                    if (objSymbols.Count == 0)
                    {
                        return 0;
                    }

                    IDictionaryEnumerator objSymbolExchSymbolEntry = objSymbols.GetEnumerator();
                    // isOK marks whether the first record read from the bucket has been seen. That
                    // first record is judged on its dates alone.
                    int isOK = 0;
                    while (objSymbolExchSymbolEntry.MoveNext())
                    {
                        byte[] btExchangeSym = (byte[])objSymbolExchSymbolEntry.Value;
                        objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                        if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(nFilteredFTCode, btExchangeSym, objTickerPlantSGXScripInfo))
                        {
                            if (isOK == 0)
                            {
                                isOK++;
                                // Example: with current date 100, a record with expiry 120 and
                                // first delivery 110 is taken, while one with expiry 120 and first
                                // delivery 90 is not.
                                if ((objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate > f_nCurrentDate)
                                    && (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate > f_nCurrentDate))
                                {
                                    f_objTickerPlantSGXScripInfo = objTickerPlantSGXScripInfo;
                                }
                            }
                            else
                            {
                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);
                                Int32 nExpiryDate = objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                                string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);

                                // Each later record must carry the mapped trading symbol and
                                // contain the request's last two characters in its exchange
                                // symbol. It is taken only while the caller's object still has FT
                                // code 0. That object must not be null, and f_strSymbol must have
                                // at least two characters, or this branch throws.
                                if (strSymbol.Equals(strSymbol1))
                                {
                                    string strsuffic = f_strSymbol.Substring(f_strSymbol.Length - 2);
                                    if ((strExchangeSymbol.Contains(strsuffic)))
                                    {
                                        if ((f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode == 0))
                                        {
                                            if ((objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate > f_nCurrentDate)
                                                    && (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate > f_nCurrentDate))
                                            {
                                                f_objTickerPlantSGXScripInfo = objTickerPlantSGXScripInfo;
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

        //This method is used to add all the records corresponding to the scrips
        //changed to a hashtable.
        public short AddInChangeRecordsHash(CLINKLIST f_objSGXScripMasterList)
        {
            //Declaration of local variables
            CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = null;

            // Queues changed records for WriteSGXFAOScrip. Each key is built by
            // CSGXFAOScripDetail.CreateKey from the FT code and the exchange-symbol bytes. The
            // list is walked with the same cursor pattern as the load loops.
            int nNodeCount = f_objSGXScripMasterList.GetNoOfNodes();

            for (int nLoopCounter = 0; nLoopCounter < nNodeCount; nLoopCounter++)
            {
                if (0 == nLoopCounter)
                {
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)f_objSGXScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)f_objSGXScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantSGXScripInfo)
                {
                    string strKey = "";

                    //Create key out of segment id, ins type and token number.
                    if (-1 == CSGXFAOScripDetail.CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                                           (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                                           objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode,
                                           objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol,
                                           ref strKey))
                    {
                        CErrorLog.WriteLog("SGXScripInfo.cs", " AddInChangeRecordsHash()", " CreateKey() Failed.", (short)TRACED.WARNING);
                        // A key failure returns -1, and records queued before it stay queued.
                        return -1;
                    }

                    // The first queued record for a key stays until WriteSGXFAOScrip clears the
                    // table, so a newer change under the same key is not queued.
                    if (false == m_objUpdatedKeyHashTable.Contains(strKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strKey, objTickerPlantSGXScripInfo);
                    }
                }
            }

            return 0;
        }

        //This method is used to write the changed records back to the SGXFAOScripMaster.dat
        public short WriteSGXFAOScrip()
        {
            try
            {
                // Writes each queued record back into its slot of the main master file through the
                // shared stream, then clears the queue. The slot number comes from the detail
                // object, not from the queued record.
                string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\SGXFAOScripMaster.dat";

                // The stream from CGetSGXScripFromFile must be open and writable.
                // WriteOptimumSGXFAOScrip replaces it with a ReadWrite stream after rewriting the
                // file.
                FileStream objSGXScripMasterStream = CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().l_ReadFileSGX;

                IDictionaryEnumerator objUpdatedKeyEntry = m_objUpdatedKeyHashTable.GetEnumerator();

                while (objUpdatedKeyEntry.MoveNext())
                {
                    string strKey = (objUpdatedKeyEntry.Key).ToString();
                    CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

                    objTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)objUpdatedKeyEntry.Value;

                    string strKey1 = "";

                    // The queue is keyed at detail level, but the main table is keyed per FT code,
                    // so a second key is built to find the detail object.
                    if (-1 == CreateKey((int)TickerPlant_Common.Segment_Type.SGXFAO,
                                           (int)TickerPlant_Common.Instrument_Type.INSTRUMENT_IN_READING_MODE,
                                           objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode,
                                           ref strKey1))
                    {
                        CErrorLog.WriteLog("SGXScripInfo.cs", " WriteSGXFAOScrip()", " CreateKey() Failed.", (short)TRACED.WARNING);
                        return -1;
                    }

                    if (m_objSGXFAOScripInfoHashtable.ContainsKey(strKey1))
                    {
                        CSGXFAOScripDetail objSGXFAOScripDetail = new CSGXFAOScripDetail();
                        objSGXFAOScripDetail = (CSGXFAOScripDetail)m_objSGXFAOScripInfoHashtable[strKey1];

                        int nRecordNo = 0;

                        // The detail object supplies the record number stored for this key. If it
                        // returns -1, the record is skipped without a log and is still cleared
                        // from the queue at the end.
                        if (-1 != objSGXFAOScripDetail.GetSGXFAOScripDetail(strKey, ref nRecordNo))
                        {
                            if (objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo != nRecordNo)
                            {
                                // The queued object is updated in place, so its record number
                                // matches the detail object's before it is marshalled.
                                objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = nRecordNo;
                            }

                            tagInfoFeedSGXScripInfo stInfoFeedSGXScripinfo = new tagInfoFeedSGXScripInfo();

                            ConvertClassToStructInfo(objTickerPlantSGXScripInfo, ref stInfoFeedSGXScripinfo);

                            int nStructSize = Marshal.SizeOf(stInfoFeedSGXScripinfo);

                            byte[] btByteBuffer = new byte[nStructSize];

                            IntPtr stPtrIntPtr = Marshal.AllocCoTaskMem(btByteBuffer.Length);

                            Marshal.StructureToPtr(stInfoFeedSGXScripinfo, stPtrIntPtr, true);

                            Marshal.Copy(stPtrIntPtr, btByteBuffer, 0, btByteBuffer.Length);

                            Marshal.FreeCoTaskMem(stPtrIntPtr);

                            // Record numbers are 1-based. Record 3, with a record size of N bytes,
                            // is written at offset 2N and overwrites exactly one record.
                            objSGXScripMasterStream.Seek((objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo - 1) * nStructSize, SeekOrigin.Begin);
                            objSGXScripMasterStream.Write(btByteBuffer, 0, nStructSize);
                        }
                    }
                    else
                    {
                        // A queued record whose FT code is not indexed stops the write with -1.
                        // Records written before it stay written, and the queue is not cleared.
                        CErrorLog.WriteLog("SGXScripInfo.cs", "  WriteSGXFAOScrip()", "Key does not exist in Hash", (short)TRACED.WARNING);
                        return -1;
                    }
                }

                // Only a run that reaches this point clears the queue, so after any -1 the same
                // records are written again on the next call.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception exException)
            {
                CErrorLog.WriteLog("SGXScripInfo.cs", "WriteSGXFAOScrip()", exException.Message, (short)TRACED.WARNING);
                return -1;
            }
        }


        //This method is used to convert the class SGX FAO scrip info 
        //into the structure SGX FAO scrip Info.
        short ConvertClassToStructInfo(CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo, ref tagInfoFeedSGXScripInfo f_stInfoFeedSGXScripinfo)
        {
            // Copies the class fields back into the struct for marshalling, field for field in the
            // same order as ConvertStructToClassInfo, so a record read and written back keeps the
            // same layout.
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A new struct's arrays start out null, so each array is allocated here at its fixed
            // length (12, 21, 3, 21) before BlockCopy fills it. BlockCopy throws if the class
            // array is shorter.
            f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedSGXScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCurrencyCode;
            f_stInfoFeedSGXScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
            f_stInfoFeedSGXScripinfo.ScripDetail.FTCode = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode;
            f_stInfoFeedSGXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedSGXScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;
            f_stInfoFeedSGXScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettleDateLast;
            f_stInfoFeedSGXScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettlementPrice;
            f_stInfoFeedSGXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice;
            f_stInfoFeedSGXScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedSGXScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedSGXScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedSGXScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedSGXScripinfo.ScripDetail.CheckExpiryFlag = f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag;

            f_stInfoFeedSGXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol, 0,
                f_stInfoFeedSGXScripinfo.ScripDetail.Symbol, 0, 21);

            f_stInfoFeedSGXScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType, 0,
                f_stInfoFeedSGXScripinfo.ScripDetail.OptionType, 0, 3);

            f_stInfoFeedSGXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol, 0,
                f_stInfoFeedSGXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);

            return 0;
        }

        //This method checks the size of the Master file
        //if the condition fails file is corrupt and 
        //further datamaster reading is stoped.
        public short CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Returns 0 when the size is a whole multiple of the marshalled record size and -1
            // otherwise. With a record size of N, a file of 3N bytes passes and one of 3N + 1
            // fails. A size of 0 passes.
            if ((f_nFileSize % System.Runtime.InteropServices.Marshal.SizeOf(
                    new tagInfoFeedSGXScripInfo())) == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        //This method is used to write the optimum records back to the SGXFAOScripMaster.dat
        public short WriteOptimumSGXFAOScrip()
        {
            //store the curr scrip
            CTickerPlantSGXScripInfo currTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

            // Rewrites the main master file from the in-memory tables. Every record held by the
            // detail objects is written to a temporary file, expired ones are dropped, and the
            // temporary file then replaces the master.
            string strTempMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TempSGXFAOScripMaster.dat";
            string strMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\SGXFAOScripMaster.dat";
            Int16 nCheckExpiryFlag = 0;

            // A temp file left by an earlier run is deleted first, because the CreateNew below
            // throws if the file exists.
            if (File.Exists(strTempMasterFile))
            {
                File.Delete(strTempMasterFile);
            }

            // The temp stream is opened outside the try, so a failure to create it reaches the
            // caller as an exception rather than as -1.
            FileStream objSGXScripMasterStream = new FileStream(strTempMasterFile, FileMode.CreateNew, FileAccess.Write);

            try
            {

                CLINKLIST objLinkListSGXFAOScripMaster = new CLINKLIST();

                // Gathers every record of every detail object into a local list.
                // GetSGXFAOScripInfo(CLINKLIST) empties the list before filling it.
                if (-1 == GetSGXFAOScripInfo(objLinkListSGXFAOScripMaster))
                {
                    CErrorLog.WriteLog("SGXScripInfo.cs", "  WriteOptimumSGXFAOScrip()", "GetSGXFAOScripInfo() Failed.", (short)TRACED.WARNING);
                    objSGXScripMasterStream.Close();
                    File.Delete(strTempMasterFile);
                    return -1;
                }

                int nNodeCount = objLinkListSGXFAOScripMaster.GetNoOfNodes();

                for (int nNodeLoopCounter = 0; nNodeLoopCounter < nNodeCount; nNodeLoopCounter++)
                {
                    if (0 == nNodeLoopCounter)
                    {
                        currTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)objLinkListSGXFAOScripMaster.GetFirstNode();
                    }
                    else
                    {
                        currTickerPlantSGXScripInfo = (CTickerPlantSGXScripInfo)objLinkListSGXFAOScripMaster.GetNextNode();
                    }

                    // The expiry check runs only when CurrentTimeStamp is non-zero. With a zero
                    // timestamp, every record is written.
                    if (0 != CCommonFunctions.CurrentTimeStamp)
                    {
                        if (-1 == CCommonFunctions.CheckForExpiry(currTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                    currTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate,
                                                                    ref nCheckExpiryFlag))
                        {
                            CErrorLog.WriteLog("SGXScripInfo.cs", "  WriteOptimumSGXFAOScrip()", "CheckForExpiry() Failed.", (short)TRACED.WARNING);
                            objSGXScripMasterStream.Close();
                            File.Delete(strTempMasterFile);
                            return -1;
                        }

                        // A flag of 0 from CheckForExpiry leaves the record out of the rewritten
                        // file.
                        if (0 == nCheckExpiryFlag)
                        {
                            continue;
                        }
                    }

                    tagInfoFeedSGXScripInfo stInfoFeedSGXScripinfo = new tagInfoFeedSGXScripInfo();
                    ConvertClassToStructInfo(currTickerPlantSGXScripInfo, ref stInfoFeedSGXScripinfo);
                    int nStructSize = Marshal.SizeOf(stInfoFeedSGXScripinfo);
                    byte[] btByteBuffer = new byte[nStructSize];
                    IntPtr stPtrIntPtr = Marshal.AllocCoTaskMem(btByteBuffer.Length);
                    Marshal.StructureToPtr(stInfoFeedSGXScripinfo, stPtrIntPtr, true);
                    Marshal.Copy(stPtrIntPtr, btByteBuffer, 0, btByteBuffer.Length);
                    Marshal.FreeCoTaskMem(stPtrIntPtr);
                    // Records are appended back to back, in the order the detail objects returned
                    // them.
                    objSGXScripMasterStream.Write(btByteBuffer, 0, nStructSize);

                }

                objSGXScripMasterStream.Close();

                // The shared stream holds the master file open, so it is disposed before File.Copy
                // overwrites the master. A new stream is assigned after the copy, so later reads
                // and WriteSGXFAOScrip have a handle again.
                CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().l_ReadFileSGX.Dispose();

                File.Copy(strTempMasterFile, strMasterFile, true);

                // This reopens the stream on the same master file path used for the copy.
                CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().l_ReadFileSGX = new FileStream(strMasterFile,
                                  FileMode.OpenOrCreate, FileAccess.ReadWrite);

                // The temp file is removed only after the new shared stream is in place.
                File.Delete(strTempMasterFile);

                return 0;


            }
            catch (Exception exException)
            {
                objSGXScripMasterStream.Close();
                File.Delete(strTempMasterFile);
                CErrorLog.WriteLog("SGXScripInfo.cs", "WriteOptimumSGXFAOScrip()", exException.Message, (short)TRACED.WARNING);
                return -1;
            }
        }

        /// <summary>
        /// Empties the caller's list and refills it with every record of every detail object in the
        /// main table, in the hash order of the FT-code keys. Always returns 0.
        /// </summary>
        public short GetSGXFAOScripInfo(CLINKLIST f_objLinkListSGXFAOScripMaster)
        {
            CSGXFAOScripDetail objSGXFAOScripDetail;

            IDictionaryEnumerator objSGXFAOScrip = m_objSGXFAOScripInfoHashtable.GetEnumerator();
            f_objLinkListSGXFAOScripMaster.DeleteAllNodes();
            while (objSGXFAOScrip.MoveNext())
            {
                objSGXFAOScripDetail = (CSGXFAOScripDetail)objSGXFAOScrip.Value;
                objSGXFAOScripDetail.GetSGXDetailRecords(f_objLinkListSGXFAOScripMaster);

            }

            return 0;
        }
    }
}
