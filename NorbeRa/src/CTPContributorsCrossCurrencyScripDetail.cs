/*
 * Keeps an in-memory index of cross-currency contributor scrips in two Hashtables. One is keyed by
 * segment, instrument type, FT code and composite symbol, and the other adds the source to that
 * key. UpdateTPContributorsCrossCurrencyScripDetail passes each incoming record to
 * AddOrUpdateTPContributorsCrossCurrencyScrip, which inserts into the composite table only on
 * first sight, refreshes or inserts the source-keyed entry, hands out record numbers from a
 * caller-held counter and registers the symbol in a shared forex symbol map. The Get overloads
 * find entries by rebuilt key, key string or source key and copy the stored data into caller
 * objects. Cleanup empties both tables.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using System.Net.Sockets;


namespace NorbeRa
{
	public class CTPContributorsCrossCurrencyScripDetail {

        /// <summary>
        /// Composite-key table, mapping "segment|instrument type|FT code|symbol" strings to
        /// CTPContributorsCrossCurrencyScrip entries. An entry is added the first time its key
        /// appears and is not replaced by later updates.
        /// </summary>
        Hashtable m_objTPContributorsCrossCurrencyScripDetailHashTable = new Hashtable(); 
        /// <summary>
        /// Source-key table, using the same key with "|source" appended. A symbol quoted by several
        /// sources has one entry per source here but a single entry in the composite table.
        /// </summary>
        Hashtable m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable = new Hashtable();
        
        /// <summary>
        /// Joins the four parts with '|' into the ref string, with the symbol text taken from
        /// RemoveTrailingNullChar on the byte array. For example, segment 17, instrument type 3, FT
        /// code 101 and symbol bytes reading "EURUSD" give "17|3|101|EURUSD". Returns 0 after
        /// assigning the key.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref String f_strTPContributorsCrossCurrencyScripKey)
        {
            f_strTPContributorsCrossCurrencyScripKey =
                f_nSegmentId+"|"
                +f_nInstrumentType+"|"
                +f_nFTCode+"|"
                +CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);            

            return 0;
        }

        /// <summary>
        /// Returns 1 when the composite table holds the key and 0 otherwise; callers compare the
        /// result with 1 rather than treating it as a bool.
        /// </summary>
        private short IsKeyExist(String f_strTPContributorsCrossCurrencyScripKey)
        {
            if (m_objTPContributorsCrossCurrencyScripDetailHashTable.ContainsKey(f_strTPContributorsCrossCurrencyScripKey) == false)
            {                
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Uses the same format as CreateKey with the source text appended as a fifth '|'-separated
        /// part. For example, source text SRC with the values above gives "17|3|101|EURUSD|SRC",
        /// the form the record-position lookup at the end of the class expects.
        /// </summary>
        public static short CreateSourceKey(int f_nSegmentId, int f_nInstrumentType,
            int f_nFTCode, byte[] f_btCompositeSymbol,
            byte[] f_btSource, ref string f_strTPContributorsCrossCurrencyScripWithSourceKey)
        {
            f_strTPContributorsCrossCurrencyScripWithSourceKey =
                f_nSegmentId + "|"
                + f_nInstrumentType + "|"
                + f_nFTCode + "|"
                + CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + "|"
                + CCommonFunctions.RemoveTrailingNullChar(f_btSource);            

            return 0;
        }

        /// <summary>
        /// Presence test on the source-keyed table, returning 1 when the key is found and 0
        /// otherwise.
        /// </summary>
        private short IsSourceKeyExist(String f_strTPContributorsCrossCurrencyScripWithSourceKey)
        {
            if (m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable.ContainsKey(f_strTPContributorsCrossCurrencyScripWithSourceKey) == false)
            {                
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Empties both tables; names already written into the shared forex symbol map stay there.
        /// </summary>
        public short Cleanup()
        {
            m_objTPContributorsCrossCurrencyScripDetailHashTable.Clear();
            m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Core of the update path: it looks up the composite key and inserts a new entry only if
        /// the key is absent, then updates the symbol map, then inserts or refreshes the
        /// source-keyed entry. f_nRecordNo is the caller's running counter; when the incoming
        /// record number is 0 and the counter is not -1, a new entry is numbered counter+1.
        /// Example: with the counter at 5, record number 0 and both keys new, the composite entry
        /// is stored with 6 and the field is reset to 0. The source entry is then also numbered 6,
        /// and both the counter and the caller's record end at 6.
        /// </summary>
        private short AddOrUpdateTPContributorsCrossCurrencyScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            
            String l_strKey = "";            
            String l_strKeyWithSource = "";
            String l_strFinalKey = "";

                try
                {
                    // Segment 17 and instrument type 3 are fixed here, in the source key below and
                    // in the first Get overload, so key strings built elsewhere must carry the
                    // same values to match.
                    if (-1 == CreateKey(17,
                                                    3,
                                                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                                   ref l_strKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsCrossCurrencyScrip()", "CreateKey() Failed.", 14);
                        return -1;
                    }

                    CTPContributorsCrossCurrencyScrip l_objCTPContributorsCrossCurrencyScrip;

                    // An existing composite entry is not touched here; later records for the same
                    // key change only the source-keyed table.
                    if (1 != IsKeyExist(l_strKey))
                    {
                        l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();
                        if (l_objCTPContributorsCrossCurrencyScrip != null)
                        {
                            // The record number is set to counter+1 only while this entry is
                            // updated, then reset to 0. This lets the source-key branch below
                            // still see 0, assign the same number and advance the counter. The
                            // counter itself is not changed in this block.
                            if (0 == f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo
                                && -1 != f_nRecordNo)
                            {
                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo + 1;
                                l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                            }
                            else
                            {
                                l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                            }

                            m_objTPContributorsCrossCurrencyScripDetailHashTable.Add(l_strKey, l_objCTPContributorsCrossCurrencyScrip);
                        }
                    }

                    // Skipped when the symbol text is empty or the shared forex map is null. The
                    // map key is the symbol text plus ".FX" in upper case, and the value is the
                    // composite key plus "@@1". For example, "eurusd" gives "EURUSD.FX" mapped to
                    // "17|3|101|eurusd@@1", because the composite key keeps the original case.
                    if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) != "" &&
                        CTerminalConstants.m_objSymbolDescrAllForex != null)
                    {
                        l_strFinalKey = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) + ".FX").ToUpper();
                        CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strFinalKey, (l_strKey + "@@" + 1));
                    }

                    // The source key is built after the composite table and symbol map have
                    // already been changed, so a failure from here on leaves those changes in
                    // place.
                    if (-1 == CreateSourceKey(17,
                                                                3,
                                                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource,
                                                               ref l_strKeyWithSource))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsCrossCurrencyScrip()", "CreateSourceKey() Failed.", 14);
                        return -1;
                    }

                    CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;

                    // For a known source key, the stored record number is read back and copied
                    // onto the incoming record before the stored entry is updated from it.
                    // Repeated updates therefore keep their first number instead of drawing a new
                    // one from the counter.
                    if (1 == IsSourceKeyExist(l_strKeyWithSource))
                    {
                        l_objCTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable[l_strKeyWithSource];
                        if (l_objCTPContributorsCrossCurrencyScrip != null)
                        {
                            l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                            l_objCTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(l_objTickerPlantTPContributorsFOREXScripInfo);

                            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;

                            l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                        }
                    }
                    else
                    {
                        l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();
                        if (l_objCTPContributorsCrossCurrencyScrip != null)
                        {
                            if (0 == f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo
                                && -1 != f_nRecordNo)
                            {
                                // Advances the caller's counter and stamps the record with the new
                                // value in one assignment. With the counter at -1, or a nonzero
                                // incoming record number, the record keeps its own number and the
                                // counter is left as it is.
                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (f_nRecordNo = f_nRecordNo + 1);
                            }
                            l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                            m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable.Add(l_strKeyWithSource, l_objCTPContributorsCrossCurrencyScrip);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception ends the update with -1 without a log entry here, because the
                    // public wrapper writes the log; entries already added stay in the tables.
                    return -1;
                }

            return 0;
        }

        /// <summary>
        /// Public entry point for each incoming record; it logs and returns -1 when the
        /// add-or-update step fails. f_nRecordNo is passed through by ref, so the caller sees the
        /// advanced counter.
        /// </summary>
        public short UpdateTPContributorsCrossCurrencyScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsCrossCurrencyScripDetail()", "AddOrUpdateTPContributorsCrossCurrencyScrip() Failed.", 14);
                return -1;
            }
            return 0;
        }	

        /// <summary>
        /// Rebuilds the composite key with the fixed segment and instrument type and copies the
        /// stored entry into the caller's object, returning 0. When the key is absent it returns -1
        /// and leaves that object untouched.
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {

            String l_strKey = "";
            CTPContributorsCrossCurrencyScrip l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

            if (-1 == CreateKey(17,
                                         3,
                                         f_nFTCode,
                                         f_btCompositeSymbol,
                                        ref l_strKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsCrossCurrencyScripDetail()", "CreateKey() Failed.", 14);
                return -1;
            }
            if (1 == IsKeyExist(l_strKey))
            {
                l_objCTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailHashTable[l_strKey];
                if (l_objCTPContributorsCrossCurrencyScrip != null)
                {
                    l_objCTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }	//GetTPContributorsCrossCurrencyScripDetail() ends

        /// <summary>
        /// Performs the same lookup with a key string already in the CreateKey format, for example
        /// "17|3|101|EURUSD"; returns -1 when the key is absent.
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripDetail(String f_strTPContributorsCrossCurrencyKey, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsCrossCurrencyScripInfo)
        {
            String l_strKey;
            CTPContributorsCrossCurrencyScrip l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

            l_strKey = f_strTPContributorsCrossCurrencyKey;
            if (1 == IsKeyExist(l_strKey))
            {
                l_objCTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailHashTable[l_strKey];
                if (l_objCTPContributorsCrossCurrencyScrip != null)
                {
                    l_objCTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsCrossCurrencyScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }	//GetTPContributorsCrossCurrencyScripDetail() ends

        public short GetTPContributorsCrossCurrencyScripDetail(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster)
        {
            CTPContributorsCrossCurrencyScrip l_objTPContributorsCrossCurrencyScrip;
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
            IDictionaryEnumerator enumScrip = m_objTPContributorsCrossCurrencyScripDetailHashTable.GetEnumerator();

                while (enumScrip.MoveNext())
                {
                    l_objTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)enumScrip.Value;

                    l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    l_objTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(l_objTickerPlantTPContributorsFOREXScripInfo);
                }
            
            return 0;
        }
        /// <summary>
        /// Appends one new info object per composite-table entry to the given list, in Hashtable
        /// enumeration order, which does not follow insertion order. Source-keyed entries are not
        /// included, and an empty table leaves the list unchanged while still returning 0.
        /// </summary>
        public short GetTPContributorsCrossCurrencyDetailRecords(CLINKLIST f_objListTPContributorsCrossCurrencyScripMasterDetail)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
            CTPContributorsCrossCurrencyScrip l_objTPContributorsCrossCurrencyScrip;
            IDictionaryEnumerator l_objEnumeratorObj = m_objTPContributorsCrossCurrencyScripDetailHashTable.GetEnumerator();
            l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

            while (l_objEnumeratorObj.MoveNext())
            {
                l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                l_objTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)l_objEnumeratorObj.Value;
                l_objTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(l_objTickerPlantTPContributorsFOREXScripInfo);

                if (l_objTickerPlantTPContributorsFOREXScripInfo != null)
                {
                    f_objListTPContributorsCrossCurrencyScripMasterDetail.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
                }

                
            }
            return 0;
        }

        /// <summary>
        /// Looks up a key in the CreateSourceKey format and returns the stored entry's
        /// m_longPositionInFile through f_nRecordPosition, cast to int. When the key is absent it
        /// returns -1 and leaves the position unchanged.
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripDetail(String f_strTPContributorsCrossCurrencyWithSourceKey, ref int f_nRecordPosition)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

            String l_strKeyWithSource = f_strTPContributorsCrossCurrencyWithSourceKey;
            CTPContributorsCrossCurrencyScrip l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();
            if (1 == IsSourceKeyExist(l_strKeyWithSource))
            {
                l_objCTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable[l_strKeyWithSource];
                if (l_objCTPContributorsCrossCurrencyScrip != null)
                {
                    l_objCTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(l_objTickerPlantTPContributorsFOREXScripInfo);
                    f_nRecordPosition = (int)l_objCTPContributorsCrossCurrencyScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
	}
}
