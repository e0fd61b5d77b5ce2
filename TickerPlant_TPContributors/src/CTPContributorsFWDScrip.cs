/*
 * Keeps in-memory indexes of forward FX scrips in which each entry holds only the one-based
 * position of the scrip's record in the forward master file, and reads full records on demand
 * through CGetTPContributorsFWDScripFromFile. CTPContributorsFWDScripDetail keeps two Hashtables
 * of CTPContributorsFWDScrip entries: one keyed by segment, instrument type, FT code and composite
 * symbol, the other with the source added to that key. UpdateTPContributorsFWDScripDetail fills
 * both tables, hands out new positions from a counter the caller keeps, and records non-empty
 * symbols in CCommonFunctions.m_objSymbolDescrAllForex. Most Get methods find an entry by key and
 * fill a caller's object by reading the file, each read ending with the shared stream closed and
 * disposed.
 */
using System;







using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Index entry for one forward scrip: it stores only the record's position in the forward
    /// master file, and the scrip data is read from the file each time it is requested.
    /// </summary>
    public class CTPContributorsFWDScrip 
    {
        /// <summary>
        /// One-based record position, copied from m_nRecordNo by UpdateTPContributorsFWDScrip.
        /// </summary>
        public long m_longPositionInFile; 
        public CTPContributorsFWDScrip()
        {
        }
        /// <summary>
        /// Takes whatever record number the object carries at the time of the call, 0 included;
        /// AddOrUpdateTPContributorsFWDScrip sets that number before calling.
        /// </summary>
        public void UpdateTPContributorsFWDScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            this.m_longPositionInFile = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Reads the record at the stored position into the caller's object, then overwrites its
        /// m_nRecordNo with the stored position, so the caller gets the position even when the
        /// record holds another number. The read's return code is not checked, and E_RET_OK is
        /// always returned.
        /// </summary>
        public short GetTPContributorsFWDScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantTPContributorsFOREXScripInfo);
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            // Each of the three accessor calls fetches the shared reader; after the read, its
            // stream is closed and disposed here.
            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Dispose();
            return (short)enumRetCode.E_RET_OK;
        }
    }

    /// <summary>
    /// Holds the two forward-scrip indexes and assigns record positions while scrips are added.
    /// </summary>
    public class CTPContributorsFWDScripDetail
    {
        /// <summary>
        /// Results of IsKeyExist and IsSourceKeyExist, which the callers compare against.
        /// </summary>
        private const short KEY_NOT_EXIST = 0;
        private const short KEY_EXIST = 1;

        /// <summary>
        /// Keyed without the source: an entry is only ever added and never replaced, so the first
        /// source seen for a symbol keeps its position here.
        /// </summary>
        private Hashtable m_objTPContributorsFWDScripDetailHashTable = new Hashtable();
        /// <summary>
        /// Keyed with the source appended; an existing entry is updated in place with the position
        /// it already holds.
        /// </summary>
        private Hashtable m_objTPContributorsFWDScripDetailWithSourceHashTable = new Hashtable();

        /// <summary>
        /// Joins segment, instrument type, FT code and the composite symbol with trailing nulls
        /// removed, using '|' as the separator: inputs 1, 2, 30 and the bytes of ABC followed by
        /// nulls give 1|2|30|ABC. It returns E_RET_OK in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, 
                                      byte[] f_btCompositeSymbol, ref string f_strTPContributorsFWDScripKey)
        {
            f_strTPContributorsFWDScripKey = f_nSegmentId.ToString() + '|' + 
                                             f_nInstrumentType.ToString() + '|' + 
                                             f_nFTCode.ToString() + '|' + 
                                             CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return (short)enumRetCode.E_RET_OK;
        }
        /// <summary>
        /// Looks only in the table keyed without the source.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorsFWDScripKey)
        {
            if (m_objTPContributorsFWDScripDetailHashTable.ContainsKey(f_strTPContributorsFWDScripKey) != true)
            {
                return KEY_NOT_EXIST;
            }
            return KEY_EXIST;
        }

        /// <summary>
        /// Same layout as CreateKey, with the source bytes (trailing nulls removed) appended after
        /// one more '|': with source XY, the earlier example becomes 1|2|30|ABC|XY.
        /// </summary>
        public static short CreateSourceKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, 
                                      byte[] f_btCompositeSymbol, byte[] f_btSource, ref string f_strTPContributorsFWDScripWithSourceKey)
        {
            f_strTPContributorsFWDScripWithSourceKey = f_nSegmentId.ToString() + '|' + 
                                                       f_nInstrumentType.ToString() + '|' + 
                                                       f_nFTCode.ToString() + '|' + 
                                                       CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + '|' +
                                                       CCommonFunctions.RemoveTrailingNullChar(f_btSource);
            return (short)enumRetCode.E_RET_OK;
        }
        /// <summary>
        /// Looks only in the table keyed with the source.
        /// </summary>
        private short IsSourceKeyExist(string f_strTPContributorsFWDScripWithSourceKey)
        {
            if (m_objTPContributorsFWDScripDetailWithSourceHashTable.ContainsKey(f_strTPContributorsFWDScripWithSourceKey) != true)
            {
                return KEY_NOT_EXIST;
            }
            return KEY_EXIST;
        }

        /// <summary>
        /// Empties both tables only; entries already pushed into m_objSymbolDescrAllForex and the
        /// caller's record counter are left as they are.
        /// </summary>
        public short Cleanup()
        {
            m_objTPContributorsFWDScripDetailHashTable.Clear();
            m_objTPContributorsFWDScripDetailWithSourceHashTable.Clear();
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Registers one forward scrip in both tables and in the symbol map. f_nRecordNo is the
        /// last position handed out: when the object's m_nRecordNo is 0 and the counter is not -1,
        /// a new scrip gets counter + 1 and the counter advances; a non-zero m_nRecordNo is kept; a
        /// counter of -1 keeps whatever the object carries.
        /// </summary>
        private short AddOrUpdateTPContributorsFWDScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,
                                                        ref int f_nRecordNo)
        {
            string l_strTPContributorsFWDScripKey = "";
            string l_strTPContributorsFWDScripWithSourceKey = "";
            string l_strUFO = "";
            CTPContributorsFWDScrip l_objTPContributorsFWDScrip;

            // Segment and instrument type are fixed to FOREX and FX_ALL here rather than taken
            // from the object's header, so these keys match those built in
            // GetTPContributorsFWDScripDetail.
            if ((int)enumRetCode.E_RET_NOK == CreateKey((int)enumSegmentId.SEGMENT_ID_FOREX, 
                                                        (int)enumTickerPlantInstrumentType.INSTRUMENT_TYPE_FX_ALL,
                                                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                                        ref l_strTPContributorsFWDScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsFWDScrip()", "CreateKey() Failed.", (short)enumErrorLogType.EXCEPTION_FILE);
                return (short)enumRetCode.E_RET_NOK;
            }
            
            if (KEY_EXIST != IsKeyExist(l_strTPContributorsFWDScripKey))
            {
                l_objTPContributorsFWDScrip = new CTPContributorsFWDScrip();
                if (null != l_objTPContributorsFWDScrip)
                {
                    // With a counter of 4 and m_nRecordNo 0, this entry stores position 5 without
                    // advancing the counter.
                    if (0 == f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo && -1 != f_nRecordNo)
                    {
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo + 1;
                        l_objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                        // Resetting to 0 lets the source-key branch below take the same step and
                        // advance the counter once, so both tables point at position 5 and the
                        // counter ends at 5.
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                    }
                    else
                    {
                        l_objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                    }
                    
                    // Hashtable.Add throws on a duplicate key; the IsKeyExist check above keeps
                    // that from happening here.
                    m_objTPContributorsFWDScripDetailHashTable.Add(l_strTPContributorsFWDScripKey, l_objTPContributorsFWDScrip);
                }
            }

            //Stores symbol and unique key
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) != "" &&
                CCommonFunctions.m_objSymbolDescrAllForex != null)
            {
                // The symbol map key is the composite symbol plus .FX, upper-cased, and the value
                // is the key from CreateKey followed by @@1: for symbol eurusd the map key is
                // EURUSD.FX, while the value keeps the original lower case. This runs on every
                // call, not only when a key is new.
                l_strUFO = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) + ".FX").ToUpper();
                CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strUFO, l_strTPContributorsFWDScripKey + "@@" + 
                                                                          1); //ScripServer requirement
            }

            //TPContributorsFWD Scrip symbol with source key
            if ((int)enumRetCode.E_RET_NOK == CreateSourceKey((int)enumSegmentId.SEGMENT_ID_FOREX, 
                                                              (int)enumTickerPlantInstrumentType.INSTRUMENT_TYPE_FX_ALL,
                                                              f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                                              f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                                              f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource,
                                                              ref l_strTPContributorsFWDScripWithSourceKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsFWDScrip()", "CreateSourceKey() Failed.", (short)enumErrorLogType.EXCEPTION_FILE);
                return (short)enumRetCode.E_RET_NOK;
            }
            else if (KEY_EXIST == IsSourceKeyExist(l_strTPContributorsFWDScripWithSourceKey))
            {
                // The source key is already known, so the stored entry keeps its position and the
                // incoming object is given that position; no counter step happens.
                l_objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailWithSourceHashTable[l_strTPContributorsFWDScripWithSourceKey];
                if (null != l_objTPContributorsFWDScrip)
                {
                    CTickerPlantTPContributorsFOREXScripInfo l_objTemp = new CTickerPlantTPContributorsFOREXScripInfo();
                    // Reading into a throwaway object makes GetTPContributorsFWDScrip stamp the
                    // stored position into it, and that position is then copied onto the incoming
                    // object; the file is read along the way and its stream closed.
                    l_objTPContributorsFWDScrip.GetTPContributorsFWDScrip(l_objTemp);
                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_objTemp.m_objScripDetail.m_nRecordNo;
                    l_objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            else
            {
                // New source key: with m_nRecordNo 0 and a counter other than -1, the
                // pre-increment hands out the next position; otherwise the object's own number is
                // stored.
                l_objTPContributorsFWDScrip = new CTPContributorsFWDScrip();
                if (null != l_objTPContributorsFWDScrip)
                {
                    if (0 == f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo && -1 != f_nRecordNo)
                    {
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = ++f_nRecordNo;
                    }
                    l_objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                    m_objTPContributorsFWDScripDetailWithSourceHashTable.Add(l_strTPContributorsFWDScripWithSourceKey, l_objTPContributorsFWDScrip);
                }
            }
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Public entry for adding scrips; the caller keeps f_nRecordNo between calls so that each
        /// new scrip gets the next position, and a failure is logged before E_RET_NOK is returned.
        /// </summary>
        public short UpdateTPContributorsFWDScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,
                                                        ref int f_nRecordNo)
        {
            if ((int)enumRetCode.E_RET_NOK == AddOrUpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsFWDScripDetail()", "AddOrUpdateTPContributorsFWDScrip() Failed.", (short)enumErrorLogType.EXCEPTION_FILE);
                return (short)enumRetCode.E_RET_NOK;
            }
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Builds the key from the FT code and composite symbol, then reads the matching record
        /// into the caller's object; an unknown key returns E_RET_NOK and leaves the object
        /// untouched.
        /// </summary>
        public short GetTPContributorsFWDScripDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsFWDScripKey = "";

            CTPContributorsFWDScrip l_objTPContributorsFWDScrip = new CTPContributorsFWDScrip();

            if ((int)enumRetCode.E_RET_NOK == CreateKey((int)enumSegmentId.SEGMENT_ID_FOREX,
                                                        (int)enumTickerPlantInstrumentType.INSTRUMENT_TYPE_FX_ALL,
                                                        f_nFTCode, f_btCompositeSymbol,
                                                        ref l_strTPContributorsFWDScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsFWDScripDetail()", "CreateKey() Failed.", (short)enumErrorLogType.EXCEPTION_FILE);

                return (short)enumRetCode.E_RET_NOK;
            }

            if (KEY_EXIST == IsKeyExist(l_strTPContributorsFWDScripKey))
            {
                l_objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailHashTable[l_strTPContributorsFWDScripKey];
                if (null != l_objTPContributorsFWDScrip)
                {
                    l_objTPContributorsFWDScrip.GetTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            else
            {
                return (short)enumRetCode.E_RET_NOK;
            }
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Same lookup for a key the caller has already built; it must follow CreateKey's layout,
        /// not the source-key layout.
        /// </summary>
        public short GetTPContributorsFWDScripDetail(string f_strTPContributorsFWDKey, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFWDScripInfo)
        {
            string l_strTPContributorsFWDScripKey = f_strTPContributorsFWDKey;

            CTPContributorsFWDScrip l_objTPContributorsFWDScrip = new CTPContributorsFWDScrip();

            if (KEY_EXIST == IsKeyExist(l_strTPContributorsFWDScripKey))
            {
                l_objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailHashTable[l_strTPContributorsFWDScripKey];
                if (null != l_objTPContributorsFWDScrip)
                {
                    l_objTPContributorsFWDScrip.GetTPContributorsFWDScrip(f_objTickerPlantTPContributorsFWDScripInfo);
                }
            }
            else
            {
                return (short)enumRetCode.E_RET_NOK;
            }
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Walks the table keyed without the source and reads each entry's record into a new
        /// object, one file read per entry.
        /// </summary>
        public short GetTPContributorsFWDScripDetail(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
        {
            CTPContributorsFWDScrip l_objTemp;
            CTickerPlantTPContributorsFOREXScripInfo l_objScripInfo;
            IDictionaryEnumerator l_objHashTableEnum = m_objTPContributorsFWDScripDetailHashTable.GetEnumerator();

            while (l_objHashTableEnum.MoveNext())
            {
                l_objTemp = (CTPContributorsFWDScrip)l_objHashTableEnum.Value;
                l_objScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                l_objTemp.GetTPContributorsFWDScrip(l_objScripInfo);

            }
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Appends one freshly read object per entry of the table keyed without the source; the
        /// list follows Hashtable enumeration order, not record position, and each entry costs a
        /// file read.
        /// </summary>
        public short GetTPContributorsFWDDetailRecords(CLINKLIST f_objListTPContributorsFWDScripMasterDetail)
        {
            IDictionaryEnumerator l_objHashTableEnumerator = m_objTPContributorsFWDScripDetailHashTable.GetEnumerator();
            CTPContributorsFWDScrip l_objTPContributorsFWDScrip;
            CTickerPlantTPContributorsFOREXScripInfo l_objDelScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            while (l_objHashTableEnumerator.MoveNext())
            {
                // A new object is made on each pass, so no two appended nodes are given the same
                // instance.
                l_objDelScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                l_objTPContributorsFWDScrip = (CTPContributorsFWDScrip)l_objHashTableEnumerator.Value;
                l_objTPContributorsFWDScrip.GetTPContributorsFWDScrip(l_objDelScripInfo);

                if (l_objDelScripInfo != null) 
                { 
                    f_objListTPContributorsFWDScripMasterDetail.AddNode(l_objDelScripInfo); 
                } 
            }
            return (short)enumRetCode.E_RET_OK;
        }
        
        /// <summary>
        /// This returns the record position for a symbol and source key, from the in-memory entry
        /// alone: the writer holds the forward file open while it asks, so nothing is read here.
        /// </summary>
        public short GetTPContributorsFWDScripDetail(string f_strTPContributorsFWDWithSourceKey, ref int f_nRecordPosition)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            string l_strTPContributorsFWDScripWithSourceKey = f_strTPContributorsFWDWithSourceKey;
            CTPContributorsFWDScrip l_objTPContributorsFWDScrip = new CTPContributorsFWDScrip();
            if (KEY_EXIST == IsSourceKeyExist(l_strTPContributorsFWDScripWithSourceKey))
            {
                l_objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailWithSourceHashTable[l_strTPContributorsFWDScripWithSourceKey];
                if (null != l_objTPContributorsFWDScrip)
                {
                    // The long position is narrowed to int; a missing key returns E_RET_NOK and
                    // leaves f_nRecordPosition unchanged.
                    f_nRecordPosition = (int)l_objTPContributorsFWDScrip.m_longPositionInFile; 
                }
            }
            else
            {
                return (short)enumRetCode.E_RET_NOK;
            }
            return (short)enumRetCode.E_RET_OK;
        }
    }
}
