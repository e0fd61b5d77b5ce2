/*
 * Keeps FOREX touchlines in memory as string-keyed Hashtables, with separate classes for forward,
 * cross-rate and MIFOR lines. For forward and cross rates there are two levels. An outer Info
 * table is keyed by segment, instrument type and FTCode. Each of its values is a Detail table
 * keyed again with the composite symbol, holding one per-symbol holder that receives updates and
 * answers reads. A write goes Info, then Detail, then holder, creating any missing level on the
 * way; a read walks the same path into a caller-supplied record, and deleting a symbol prunes an
 * Info entry once its Detail is empty. Results are TP_RESULT shorts rather than exceptions, and
 * nothing here locks.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Inner level for forward lines: one table entry per FTCode and composite-symbol pair, each a
    /// CTPContributorFWDTouchline that takes updates and answers reads.
    /// CTPContributorFWDTouchlineInfo creates one instance of this class per FTCode, so every entry
    /// in a given instance shares the same FTCode.
    /// </summary>
    public class CTPContributorFWDTouchlineDetail
    {
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nTPCONTRIBUTOR_INSTRUMENT_TYPE = (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD;
        /// <summary>
        /// Maps the full string from CreateKey to a CTPContributorFWDTouchline. Entries are added
        /// only by the private upsert and removed only by DeleteTPContributorFWDTouchlineDetail and
        /// CleanUp.
        /// </summary>
        Hashtable m_objTPContributorFWDTouchlineDetailHashTable = new Hashtable();

        /// <summary>
        /// Upsert keyed by the record's own FTCode and composite symbol. An existing holder is
        /// updated in place. Otherwise a new holder receives the record first and is added
        /// afterwards, so no holder enters the table before it has seen data.
        /// </summary>
        private short AddOrUpdateTPContributorFWDTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            string l_strTPContibutorFWDTouchlineKey = "";

            // Segment and instrument type are fixed constants here, so of the record's contents
            // only m_nFTCode and m_btCompositeSymbol shape the key.
            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD, f_objTickerPlantTPContributorsFOREXTouchline.m_nFTCode,
                               f_objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol, ref l_strTPContibutorFWDTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorFWDTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            // This check is what keeps the Add below safe: Hashtable.Add throws ArgumentException
            // for a key that is already present, so Add is only reached for a key found absent.
            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFWDTouchlineKey))
            {
                CTPContributorFWDTouchline l_objTPContributorFWDTouchline = (CTPContributorFWDTouchline) m_objTPContributorFWDTouchlineDetailHashTable[l_strTPContibutorFWDTouchlineKey];
                if (l_objTPContributorFWDTouchline != null)
                {
                    // The table entry is not replaced; the same holder object stays under this key
                    // and only receives the new record.
                    l_objTPContributorFWDTouchline.UpdateTPContributorFWDTouchline(f_objTickerPlantTPContributorsFOREXTouchline);
                }
            }
            else
            {
                CTPContributorFWDTouchline l_objTPContributorFWDTouchline = new CTPContributorFWDTouchline();
                if (l_objTPContributorFWDTouchline != null)
                {
                    l_objTPContributorFWDTouchline.UpdateTPContributorFWDTouchline(f_objTickerPlantTPContributorsFOREXTouchline);
                    m_objTPContributorFWDTouchlineDetailHashTable.Add(l_strTPContibutorFWDTouchlineKey, l_objTPContributorFWDTouchline);
                }
            }
            // Both branches end here with success, so the key-building check above is the only
            // route to a failure result.
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Joins segment, type, FTCode and the text of the composite symbol with
        /// TP_FILELIST_DATA_SEPARATOR. For FTCode 12 and a symbol whose text is XYZ, the key is the
        /// segment id, separator, forward type index, separator, 12, separator, XYZ. It has no
        /// failure branch and returns TP_SUCCESS in every case. Because it is static, a key can be
        /// built without an instance.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorFWDTouchlineKey)
        {
            f_strTPContributorFWDTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Same parts as CreateKey, but with CTPConstant.TP_TRUE inserted as an extra field after
        /// the instrument type. For FTCode 12 and text XYZ it gives segment, type, TP_TRUE, 12 and
        /// XYZ, one field more than the storage key built from the same inputs. It also returns
        /// TP_SUCCESS in every case.
        /// </summary>
        public static short CreateBroadcastKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorFWDTouchlineKey)
        {
            f_strTPContributorFWDTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CTPConstant.TP_TRUE + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Turns ContainsKey into the TP_TRUE and TP_FALSE shorts the callers compare against. Keys
        /// passed here come from string concatenation in CreateKey, which never yields null, so
        /// ContainsKey is not given a null key.
        /// </summary>
        private short IsKeyExist(string l_strTPContibutorFWDTouchlineKey)
        {
            if (!m_objTPContributorFWDTouchlineDetailHashTable.ContainsKey(l_strTPContibutorFWDTouchlineKey))
            {
                return CTPConstant.TP_FALSE;
            }

            return CTPConstant.TP_TRUE;
        }


        /// <summary>
        /// Read path for one FTCode and symbol. When the key is found, the stored holder fills the
        /// caller's record. A missing key returns failure without logging and without touching the
        /// caller's record.
        /// </summary>
        public short GetTPContributorFWDTouchlineDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            string l_strTPContibutorFWDTouchlineKey = "";
            CTPContributorFWDTouchline l_objTPContributorFWDTouchline = new CTPContributorFWDTouchline();

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD, f_nFTCode,
                               f_btCompositeSymbol, ref l_strTPContibutorFWDTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "GetTPContributorFWDTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFWDTouchlineKey))
            {
                l_objTPContributorFWDTouchline = (CTPContributorFWDTouchline)m_objTPContributorFWDTouchlineDetailHashTable[l_strTPContibutorFWDTouchlineKey];
                if (l_objTPContributorFWDTouchline != null)
                {
                    // Only a -1 from the holder is treated as failure; any other code from it lets
                    // this method report success.
                    if (-1 == l_objTPContributorFWDTouchline.GetTPContributorFWDTouchline(f_objTickerPlantTPContributorsFOREXTouchline))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }
                }
            }
            else
            {
                // A missing key is reported as failure but not logged; only a key-building failure
                // writes to CErrorLog.
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Public write entry. It only adds logging around the private upsert.
        /// CTPContributorFWDTouchlineInfo calls it after finding or creating the Detail for the
        /// record's FTCode.
        /// </summary>
        public short UpdateTPContributorFWDTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == AddOrUpdateTPContributorFWDTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "UpdateTPContributorFWDTouchlineDetail()", "AddOrUpdateTPContributorFWDTouchlineDetail() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Removes one FTCode and symbol entry. A missing key returns failure, so the Info level
        /// can tell a real removal from a miss. After a success, the Info level reads
        /// GetDetailHashCount to decide whether to drop this whole Detail.
        /// </summary>
        public short DeleteTPContributorFWDTouchlineDetail(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            string l_strTPContibutorFWDTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD, f_nFTCode,
                               f_btCompositeSymbol, ref l_strTPContibutorFWDTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "DeleteTPContributorFWDTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFWDTouchlineKey))
            {
                m_objTPContributorFWDTouchlineDetailHashTable.Remove(l_strTPContibutorFWDTouchlineKey);
                return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
            }
            return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
        }

        /// <summary>
        /// Empties the table in one step. The holders get no call of their own, whereas the Info
        /// level calls CleanUp on each Detail before clearing its own table.
        /// </summary>
        public short CleanUp()
        {
            m_objTPContributorFWDTouchlineDetailHashTable.Clear();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Read by CTPContributorFWDTouchlineInfo right after a delete: a count of 0 makes it
        /// remove this Detail from the outer table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTPContributorFWDTouchlineDetailHashTable.Count;
        }

    }






    /// <summary>
    /// Outer level for forward lines: one CTPContributorFWDTouchlineDetail per FTCode, so all
    /// composite symbols under that FTCode share one Detail. Reads, writes and deletes first
    /// resolve the FTCode here and then pass the symbol down to the Detail.
    /// </summary>
    public class CTPContributorFWDTouchlineInfo
    {
        /// <summary>
        /// Key is segment, type and FTCode only; the value is the CTPContributorFWDTouchlineDetail
        /// for that FTCode.
        /// </summary>
        Hashtable m_objTPContributorFWDTouchlineInfoHashTable = new Hashtable();

        /// <summary>
        /// Finds or creates the Detail for the record's FTCode and hands the whole record to it;
        /// the Detail then keys the record again with its symbol. A new Detail is fed the record
        /// before it is added, so this path never inserts an empty Detail.
        /// </summary>
        private short AddOrUpdateTPContributorFWDTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            string l_strTPContibutorFWDTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int) CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD, f_objTickerPlantTPContributorsFOREXTouchline.m_nFTCode, ref l_strTPContibutorFWDTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorFWDTouchlineInfo()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFWDTouchlineKey))
            {
                CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)m_objTPContributorFWDTouchlineInfoHashTable[l_strTPContibutorFWDTouchlineKey];
                if (l_objTPContributorFWDTouchlineDetail != null)
                {
                    // The Detail's result is not checked here. Its CreateKey has no failure
                    // branch, so the Detail reports success anyway.
                    l_objTPContributorFWDTouchlineDetail.UpdateTPContributorFWDTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline);
                }
            }
            else
            {
                CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail = new CTPContributorFWDTouchlineDetail();
                if (l_objTPContributorFWDTouchlineDetail != null)
                {
                    l_objTPContributorFWDTouchlineDetail.UpdateTPContributorFWDTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline);
                    m_objTPContributorFWDTouchlineInfoHashTable.Add(l_strTPContibutorFWDTouchlineKey, l_objTPContributorFWDTouchlineDetail);
                }
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Joins segment, type and FTCode with TP_FILELIST_DATA_SEPARATOR and has no symbol part.
        /// For FTCode 12 the key is the segment id, separator, forward type index, separator, 12.
        /// That string is the leading part of every Detail key for FTCode 12, whatever the symbol.
        /// It returns TP_SUCCESS in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTPContributorFWDTouchlineKey)
        {
            f_strTPContributorFWDTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Same TP_TRUE and TP_FALSE wrapper around ContainsKey as in the Detail class, but for the
        /// outer table.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorFWDTouchlineKey)
        {
            if (!m_objTPContributorFWDTouchlineInfoHashTable.ContainsKey(f_strTPContributorFWDTouchlineKey))
            {
                return CTPConstant.TP_FALSE;
            }

            return CTPConstant.TP_TRUE;
        }

        /// <summary>
        /// Two lookups: the FTCode here, then the FTCode and symbol inside that FTCode's Detail,
        /// which fills the caller's record. It returns failure when the FTCode is absent here, or
        /// when the Detail returns -1 because the symbol is absent there.
        /// </summary>
        public short GetTPContributoprFWDTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            string l_strTPContibutorFWDTouchlineKey = "";
            CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail = new CTPContributorFWDTouchlineDetail();

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD, f_nFTCode, ref l_strTPContibutorFWDTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "GetTPContributoprFWDTouchlineInfo()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFWDTouchlineKey))
            {
                l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)m_objTPContributorFWDTouchlineInfoHashTable[l_strTPContibutorFWDTouchlineKey];
                if (l_objTPContributorFWDTouchlineDetail != null)
                {
                    // The symbol is only needed at this second level; the outer key above ignores
                    // it.
                    if (-1 == l_objTPContributorFWDTouchlineDetail.GetTPContributorFWDTouchlineDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }
                }
            }
            else
            {
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Public write entry for forward touchlines. One call updates or creates both levels for
        /// the record's FTCode and composite symbol, and it logs when the upsert returns -1.
        /// </summary>
        public short UpdateTPContributorFWDTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == AddOrUpdateTPContributorFWDTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "UpdateTPContributorFWDTouchlineInfo()", "AddOrUpdateTPContributorFWDTouchlineInfo() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Removes one symbol under an FTCode and drops that FTCode's Detail once it holds no
        /// symbols. For example, if FTCode 12 has symbols A and B, deleting A leaves a count of 1
        /// and keeps the entry. Deleting B then brings the count to 0 and removes the FTCode 12
        /// entry.
        /// </summary>
        public short DeleteTPContributorFWDTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            string l_strTPContibutorFWDTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_FORWARD, f_nFTCode, ref l_strTPContibutorFWDTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "DeleteTPContributorFWDTouchlineInfo()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFWDTouchlineKey))
            {
                CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)m_objTPContributorFWDTouchlineInfoHashTable[l_strTPContibutorFWDTouchlineKey];

                if (l_objTPContributorFWDTouchlineDetail != null)
                {
                    // When the Detail returns -1 because the symbol is absent, this method returns
                    // failure at once and skips the emptiness check below.
                    if (-1 == l_objTPContributorFWDTouchlineDetail.DeleteTPContributorFWDTouchlineDetail(f_nFTCode, f_btCompositeSymbol))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }

                    // The count is read after the removal, so it already reflects the table
                    // without this symbol.
                    if (l_objTPContributorFWDTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        m_objTPContributorFWDTouchlineInfoHashTable.Remove(l_strTPContibutorFWDTouchlineKey);
                    }
                }

            }
            else
            {
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Clears every Detail's table first and this table afterwards. If this table were cleared
        /// first, the Details could no longer be reached through it to be cleaned.
        /// </summary>
        public short CleanUp()
        {
            CTPContributorFWDTouchlineDetail l_objTickerPlantTPContributorFWDTouchlineDetail;
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objTPContributorFWDTouchlineInfoHashTable.GetEnumerator();

            // The loop only reads this table; clearing it inside the loop would make the next
            // MoveNext throw InvalidOperationException, which is why Clear comes after the loop.
            while (l_objIDictionaryEnumerator.MoveNext())
            {
                // The cast relies on every value being a CTPContributorFWDTouchlineDetail, which
                // holds because the upsert only adds that type.
                l_objTickerPlantTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)l_objIDictionaryEnumerator.Value;

                l_objTickerPlantTPContributorFWDTouchlineDetail.CleanUp();
            }

            m_objTPContributorFWDTouchlineInfoHashTable.Clear();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

    }

    //Cross rate DS 
    public class CTPContributorCrossCurrencyTouchline
    {
        /// <summary>
        /// The holder's stored record, created once in the constructor and never replaced. Updates
        /// go through its CopyFrom, and reads pass it to the caller's CopyFrom.
        /// </summary>
        CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;

        public CTPContributorCrossCurrencyTouchline()
        {
            // Allocating here keeps the field non-null, so the CopyFrom call in the update method
            // has a target even on the first update.
            m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
        }

        /// <summary>
        /// Called both on a newly created holder and on one already in the table. The target is
        /// always the holder's own record.
        /// </summary>
        public void UpdateTPContributorCrossCurrencyTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
        }

        /// <summary>
        /// Fills the caller's record from the stored one. The caller's object must be non-null,
        /// since its CopyFrom is called directly. The result is TP_SUCCESS in every case.
        /// </summary>
        public short GetTPContributorCrossCurrencyTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);

            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }
    }

    /// <summary>
    /// Inner level for cross rates, built like the forward Detail but keyed with the cross-rate
    /// type index and holding CTPContributorCrossCurrencyTouchline objects.
    /// CTPContributorCrossCurrencyTouchlineInfo creates one instance per FTCode.
    /// </summary>
    public class CTPContributorCrossCurrencyTouchlineDetail
    {
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nTPCONTRIBUTOR_INSTRUMENT_TYPE = (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE;
        /// <summary>
        /// Maps the full string from CreateKey to a CTPContributorCrossCurrencyTouchline. Entries
        /// are added only by the upsert and removed only by the delete and CleanUp methods.
        /// </summary>
        Hashtable m_objTPContributorCrossCurrencyTouchlineDetailHashTable = new Hashtable();

        /// <summary>
        /// Keys the record under FOREX, cross rate, its FTCode and its composite symbol. An
        /// existing holder is updated; otherwise a new holder is filled first and then added.
        /// </summary>
        private short AddOrUpdateTPContributorCrossCurrencyTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsCrossCurrencyFOREXTouchline)
        {
            string l_strTPContibutorCrossCurrencyTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)(CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE),
                                f_objTPContributorsCrossCurrencyFOREXTouchline.m_nFTCode, f_objTPContributorsCrossCurrencyFOREXTouchline.m_btCompositeSymbol, ref l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorCrossCurrencyTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            //Updating Cross Rate DS
            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                // Found under the key just checked, so this is the holder that earlier updates to
                // this FTCode and symbol went to.
                CTPContributorCrossCurrencyTouchline l_objTPContributorCrossCurrencyTouchline = (CTPContributorCrossCurrencyTouchline)m_objTPContributorCrossCurrencyTouchlineDetailHashTable[l_strTPContibutorCrossCurrencyTouchlineKey];
                if (l_objTPContributorCrossCurrencyTouchline != null)
                {
                    l_objTPContributorCrossCurrencyTouchline.UpdateTPContributorCrossCurrencyTouchline(f_objTPContributorsCrossCurrencyFOREXTouchline);
                }
            }
            else
            {
                CTPContributorCrossCurrencyTouchline l_objTPContributorCrossCurrencyTouchline = new CTPContributorCrossCurrencyTouchline();
                if (l_objTPContributorCrossCurrencyTouchline != null)
                {
                    l_objTPContributorCrossCurrencyTouchline.UpdateTPContributorCrossCurrencyTouchline(f_objTPContributorsCrossCurrencyFOREXTouchline);
                    // Add is only reached when IsKeyExist reported the key absent, so it cannot
                    // hit Hashtable's duplicate-key exception.
                    m_objTPContributorCrossCurrencyTouchlineDetailHashTable.Add(l_strTPContibutorCrossCurrencyTouchlineKey, l_objTPContributorCrossCurrencyTouchline);
                }
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// For FTCode 5 and a symbol whose text is ABC, the key is the segment id, separator,
        /// cross-rate type index, separator, 5, separator, ABC. It has the same shape as the
        /// forward key, with only the type field differing, and returns TP_SUCCESS in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorCrossCurrencyTouchlineKey)
        {
            f_strTPContributorCrossCurrencyTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Like CreateKey, but with CTPConstant.TP_TRUE added as a field after the type. For FTCode
        /// 5 and text ABC it gives segment, type, TP_TRUE, 5 and ABC.
        /// </summary>
        public static short CreateBroadcastKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorCrossCurrencyTouchlineKey)
        {
            f_strTPContributorCrossCurrencyTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CTPConstant.TP_TRUE + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Turns ContainsKey on the cross-rate Detail table into the TP_TRUE and TP_FALSE shorts
        /// used by the callers above and below.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorCrossCurrencyTouchlineKey)
        {
            if (!m_objTPContributorCrossCurrencyTouchlineDetailHashTable.ContainsKey(f_strTPContributorCrossCurrencyTouchlineKey))
            {
                return CTPConstant.TP_FALSE;
            }

            return CTPConstant.TP_TRUE;
        }


        /// <summary>
        /// Read path for one cross-rate FTCode and symbol. A found holder fills the caller's
        /// record. A missing key returns failure, unlogged, with the caller's record left
        /// unchanged.
        /// </summary>
        public short GetTPContributorCrossCurrencyTouchlineDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsCrossCurrencyFOREXTouchline)
        {
            string l_strTPContibutorCrossCurrencyTouchlineKey = "";
            CTPContributorCrossCurrencyTouchline l_objTPContributorCrossCurrencyTouchline = new CTPContributorCrossCurrencyTouchline();

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE, f_nFTCode,
                               f_btCompositeSymbol, ref l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "GetTPContributorCrossCurrencyTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                l_objTPContributorCrossCurrencyTouchline = (CTPContributorCrossCurrencyTouchline)m_objTPContributorCrossCurrencyTouchlineDetailHashTable[l_strTPContibutorCrossCurrencyTouchlineKey];
                if (l_objTPContributorCrossCurrencyTouchline != null)
                {
                    // The holder's Get returns TP_SUCCESS in every case, so failure here comes
                    // only from a missing key or a key-building failure.
                    if (-1 == l_objTPContributorCrossCurrencyTouchline.GetTPContributorCrossCurrencyTouchline(f_objTPContributorsCrossCurrencyFOREXTouchline))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }
                }
            }
            else
            {
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Public write entry used by the cross-rate Info level after it finds or creates this
        /// Detail. It logs when the upsert returns -1.
        /// </summary>
        public short UpdateTPContributorCrossCurrencyTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsCrossCurrencyFOREXTouchline)
        {
            if (-1 == AddOrUpdateTPContributorCrossCurrencyTouchlineDetail(f_objTickerPlantTPContributorsCrossCurrencyFOREXTouchline))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "UpdateTPContributorCrossCurrencyTouchlineDetail()", "AddOrUpdateTPContributorCrossCurrencyTouchlineDetail() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Removes one cross-rate FTCode and symbol entry, and returns failure when it is absent.
        /// The Info level then reads GetDetailHashCount to decide whether to prune this Detail.
        /// </summary>
        public short DeleteTPContributorCrossCurrencyTouchlineDetail(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            string l_strTPContibutorCrossCurrencyTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE, f_nFTCode,
                               f_btCompositeSymbol, ref l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "DeleteTPContributorCrossCurrencyTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                m_objTPContributorCrossCurrencyTouchlineDetailHashTable.Remove(l_strTPContibutorCrossCurrencyTouchlineKey);
                return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
            }
            return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
        }

        /// <summary>
        /// Clears the table in one step; the holders receive no call.
        /// </summary>
        public short CleanUp()
        {
            m_objTPContributorCrossCurrencyTouchlineDetailHashTable.Clear();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// A count of 0 after a delete tells CTPContributorCrossCurrencyTouchlineInfo to remove
        /// this Detail from its table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTPContributorCrossCurrencyTouchlineDetailHashTable.Count;
        }
    }

    /// <summary>
    /// Outer level for cross rates: one CTPContributorCrossCurrencyTouchlineDetail per FTCode.
    /// Symbols are resolved inside that Detail, in the same two-step pattern as the forward
    /// classes.
    /// </summary>
    public class CTPContributorCrossCurrencyTouchlineInfo
    {
        /// <summary>
        /// Key is segment, cross-rate type and FTCode; the value is that FTCode's cross-rate
        /// Detail.
        /// </summary>
        Hashtable m_objTPContributorCrossCurrencyTouchlineInfoHashTable = new Hashtable();

        /// <summary>
        /// Finds the Detail for the record's FTCode or creates one. A new Detail receives the
        /// record before it is added to the table, so this path never inserts an empty Detail.
        /// </summary>
        private short AddOrUpdateTPConributorCrossCurrencyTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsCrossCurrencyFOREXTouchline)
        {
            string l_strTPContibutorCrossCurrencyTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE,
                               f_objTPContributorsCrossCurrencyFOREXTouchline.m_nFTCode, ref l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPConributorCrossCurrencyTouchlineInfo()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            //Updating Cross Rate Info
            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CTPContributorCrossCurrencyTouchlineDetail l_objTPContributorSpotTouchlineDetail = (CTPContributorCrossCurrencyTouchlineDetail)m_objTPContributorCrossCurrencyTouchlineInfoHashTable[l_strTPContibutorCrossCurrencyTouchlineKey];
                if (l_objTPContributorSpotTouchlineDetail != null)
                {
                    // The Detail's result is ignored. It can only fail on key building, and its
                    // CreateKey returns TP_SUCCESS in every case.
                    l_objTPContributorSpotTouchlineDetail.UpdateTPContributorCrossCurrencyTouchlineDetail(f_objTPContributorsCrossCurrencyFOREXTouchline);
                }
            }
            else
            {
                CTPContributorCrossCurrencyTouchlineDetail l_objTPContributorCrossCurrencyTouchlineDetail = new CTPContributorCrossCurrencyTouchlineDetail();
                if (l_objTPContributorCrossCurrencyTouchlineDetail != null)
                {
                    l_objTPContributorCrossCurrencyTouchlineDetail.UpdateTPContributorCrossCurrencyTouchlineDetail(f_objTPContributorsCrossCurrencyFOREXTouchline);
                    m_objTPContributorCrossCurrencyTouchlineInfoHashTable.Add(l_strTPContibutorCrossCurrencyTouchlineKey, l_objTPContributorCrossCurrencyTouchlineDetail);
                }
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Outer key without the symbol. For FTCode 5 it is the segment id, separator, cross-rate
        /// type index, separator, 5, which is the leading part of every cross-rate Detail key for
        /// FTCode 5.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTPContributorCrossCurrencyTouchlineKey)
        {
            f_strTPContributorCrossCurrencyTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Same TP_TRUE and TP_FALSE wrapper around ContainsKey as the cross-rate Detail, applied
        /// to the outer table.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorCrossCurrencyTouchlineKey)
        {
            if (!m_objTPContributorCrossCurrencyTouchlineInfoHashTable.ContainsKey(f_strTPContributorCrossCurrencyTouchlineKey))
            {
                return CTPConstant.TP_FALSE;
            }

            return CTPConstant.TP_TRUE;
        }

        /// <summary>
        /// Two lookups: the FTCode here, then the FTCode and symbol in its Detail, which fills the
        /// caller's record. It returns failure when the FTCode is absent or when the Detail returns
        /// -1.
        /// </summary>
        public short GetTPContributorCrossCurrencyTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
        {
            string l_strTPContibutorCrossCurrencyTouchlineKey = "";
            CTPContributorCrossCurrencyTouchlineDetail l_objTPContributorCrossCurrencyTouchlineDetail = new CTPContributorCrossCurrencyTouchlineDetail();

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE, f_nFTCode, ref l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "GetTPContributorSpotTouchlineInfo()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                l_objTPContributorCrossCurrencyTouchlineDetail = (CTPContributorCrossCurrencyTouchlineDetail)m_objTPContributorCrossCurrencyTouchlineInfoHashTable[l_strTPContibutorCrossCurrencyTouchlineKey];
                if (l_objTPContributorCrossCurrencyTouchlineDetail != null)
                {
                    // The symbol takes part only in this inner lookup; the outer key above is
                    // built without it.
                    if (-1 == l_objTPContributorCrossCurrencyTouchlineDetail.GetTPContributorCrossCurrencyTouchlineDetail(f_nFTCode, f_btCompositeSymbol, f_objTPContributorsSpotFOREXTouchline))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }
                }
            }
            else
            {
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Public write entry for cross rates. One call updates or creates both levels for the
        /// record, and it logs when the upsert returns -1.
        /// </summary>
        public short UpdateTPContributorCrossCurrencyTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == AddOrUpdateTPConributorCrossCurrencyTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "UpdateTPContributorCrossCurrencyTouchlineInfo()", "AddOrUpdateTPConributorCrossCurrencyTouchlineInfo() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Removes one symbol under a cross-rate FTCode and drops the FTCode's Detail once it is
        /// empty. For example, with symbols A and B under FTCode 5, the first delete keeps the
        /// entry and the second removes it.
        /// </summary>
        public short DeleteTPContributorCrossCurrencyTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            string l_strTPContibutorCrossCurrencyTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE, f_nFTCode, ref l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "DeleteTPContributorCrossCurrencyTouchlineInfo()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorCrossCurrencyTouchlineKey))
            {
                CTPContributorCrossCurrencyTouchlineDetail l_objTPContributorCrossCurrencyTouchlineDetail = (CTPContributorCrossCurrencyTouchlineDetail)m_objTPContributorCrossCurrencyTouchlineInfoHashTable[l_strTPContibutorCrossCurrencyTouchlineKey];

                if (l_objTPContributorCrossCurrencyTouchlineDetail != null)
                {
                    // A -1 from the Detail, meaning the symbol was absent, returns failure before
                    // the emptiness check.
                    if (-1 == l_objTPContributorCrossCurrencyTouchlineDetail.DeleteTPContributorCrossCurrencyTouchlineDetail(f_nFTCode, f_btCompositeSymbol))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }

                    // Read after the removal, so a count of 0 means this was the FTCode's last
                    // symbol.
                    if (l_objTPContributorCrossCurrencyTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        m_objTPContributorCrossCurrencyTouchlineInfoHashTable.Remove(l_strTPContibutorCrossCurrencyTouchlineKey);

                    }
                }

            }
            else
            {
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Calls CleanUp on every cross-rate Detail, then clears this table. Doing it in this order
        /// keeps each Detail reachable while it is being cleaned.
        /// </summary>
        public short CleanUp()
        {
            CTPContributorCrossCurrencyTouchlineDetail l_objTickerPlantTPContributorCrossCurrencyTouchlineDetail;
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objTPContributorCrossCurrencyTouchlineInfoHashTable.GetEnumerator();

            // The loop does not modify this table; a change during enumeration would make the next
            // MoveNext throw InvalidOperationException, so Clear comes after the loop.
            while (l_objIDictionaryEnumerator.MoveNext())
            {
                // Every value is a CTPContributorCrossCurrencyTouchlineDetail, because the upsert
                // only ever adds that type.
                l_objTickerPlantTPContributorCrossCurrencyTouchlineDetail = (CTPContributorCrossCurrencyTouchlineDetail)l_objIDictionaryEnumerator.Value;

                l_objTickerPlantTPContributorCrossCurrencyTouchlineDetail.CleanUp();
            }

            m_objTPContributorCrossCurrencyTouchlineInfoHashTable.Clear();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

    }

    //MIFOR DS Start
    public class CTPContributorFOREXMIFORTouchline
    {
        /// <summary>
        /// The holder's stored record, created in the constructor and never replaced. Updates go
        /// through its CopyFrom, and reads pass it to the caller's CopyFrom.
        /// </summary>
        CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;
        /// <summary>
        /// Allocating the record here keeps the field non-null before the first update reaches
        /// CopyFrom.
        /// </summary>
        public CTPContributorFOREXMIFORTouchline()
        {
            m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
        }

        /// <summary>
        /// Used for both new and existing MIFOR holders. The target is always the holder's own
        /// record.
        /// </summary>
        public void UpdateTPContributorFOREXMIFORTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
        }

        /// <summary>
        /// Fills the caller's record from the stored one. The caller's object must be non-null
        /// because its CopyFrom is called directly. The result is TP_SUCCESS in every case.
        /// </summary>
        public short GetTPContributorFOREXMIFORTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);

            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }
    }

    /// <summary>
    /// Table of MIFOR lines keyed by FTCode and composite symbol under the MIFOR type index,
    /// holding CTPContributorFOREXMIFORTouchline objects. It has the same upsert, read, delete and
    /// count methods as the forward and cross-rate Detail classes.
    /// </summary>
    public class CTPContributorFOREXMIFORTouchlineDetail
    {
        // Length of the composite symbol without its terminator (the profile entry's field is 41 bytes), as the main
        // program (046) sizes its MIFOR control broadcast requests.
        public const int COMPOSITE_SYMBOL = 40;
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nTPCONTRIBUTOR_INSTRUMENT_TYPE = (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_MIFOR;
        /// <summary>
        /// Maps the full string from CreateKey to a CTPContributorFOREXMIFORTouchline. Entries are
        /// added only by the upsert and removed only by the delete and CleanUp methods.
        /// </summary>
        Hashtable m_objTPContributorFOREXMIFORTouchlineDetailHashTable = new Hashtable();

        /// <summary>
        /// Keys the record under FOREX, MIFOR, its FTCode and its composite symbol. An existing
        /// holder is updated; otherwise a new holder is filled and then added.
        /// </summary>
        private short AddOrUpdateTPContributorFOREXMIFORTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIFORTouchline)
        {
            string l_strTPContibutorFOREXMIFORTouchlineKey = "";

            // Only the record's FTCode and symbol enter the key; segment and type are fixed here
            // to FOREX and MIFOR.
            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)(CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_MIFOR),
                                f_objTPContributorsFOREXMIFORTouchline.m_nFTCode, f_objTPContributorsFOREXMIFORTouchline.m_btCompositeSymbol, ref l_strTPContibutorFOREXMIFORTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorFOREXMIFORTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            //Updating MIFOR DS
            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFOREXMIFORTouchlineKey))
            {
                CTPContributorFOREXMIFORTouchline l_objTPContributorFOREXMIFORTouchline = (CTPContributorFOREXMIFORTouchline)m_objTPContributorFOREXMIFORTouchlineDetailHashTable[l_strTPContibutorFOREXMIFORTouchlineKey];
                if (l_objTPContributorFOREXMIFORTouchline != null)
                {
                    l_objTPContributorFOREXMIFORTouchline.UpdateTPContributorFOREXMIFORTouchline(f_objTPContributorsFOREXMIFORTouchline);
                }
            }
            else
            {
                CTPContributorFOREXMIFORTouchline l_objTPContributorFOREXMIFORTouchline = new CTPContributorFOREXMIFORTouchline();
                if (l_objTPContributorFOREXMIFORTouchline != null)
                {
                    l_objTPContributorFOREXMIFORTouchline.UpdateTPContributorFOREXMIFORTouchline(f_objTPContributorsFOREXMIFORTouchline);
                    // IsKeyExist found this key absent, so Add will not meet an existing entry.
                    m_objTPContributorFOREXMIFORTouchlineDetailHashTable.Add(l_strTPContibutorFOREXMIFORTouchlineKey, l_objTPContributorFOREXMIFORTouchline);
                }
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// For FTCode 9 and a symbol whose text is ABC, the key is the segment id, separator, MIFOR
        /// type index, separator, 9, separator, ABC. It returns TP_SUCCESS in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorFOREXMIFORTouchlineKey)
        {
            f_strTPContributorFOREXMIFORTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Like CreateKey, but with CTPConstant.TP_TRUE as an extra field after the type. For
        /// FTCode 9 and text ABC it gives segment, type, TP_TRUE, 9 and ABC.
        /// </summary>
        public static short CreateBroadcastKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorFOREXMIFORTouchlineKey)
        {
            f_strTPContributorFOREXMIFORTouchlineKey = f_nSegmentId.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nInstrumentType.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CTPConstant.TP_TRUE + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                f_nFTCode.ToString() + CTPConstant.TP_FILELIST_DATA_SEPARATOR +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Turns ContainsKey on the MIFOR table into TP_TRUE or TP_FALSE for the callers in this
        /// class.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorFOREXMIFORTouchlineKey)
        {
            if (!m_objTPContributorFOREXMIFORTouchlineDetailHashTable.ContainsKey(f_strTPContributorFOREXMIFORTouchlineKey))
            {
                return CTPConstant.TP_FALSE;
            }

            return CTPConstant.TP_TRUE;
        }


        /// <summary>
        /// Read path for one MIFOR FTCode and symbol. A found holder fills the caller's record; a
        /// missing key returns failure, unlogged, and leaves the record unchanged.
        /// </summary>
        public short GetTPContributorFOREXMIFORTouchlineDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIFORTouchline)
        {
            string l_strTPContibutorFOREXMIFORTouchlineKey = "";
            CTPContributorFOREXMIFORTouchline l_objTPContributorFOREXMIFORTouchline = new CTPContributorFOREXMIFORTouchline();

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_MIFOR, f_nFTCode,
                               f_btCompositeSymbol, ref l_strTPContibutorFOREXMIFORTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "GetTPContributorFOREXMIFORTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFOREXMIFORTouchlineKey))
            {

                //Get MIFOR DS
                l_objTPContributorFOREXMIFORTouchline = (CTPContributorFOREXMIFORTouchline)m_objTPContributorFOREXMIFORTouchlineDetailHashTable[l_strTPContibutorFOREXMIFORTouchlineKey];
                if (l_objTPContributorFOREXMIFORTouchline != null)
                {
                    // The holder's Get returns TP_SUCCESS in every case, so failure here comes
                    // only from a missing key or a key-building failure.
                    if (-1 == l_objTPContributorFOREXMIFORTouchline.GetTPContributorFOREXMIFORTouchline(f_objTPContributorsFOREXMIFORTouchline))
                    {
                        return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
                    }
                }
            }
            else
            {
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Public write entry for MIFOR lines. It wraps the private upsert and logs when that
        /// returns -1.
        /// </summary>
        public short UpdateTPContributorFOREXMIFORTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXMIFORTouchline)
        {
            if (-1 == AddOrUpdateTPContributorFOREXMIFORTouchlineDetail(f_objTickerPlantTPContributorsFOREXMIFORTouchline))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "UpdateTPContributorFOREXMIFORTouchlineDetail()", "AddOrUpdateTPContributorFOREXMIFORTouchlineDetail() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Removes one MIFOR FTCode and symbol entry and returns failure when it is absent.
        /// </summary>
        public short DeleteTPContributorFOREXMIFORTouchlineDetail(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            string l_strTPContibutorFOREXMIFORTouchlineKey = "";

            if (-1 == CreateKey(CTPConstant.TP_INSTRUMENT_SEGMENT_ID_FOREX, (int)CTPConstant.TP_INSTRUMENT_TYPE_INDEX.TP_INSTRUMENT_TYPE_INDEX_MIFOR, f_nFTCode,
                               f_btCompositeSymbol, ref l_strTPContibutorFOREXMIFORTouchlineKey))
            {
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "DeleteTPContributorFOREXMIFORTouchlineDetail()", "CreateKey() Failed.", CTPConstant.TP_ERROR_LEVEL_ERROR);
                return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
            }

            if (CTPConstant.TP_TRUE == IsKeyExist(l_strTPContibutorFOREXMIFORTouchlineKey))
            {
                m_objTPContributorFOREXMIFORTouchlineDetailHashTable.Remove(l_strTPContibutorFOREXMIFORTouchlineKey);
                return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
            }
            return ((short)CTPConstant.TP_RESULT.TP_FAILURE);
        }

        /// <summary>
        /// Clears the table in one step; the holders receive no call.
        /// </summary>
        public short CleanUp()
        {
            m_objTPContributorFOREXMIFORTouchlineDetailHashTable.Clear();
            return ((short)CTPConstant.TP_RESULT.TP_SUCCESS);
        }

        /// <summary>
        /// Number of MIFOR entries currently held; it becomes 0 after CleanUp or after every entry
        /// has been deleted.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTPContributorFOREXMIFORTouchlineDetailHashTable.Count;
        }

    }
    //MIFOR DS End

}
