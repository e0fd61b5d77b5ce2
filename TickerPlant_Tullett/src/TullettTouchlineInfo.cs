/*
 * Keeps the latest Tullett touchline record for money-market spot, bond and FX-option instruments
 * in two-level hash tables, with a parallel set of classes for each of the three instrument types.
 * Each Info class keys an outer Hashtable by segment, instrument type and FT code, and stores a
 * Detail object under that key. Each Detail class keys an inner Hashtable by the same fields plus
 * the exchange symbol, and stores a container holding that symbol's record. An update passes from
 * Info to Detail to container and creates any missing level on first sight, while reads and
 * deletes rebuild both keys from the caller's FT code and symbol and follow the same path. Methods
 * return 0 on success and -1 on failure or a missing key, and a delete that empties a Detail also
 * removes it from its Info table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_Tullett
{
    #region CTullettMMTouchlineDetail
    /// <summary>
    ///  Contain methods to perform operations(Add,Update,Get)
    ///  for Tullett price data received from the Live feed
    ///  on perticular instrument type
    /// </summary>
    public class CTullettMMTouchlineDetail
    {
        /// <summary>
        /// Maps the detail key built by CreateKey (segment|instrument type|FT code|symbol) to the
        /// CTulletMMTouchline holding the latest record for that symbol; entries are added only by
        /// AddOrUpdateTullettMMTouchlineDetail and removed only by DeleteTullettMMTouchlineDetail
        /// or CleanUp.
        /// </summary>
        private Hashtable m_objTulletMMTouchlineDetailHashTable =
            new Hashtable();

        #region Private methods
        #region AddOrUpdateTullettMMTouchlineDetail
        /// <summary>
        /// Inserts or refreshes the entry for the record's FT code and exchange symbol; the key
        /// always uses the money-markets segment and spot instrument type, so every MM record is
        /// filed under that pair. Returns 0 once the table holds an updated container for the key,
        /// and -1 only if key building reports failure.
        /// </summary>
        private Int16 AddOrUpdateTullettMMTouchlineDetail(
            CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            string szKey = "";
            // The FT code and symbol come from the record itself, so two records with the same FT
            // code but different symbols become two separate entries in this table.
            Int16 return_value = 
                CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_SPOT),
                f_objTickerPlantTullettMMTouchline.m_nFTCode,
                f_objTickerPlantTullettMMTouchline.m_btExchangeSymbol,
                ref szKey);
            if (-1 == return_value)
            {
                // Logs at moderate severity and returns before the table is touched, so a failed
                // key leaves no partial entry behind.
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "AddOrUpdateTullettMMTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            
            CTulletMMTouchline objTulletMMTouchline;
            // An existing container is updated in place, so the table's entry count does not
            // change on this path, which the outer Info delete logic relies on.
            if (1 == IsKeyExist(szKey)) // Key Already exist
            {
                objTulletMMTouchline = (CTulletMMTouchline)
                    (m_objTulletMMTouchlineDetailHashTable[szKey]);

                if (null != objTulletMMTouchline)
                {
                    objTulletMMTouchline.UpdateTullettMMTouchline(f_objTickerPlantTullettMMTouchline);
                }

            }
            else  // Key not Exist
            {
                // First record for this key: the container is filled before it is added, so the
                // entry is already complete when it becomes visible through the table.
                objTulletMMTouchline = new CTulletMMTouchline();

                if (null != objTulletMMTouchline)
                {
                    objTulletMMTouchline.UpdateTullettMMTouchline(f_objTickerPlantTullettMMTouchline);
                    // Hashtable.Add throws on a duplicate key; the IsKeyExist check above limits
                    // this branch to keys not yet present.
                    m_objTulletMMTouchlineDetailHashTable.Add(szKey, objTulletMMTouchline);
                }
            }
            // Both the update path and the insert path return 0, so the caller cannot tell which
            // one happened.
            return 0;

        }
        #endregion AddOrUpdateTullettMMTouchlineDetail

        #region Create Key
        /// <summary>
        ///  Function to create Key from Segment, InstrumentType, FTCode and Symbol
        /// </summary>
        public static Int16 CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            ref string f_strTullettMMTouchlineDetailKey)
        {
            // Joins the four parts with '|' characters; for example segment 2, instrument type 5,
            // FT code 101 and a symbol for which CCommonFunctions.RemoveTrailingNullChar returns
            // "ABC" give "2|5|101|ABC". Add, get and delete all build their keys here, so lookups
            // match only while all three pass the same values.
            f_strTullettMMTouchlineDetailKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Returns 0 on every call; the key itself goes back through the ref parameter, which
            // callers initialise to an empty string.
            return 0;
        }

        #endregion Create Key

        #region IsKeyExist
        /// <summary>
        ///  Search Key in HashTable
        /// </summary>
        private Int16 IsKeyExist(string f_strTullettMMTouchlineDetailKey)
        {
            // ContainsKey compares string keys by value, so a key rebuilt later from the same
            // segment, type, FT code and symbol finds the entry stored earlier.
            if (false == m_objTulletMMTouchlineDetailHashTable.ContainsKey(f_strTullettMMTouchlineDetailKey))
                return 0; // Key not Exist
            return 1; // Key Exist
        }
        #endregion IsKeyExist

        #endregion Private methods

        #region Public methods
        #region GetTullettMMTouchlineDetail
        /// <summary>
        /// Fills the caller-supplied object through the stored container instead of handing the
        /// container out, so the table's entry stays inside this class. Returns -1 when no entry
        /// exists for the key or the container's read reports -1, otherwise 0.
        /// </summary>
        public Int16 GetTullettMMTouchlineDetail(
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            string szKey = "";
            
            CTulletMMTouchline objTulletMMTouchline = new CTulletMMTouchline();

            // Must use the same segment and instrument type as
            // AddOrUpdateTullettMMTouchlineDetail; any difference would make every lookup miss and
            // return -1.
            Int16 return_value = CTullettMMTouchlineDetail.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_SPOT),
                f_nFTCode,
                f_btExchangeSymbol,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "GetTullettMMTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            // A missing key returns -1 without any log line, so to the caller a not-found result
            // looks the same as a failed read.
            if (1 == IsKeyExist(szKey))
            {
                objTulletMMTouchline = (CTulletMMTouchline)
                    (m_objTulletMMTouchlineDetailHashTable[szKey]);

                if (null != objTulletMMTouchline)
                {
                    // A -1 from the container is passed straight up; any other value counts as
                    // success.
                    if (-1 == objTulletMMTouchline.GetTullettMMTouchline(
                        f_objTickerPlantTullettMMTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        #endregion GetTullettMMTouchlineDetail

        #region UpdateTullettMMTouchlineDetail
        /// <summary>
        /// Public entry for storing one MM record; wraps the private add-or-update and, on failure,
        /// adds a log line naming this method so the log shows both levels.
        /// </summary>
        public Int16 UpdateTullettMMTouchlineDetail(
            CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            if (-1 == this.AddOrUpdateTullettMMTouchlineDetail(f_objTickerPlantTullettMMTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "UpdateTullettMMTouchlineDetail()",
                    "AddOrUpdateTullettMMTouchlineDetail() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateTullettMMTouchlineDetail

        #region DeleteTullettMMTouchlineDetail
        /// <summary>
        /// Removes only the entry for this FT code and symbol, leaving other symbols under the same
        /// FT code in place. Returns -1 if the key is absent, so deleting the same symbol twice
        /// gives 0 and then -1.
        /// </summary>
        public Int16 DeleteTullettMMTouchlineDetail(
             int f_nFTCode,
             byte[] f_btExchangeSymbol)
        {
            string szKey = "";
            Int16 return_value = CTullettMMTouchlineDetail.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_SPOT),
                f_nFTCode,
                f_btExchangeSymbol,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "DeleteTullettMMTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            // The explicit existence check is what produces the -1 not-found result, since
            // Hashtable.Remove alone ignores a missing key.
            if (0 == this.IsKeyExist(szKey))
            {
                return -1;
            }

            m_objTulletMMTouchlineDetailHashTable.Remove(szKey);
            return 0;

        }
        #endregion DeleteTullettMMTouchlineDetail

        #region CleanUp
        /// <summary>
        /// Empties the table but keeps the Hashtable instance, so the object can be refilled later;
        /// GetDetailHashCount returns 0 right afterwards.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objTulletMMTouchlineDetailHashTable.Clear();
            return 0;
        }
        #endregion CleanUp

        #region GetDetailHashCount
        /// <summary>
        /// CTullettMMTouchlineInfo calls this after a delete to decide whether this Detail has
        /// become empty and should be dropped from the outer table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTulletMMTouchlineDetailHashTable.Count;
        }
        #endregion GetDetailHashCount
        #endregion Public methods
    }
    #endregion CTullettMMTouchlineDetail

    #region CTullettMMTouchlineInfo
    /// <summary>
    ///  Contain methods to perform operations(Add,Update,Get,Delete)
    ///  for Tullett price data for all the instrumnet types and
    ///  it also has CTullettMMTouchlineDetail(instrument type wise).
    /// </summary>
    public class CTullettMMTouchlineInfo
    {
        /// <summary>
        /// Outer table mapping segment|instrument type|FT code to the CTullettMMTouchlineDetail for
        /// every symbol seen under that FT code; an entry is created on the first update for an FT
        /// code and removed when a delete leaves its Detail empty.
        /// </summary>
        private Hashtable m_objTullettMMTouchlineInfoHashTable =
            new Hashtable();

        #region Private methods
        /// <summary>
        /// Routes one record to the Detail for its FT code, creating that Detail on first sight,
        /// and lets the Detail file it by symbol; both keys are built from the record's own fields,
        /// so the two levels stay consistent.
        /// </summary>
        private short AddOrUpdateTullettMMTouchlineInfo(
            CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            string szKey = "";
            // The outer key leaves the symbol out, so all symbols sharing an FT code land in one
            // Detail; for example FT code 101 with symbols ABC and XYZ gives one outer entry
            // holding two inner entries.
            if (-1 == CTullettMMTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_SPOT),
                f_objTickerPlantTullettMMTouchline.m_nFTCode,
                ref szKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "AddOrUpdateTullettMMTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            CTullettMMTouchlineDetail objTullettMMTouchlineDetail;
            // When the FT code is already known, the record goes to its existing Detail, which
            // makes its own insert-or-update choice by symbol.
            if (1 == IsKeyExist(szKey)) // Key Already exist
            {
                objTullettMMTouchlineDetail = (CTullettMMTouchlineDetail)
                    (m_objTullettMMTouchlineInfoHashTable[szKey]);

                if (null != objTullettMMTouchlineDetail)
                {
                    objTullettMMTouchlineDetail.UpdateTullettMMTouchlineDetail(
                        f_objTickerPlantTullettMMTouchline);
                }

            }
            else  // Key  not Exist
            {
                // A new Detail receives its first record before it is added, so this path never
                // puts a Detail without an inner entry into the outer table.
                objTullettMMTouchlineDetail = new CTullettMMTouchlineDetail();

                if (null != objTullettMMTouchlineDetail)
                {
                    objTullettMMTouchlineDetail.UpdateTullettMMTouchlineDetail(
                        f_objTickerPlantTullettMMTouchline);
                    // IsKeyExist above ensures the key is absent here, which Hashtable.Add
                    // requires since it throws on duplicates.
                    m_objTullettMMTouchlineInfoHashTable.Add(szKey, objTullettMMTouchlineDetail);
                }
            }
            return 0;
        }

        #region Create Key
        /// <summary>
        ///  Function to create Key from Segment, InstrumentType and FTCode
        /// </summary>
        public static Int16 CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            ref string f_strTullettMMTouchlineInfoKey)
        {
            // Three-part key, for example segment 2, instrument type 5, FT code 101 give
            // "2|5|101"; it equals the first three parts of the Detail key for the same record,
            // and only the extra symbol part tells symbols apart at the inner level.
            f_strTullettMMTouchlineInfoKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString();
            // Returns 0 on every call; the key goes back through the ref string.
            return 0;
        }

        #endregion Create Key

        #region IsKeyExist
        /// <summary>
        ///  Search Key in HashTable
        /// </summary>
        private Int16 IsKeyExist(string f_strTullettMMTouchlineInfoKey)
        {
            // Returns 1 when the FT code already has a Detail and 0 otherwise; this drives the
            // insert-or-update choice and the not-found -1 in Get and Delete.
            if (false == m_objTullettMMTouchlineInfoHashTable.ContainsKey(f_strTullettMMTouchlineInfoKey))
                return 0; // Key not Exist
            return 1; // Key Exist
        }
        #endregion IsKeyExist
        #endregion Private methods

        #region Public methods
        #region GetTullettMMTouchlineInfo
        /// <summary>
        /// Two-step lookup: the FT code finds the Detail, then the Detail looks up FT code plus
        /// symbol and fills the caller's object. Returns -1 without logging if either level has no
        /// entry, and 0 once the object has been filled.
        /// </summary>
        public short GetTullettMMTouchlineInfo(
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            string szKey = "";

            CTullettMMTouchlineDetail objTullettMMTouchlineDetail =
                                                                new CTullettMMTouchlineDetail();
            if (-1 == CTullettMMTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_SPOT),
                f_nFTCode,
                ref szKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "GetTullettMMTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            // An unknown FT code fails here before the symbol is looked at; a known FT code with
            // an unknown symbol fails one level down.
            if (1 == IsKeyExist(szKey))
            {
                objTullettMMTouchlineDetail = (CTullettMMTouchlineDetail)
                    (m_objTullettMMTouchlineInfoHashTable[szKey]);

                if (null != objTullettMMTouchlineDetail)
                {
                    // The FT code is passed down again because the Detail rebuilds its own longer
                    // key from it plus the symbol.
                    if (-1 == objTullettMMTouchlineDetail.GetTullettMMTouchlineDetail(
                                                                            f_nFTCode, 
                                                                            f_btExchangeSymbol, 
                                                                            f_objTickerPlantTullettMMTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        #endregion GetTullettMMTouchlineInfo

        #region UpdateTullettMMTouchlineInfo
        /// <summary>
        /// Public entry for storing an MM record in the two-level structure; if the private step
        /// returns -1 it logs under this method's name and returns -1.
        /// </summary>
        public Int16 UpdateTullettMMTouchlineInfo(
            CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            if (-1 == this.AddOrUpdateTullettMMTouchlineInfo(
                f_objTickerPlantTullettMMTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "UpdateTullettMMTouchlineInfo()",
                    "AddOrUpdateTullettMMTouchlineInfo() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateTullettMMTouchlineInfo

        #region DeleteTullettMMTouchlineInfo
        /// <summary>
        /// Deletes one symbol under an FT code and, when that was the last symbol, the FT code's
        /// outer entry too. Returns -1 if either the FT code or the symbol is not stored.
        /// </summary>
        public Int16 DeleteTullettMMTouchlineInfo(
            int f_nFTCode,
            byte[] f_btExchangeSymbol)
        {
            string szKey = "";

            Int16 return_value =
                CTullettMMTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_SPOT),
                f_nFTCode,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "DeleteTullettMMTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            if (1 == IsKeyExist(szKey))
            {
                CTullettMMTouchlineDetail objTullettMMTouchlineDetailInfo = (CTullettMMTouchlineDetail)
                    (m_objTullettMMTouchlineInfoHashTable[szKey]);

                if (null != objTullettMMTouchlineDetailInfo)
                {
                    // The inner removal runs first; a -1 here (symbol absent) returns before the
                    // count check, so the outer entry is only pruned right after a real removal.
                    if (-1 == objTullettMMTouchlineDetailInfo.DeleteTullettMMTouchlineDetail(
                                                                            f_nFTCode, 
                                                                            f_btExchangeSymbol))
                    {
                        return -1;
                    }
                    // Example: a Detail holding ABC and XYZ keeps its outer entry after ABC is
                    // deleted (count 1) and loses it after XYZ is deleted (count 0), so the next
                    // update for that FT code creates a fresh Detail.
                    if ( 0 == objTullettMMTouchlineDetailInfo.GetDetailHashCount() )
                    {
                        /* means no instrument detail for particular symbol */
                        m_objTullettMMTouchlineInfoHashTable.Remove(szKey);
                    }

                    
                }
            }
            else
                return -1;
            return 0;
        }
        #endregion DeleteTullettMMTouchlineInfo

        #region CleanUp
        /// <summary>
        /// Clears every inner Detail table first and then the outer table. Calling CleanUp on each
        /// Detail changes only the inner Hashtables, so the outer enumeration stays valid; removing
        /// outer entries inside the loop would make MoveNext throw.
        /// </summary>
        public Int16 CleanUp()
        {
            IDictionaryEnumerator objTullettMMTouchlineInfoIterator = m_objTullettMMTouchlineInfoHashTable.GetEnumerator();
            while (objTullettMMTouchlineInfoIterator.MoveNext())
            {
                // The cast holds for each value because only AddOrUpdateTullettMMTouchlineInfo
                // inserts into this table, and it inserts only non-null CTullettMMTouchlineDetail
                // objects.
                CTullettMMTouchlineDetail objTullettMMTouchlineDetail = (CTullettMMTouchlineDetail)objTullettMMTouchlineInfoIterator.Value;
                objTullettMMTouchlineDetail.CleanUp();
            }
            // Both levels are now empty, so every Get returns -1 until new updates arrive.
            m_objTullettMMTouchlineInfoHashTable.Clear();
            return 0;
        }
        #endregion CleanUp
        #endregion Public methods
    }
    #endregion CTullettMMTouchlineInfo
   //---------------------------------------------------------------------------

    #region CTullettBondTouchline
    /// <summary>
    ///  Container class for data received from Tullett Feed
    /// </summary>
    public class CTulletBondTouchline
    {
        /// <summary>
        /// This container's own record instance, assigned only in the constructor, so the table
        /// stores this container's object and not the one passed in by the caller.
        /// </summary>
        private CTickerPlantTullettBondTouchline m_objTickerPlantTullettBondTouchline;
       

        /// <summary>
        /// Starts with a freshly constructed record so that CopyFrom in UpdateTullettBondTouchline
        /// always has a target.
        /// </summary>
        public CTulletBondTouchline()
        {
            this.m_objTickerPlantTullettBondTouchline = new CTickerPlantTullettBondTouchline();
        }

        /// <summary>
        /// The held record is updated through CopyFrom rather than replaced, so the container keeps
        /// the same record object for its whole life.
        /// </summary>
        public void UpdateTullettBondTouchline(CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            this.m_objTickerPlantTullettBondTouchline.CopyFrom(f_objTickerPlantTullettBondTouchline);
        }

        /// <summary>
        /// Reverse direction of the update: fills the caller's object from the held record with
        /// CopyFrom, and returns 0 on every call.
        /// </summary>
        public Int16 GetTullettBondTouchline(CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            f_objTickerPlantTullettBondTouchline.CopyFrom(this.m_objTickerPlantTullettBondTouchline);
            return 0;
        }
    }
    #endregion CTullettBondTouchline

    #region CTullettBondTouchlineDetail
    /// <summary>
    ///  Contain methods to perform operations(Add,Update,Get)
    ///  for Tullett price data received from the Live feed
    ///  on perticular instrument type
    /// </summary>
    public class CTulletBondTouchlineDetail
    {
        /// <summary>
        /// Maps segment|bond instrument type|FT code|symbol to a CTulletBondTouchline; the segment
        /// is money markets here as well, and only the instrument type differs from the MM spot
        /// tables.
        /// </summary>
        private Hashtable m_objTullettBondTouchlineDetailHashTable =
            new Hashtable();

        #region Private methods
        #region AddOrUpdateTullettBondTouchlineDetail
        /// <summary>
        /// Same insert-or-update flow as the MM Detail, keyed with INST_TYPE_BOND: an existing
        /// container is refreshed in place, and a new one is filled and then added.
        /// </summary>
        private Int16 AddOrUpdateTullettBondTouchlineDetail(
            CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            string szKey = "";
            // Uses the record's own FT code and exchange symbol, so Get and Delete find this entry
            // only when callers pass those same values.
            Int16 return_value = 
                CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_BOND),
                f_objTickerPlantTullettBondTouchline.m_nFTCode,
                f_objTickerPlantTullettBondTouchline.m_btExchangeSymbol,
                ref szKey);
            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "AddOrUpdateTullettBondTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            
            CTulletBondTouchline objTulletBondTouchline;
            // Chooses update versus insert; updating in place leaves the count unchanged, which
            // the outer Info delete logic reads through GetDetailHashCount.
            if (1 == IsKeyExist(szKey)) // Key Already exist
            {
                objTulletBondTouchline = (CTulletBondTouchline)
                    (m_objTullettBondTouchlineDetailHashTable[szKey]);

                if (null != objTulletBondTouchline)
                {
                    objTulletBondTouchline.UpdateTullettBondTouchline(f_objTickerPlantTullettBondTouchline);
                }

            }
            else  // Key not Exist
            {
                objTulletBondTouchline = new CTulletBondTouchline();

                if (null != objTulletBondTouchline)
                {
                    // Filling before Add means the entry is complete when it first appears in the
                    // table.
                    objTulletBondTouchline.UpdateTullettBondTouchline(f_objTickerPlantTullettBondTouchline);
                    // Reached only when IsKeyExist returned 0 for this key, so Hashtable.Add does
                    // not meet a duplicate.
                    m_objTullettBondTouchlineDetailHashTable.Add(szKey, objTulletBondTouchline);
                }
            }
            return 0;

        }
        #endregion AddOrUpdateTullettBondTouchlineDetail

        #region Create Key
        /// <summary>
        ///  Function to create Key from Segment, InstrumentType, FTCode and Symbol
        /// </summary>
        public static Int16 CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            ref string f_strTullettBondTouchlineDetailKey)
        {
            // Four-part key; for example segment 2, instrument type 7, FT code 404 and a symbol
            // for which RemoveTrailingNullChar returns "XS1" give "2|7|404|XS1". Add, Get and
            // Delete all build keys here, so a change to the format must keep them in step.
            f_strTullettBondTouchlineDetailKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        #endregion Create Key

        #region IsKeyExist
        /// <summary>
        ///  Search Key in HashTable
        /// </summary>
        private Int16 IsKeyExist(string f_strTullettBondTouchlineDetailKey)
        {
            // String keys compare by value, so a key rebuilt from the same parts finds the entry
            // stored earlier.
            if (false == m_objTullettBondTouchlineDetailHashTable.ContainsKey(f_strTullettBondTouchlineDetailKey))
                return 0; // Key not Exist
            return 1; // Key Exist
        }
        #endregion IsKeyExist

        #endregion Private methods

        #region Public methods
        #region GetTullettBondTouchlineDetail
        /// <summary>
        /// Fills the caller's bond record from the stored container via CopyFrom. Returns -1 when
        /// the FT code and symbol pair has no entry, and 0 once the caller's object has been
        /// filled.
        /// </summary>
        public Int16 GetTullettBondTouchlineDetail(
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            string szKey = "";
            
            CTulletBondTouchline objTulletBondTouchline = new CTulletBondTouchline();

            Int16 return_value = CTulletBondTouchlineDetail.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_BOND),
                f_nFTCode,
                f_btExchangeSymbol,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "GetTullettBondTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            // A missing key is reported only through -1; nothing is logged on this path.
            if (1 == IsKeyExist(szKey))
            {
                objTulletBondTouchline = (CTulletBondTouchline)
                    (m_objTullettBondTouchlineDetailHashTable[szKey]);

                if (null != objTulletBondTouchline)
                {
                    // The bond container's read returns 0 on every call, so success here depends
                    // only on the key being present.
                    if (-1 == objTulletBondTouchline.GetTullettBondTouchline(
                        f_objTickerPlantTullettBondTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        #endregion GetTullettBondTouchlineDetail

        #region UpdateTullettBondTouchlineDetail
        /// <summary>
        /// Public wrapper that logs under its own name when the private add-or-update returns -1.
        /// </summary>
        public Int16 UpdateTullettBondTouchlineDetail(
            CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            if (-1 == this.AddOrUpdateTullettBondTouchlineDetail(f_objTickerPlantTullettBondTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "UpdateTullettBondTouchlineDetail()",
                    "AddOrUpdateTullettBondTouchlineDetail() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateTullettBondTouchlineDetail

        #region DeleteTullettBondTouchlineDetail
        /// <summary>
        /// Deletes the single entry for this FT code and symbol, returning -1 if it is absent and 0
        /// after removal; CTulletBondTouchlineInfo calls this and then checks GetDetailHashCount.
        /// </summary>
        public Int16 DeleteTullettBondTouchlineDetail(
             int f_nFTCode,
             byte[] f_btExchangeSymbol)
        {
            string szKey = "";
            Int16 return_value = CTulletBondTouchlineDetail.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_BOND),
                f_nFTCode,
                f_btExchangeSymbol,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "DeleteTullettBondTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            // The explicit existence check produces the -1 result, since Hashtable.Remove ignores
            // a missing key.
            if (0 == this.IsKeyExist(szKey))
            {
                return -1;
            }

            m_objTullettBondTouchlineDetailHashTable.Remove(szKey);
            return 0;

        }
        #endregion DeleteTullettBondTouchlineDetail

        #region CleanUp
        /// <summary>
        /// Empties this table in place; the Detail stays usable and GetDetailHashCount returns 0
        /// afterwards.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objTullettBondTouchlineDetailHashTable.Clear();
            return 0;
        }
        #endregion CleanUp

        #region GetDetailHashCount
        /// <summary>
        /// Number of symbols stored under this FT code; a 0 tells the outer delete to drop this
        /// Detail.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTullettBondTouchlineDetailHashTable.Count;
        }
        #endregion GetDetailHashCount
        #endregion Public methods
    }
    #endregion CTullettBondTouchlineDetail

    #region CTulletBondTouchlineInfo
    /// <summary>
    ///  Contain methods to perform operations(Add,Update,Get,Delete)
    ///  for Tullett price data for all the instrumnet types and
    ///  it also has CTulletBondTouchlineDetail(instrument type wise).
    /// </summary>
    public class CTulletBondTouchlineInfo
    {
        /// <summary>
        /// Outer bond table keyed segment|bond type|FT code, each value a
        /// CTulletBondTouchlineDetail holding every symbol seen under that FT code.
        /// </summary>
        private Hashtable m_objTullettBondTouchlineInfoHashTable =
            new Hashtable();

        #region Private methods
        /// <summary>
        /// Finds or creates the Detail for the record's FT code and passes the record down, where
        /// it is filed by symbol.
        /// </summary>
        private short AddOrUpdateTullettBondTouchlineInfo(
            CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            string szKey = "";
            // Only segment, instrument type and FT code form this key, so records for different
            // symbols with one FT code share a Detail.
            if (-1 == CTulletBondTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_BOND),
                f_objTickerPlantTullettBondTouchline.m_nFTCode,
                ref szKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "AddOrUpdateTullettBondTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            CTulletBondTouchlineDetail objTullettBondTouchlineDetail;
            if (1 == IsKeyExist(szKey)) // Key Already exist
            {
                objTullettBondTouchlineDetail = (CTulletBondTouchlineDetail)
                    (m_objTullettBondTouchlineInfoHashTable[szKey]);

                if (null != objTullettBondTouchlineDetail)
                {
                    objTullettBondTouchlineDetail.UpdateTullettBondTouchlineDetail(
                        f_objTickerPlantTullettBondTouchline);
                }

            }
            else  // Key  not Exist
            {
                // A new Detail is added only after it has received its first record, so this path
                // never puts an empty Detail into the table.
                objTullettBondTouchlineDetail = new CTulletBondTouchlineDetail();

                if (null != objTullettBondTouchlineDetail)
                {
                    objTullettBondTouchlineDetail.UpdateTullettBondTouchlineDetail(
                        f_objTickerPlantTullettBondTouchline);
                    m_objTullettBondTouchlineInfoHashTable.Add(szKey, objTullettBondTouchlineDetail);
                }
            }
            return 0;
        }

        #region Create Key
        /// <summary>
        ///  Function to create Key from Segment, InstrumentType and FTCode
        /// </summary>
        public static Int16 CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            ref string f_strTullettBondTouchlineInfoKey)
        {
            // For example segment 2, instrument type 7, FT code 404 give "2|7|404", the same
            // prefix that the Detail key for that record starts with.
            f_strTullettBondTouchlineInfoKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString();
            return 0;
        }

        #endregion Create Key

        #region IsKeyExist
        /// <summary>
        ///  Search Key in HashTable
        /// </summary>
        private Int16 IsKeyExist(string f_strTullettBondTouchlineInfoKey)
        {
            if (false == m_objTullettBondTouchlineInfoHashTable.ContainsKey(f_strTullettBondTouchlineInfoKey))
                return 0; // Key not Exist
            return 1; // Key Exist
        }
        #endregion IsKeyExist
        #endregion Private methods

        #region Public methods
        #region GetTullettBondTouchlineInfo
        /// <summary>
        /// Looks up the FT code's Detail and then asks it for the symbol; returns -1 when either
        /// level lacks an entry, and 0 once the caller's record is filled.
        /// </summary>
        public short GetTullettBondTouchlineInfo(
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            string szKey = "";

            CTulletBondTouchlineDetail objTullettBondTouchlineDetail =
                                                                new CTulletBondTouchlineDetail();
            if (-1 == CTulletBondTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_BOND),
                f_nFTCode,
                ref szKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "GetTullettBondTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            // An unknown FT code stops here; a known FT code with an unknown symbol gets its -1
            // from the Detail instead.
            if (1 == IsKeyExist(szKey))
            {
                objTullettBondTouchlineDetail = (CTulletBondTouchlineDetail)
                    (m_objTullettBondTouchlineInfoHashTable[szKey]);

                if (null != objTullettBondTouchlineDetail)
                {
                    if (-1 == objTullettBondTouchlineDetail.GetTullettBondTouchlineDetail(
                                                                            f_nFTCode, 
                                                                            f_btExchangeSymbol, 
                                                                            f_objTickerPlantTullettBondTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        #endregion GetTullettBondTouchlineInfo

        #region UpdateTullettBondTouchlineInfo
        /// <summary>
        /// Public entry for storing a bond record; logs under this method's name if the private
        /// step returns -1.
        /// </summary>
        public Int16 UpdateTullettBondTouchlineInfo(
            CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            if (-1 == this.AddOrUpdateTullettBondTouchlineInfo(
                f_objTickerPlantTullettBondTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "UpdateTullettBondTouchlineInfo()",
                    "AddOrUpdateTullettBondTouchlineInfo() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateTullettBondTouchlineInfo

        #region DeleteTullettBondTouchlineInfo
        /// <summary>
        /// Deletes one symbol and prunes the FT code's Detail when it is left empty; returns -1
        /// when either the FT code or the symbol is not stored.
        /// </summary>
        public Int16 DeleteTullettBondTouchlineInfo(
            int f_nFTCode,
            byte[] f_btExchangeSymbol)
        {
            string szKey = "";

            Int16 return_value =
                CTulletBondTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_BOND),
                f_nFTCode,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "DeleteTullettBondTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            if (1 == IsKeyExist(szKey))
            {
                CTulletBondTouchlineDetail objTullettBondTouchlineDetailInfo = (CTulletBondTouchlineDetail)
                    (m_objTullettBondTouchlineInfoHashTable[szKey]);

                if (null != objTullettBondTouchlineDetailInfo)
                {
                    // If the symbol is absent this returns -1 before the count check, so an outer
                    // entry is only pruned right after a successful inner delete.
                    if (-1 == objTullettBondTouchlineDetailInfo.DeleteTullettBondTouchlineDetail(
                                                                            f_nFTCode, 
                                                                            f_btExchangeSymbol))
                    {
                        return -1;
                    }
                    // Example: FT code 404 with two symbols keeps its outer entry after the first
                    // delete (count 1) and loses it after the second (count 0).
                    if ( 0 == objTullettBondTouchlineDetailInfo.GetDetailHashCount() )
                    {
                        /* means no instrument detail for particular symbol */
                        m_objTullettBondTouchlineInfoHashTable.Remove(szKey);
                    }

                    
                }
            }
            else
                return -1;
            return 0;
        }
        #endregion DeleteTullettBondTouchlineInfo

        #region CleanUp
        /// <summary>
        /// Clears each inner table while enumerating; this leaves the outer Hashtable unchanged and
        /// the enumerator valid, and the outer table is cleared after the loop.
        /// </summary>
        public Int16 CleanUp()
        {
            IDictionaryEnumerator objTullettBondTouchlineInfoIterator = m_objTullettBondTouchlineInfoHashTable.GetEnumerator();
            while (objTullettBondTouchlineInfoIterator.MoveNext())
            {
                // Every value was added as a non-null CTulletBondTouchlineDetail, so this cast and
                // call hold for each entry.
                CTulletBondTouchlineDetail objTullettBondTouchlineDetail = (CTulletBondTouchlineDetail)objTullettBondTouchlineInfoIterator.Value;
                objTullettBondTouchlineDetail.CleanUp();
            }
            m_objTullettBondTouchlineInfoHashTable.Clear();
            return 0;
        }
        #endregion CleanUp
        #endregion Public methods
    }
    #endregion CTulletBondTouchlineInfo

    #region CTullettFXOptionTouchline
    /// <summary>
    ///  Container class for data received from Tullett Feed
    /// </summary>
    public class CTullettFXOptionTouchline
    {
        /// <summary>
        /// The container's own record instance, created once in the constructor; the table stores
        /// this container, not the object passed in from the feed.
        /// </summary>
        private CTickerPlantTullettFXOptionTouchline m_objTickerPlantTullettFXOptionTouchline;
        
        public CTullettFXOptionTouchline()
        {
            this.m_objTickerPlantTullettFXOptionTouchline = new CTickerPlantTullettFXOptionTouchline();
        }

        /// <summary>
        /// Updates the held record through CopyFrom instead of replacing the reference, so the
        /// container keeps one record object throughout.
        /// </summary>
        public void UpdateTullettFXOptionTouchline(CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            this.m_objTickerPlantTullettFXOptionTouchline.CopyFrom(f_objTickerPlantTullettFXOptionTouchline);
        }

        /// <summary>
        /// Fills the caller's object from the held record with CopyFrom and returns 0 on every
        /// call.
        /// </summary>
        public Int16 GetTullettFXOptionTouchline(CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            f_objTickerPlantTullettFXOptionTouchline.CopyFrom(this.m_objTickerPlantTullettFXOptionTouchline);
            return 0;
        }
    }
    #endregion CTullettFXOptionTouchline

    #region CTullettFXOptionTouchlineDetail
    /// <summary>
    ///  Contain methods to perform operations(Add,Update,Get)
    ///  for Tullett price data received from the Live feed
    ///  on perticular instrument type
    /// </summary>
    public class CTullettFXOptionTouchlineDetail
    {
        /// <summary>
        /// Inner FX-option table mapping segment|FX option type|FT code|symbol to a
        /// CTullettFXOptionTouchline.
        /// </summary>
        private Hashtable m_objTulletFXOptionTouchlineDetailHashTable =
            new Hashtable();

        #region Private methods
        #region AddOrUpdateTullettFXOptionTouchlineDetail
        /// <summary>
        /// Same insert-or-update flow as the other Detail classes, with the instrument type fixed
        /// to INST_TYPE_FX_OPTION.
        /// </summary>
        private Int16 AddOrUpdateTullettFXOptionTouchlineDetail(
            CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            string szKey = "";
            Int16 return_value = 
                CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_FX_OPTION),
                f_objTickerPlantTullettFXOptionTouchline.m_nFTCode,
                f_objTickerPlantTullettFXOptionTouchline.m_btExchangeSymbol,
                ref szKey);
            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "AddOrUpdateTullettFXOptionTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            
            CTullettFXOptionTouchline objTulletFXOptionTouchline;
            // Existing entries are refreshed in place and leave the count unchanged; a new key
            // gets a container that is filled before it is added.
            if (1 == IsKeyExist(szKey)) // Key Already exist
            {
                objTulletFXOptionTouchline = (CTullettFXOptionTouchline)
                    (m_objTulletFXOptionTouchlineDetailHashTable[szKey]);

                if (null != objTulletFXOptionTouchline)
                {
                    objTulletFXOptionTouchline.UpdateTullettFXOptionTouchline(f_objTickerPlantTullettFXOptionTouchline);
                }

            }
            else  // Key not Exist
            {
                objTulletFXOptionTouchline = new CTullettFXOptionTouchline();

                if (null != objTulletFXOptionTouchline)
                {
                    objTulletFXOptionTouchline.UpdateTullettFXOptionTouchline(f_objTickerPlantTullettFXOptionTouchline);
                    // Reached only when IsKeyExist returned 0, which keeps Hashtable.Add from
                    // throwing on a duplicate key.
                    m_objTulletFXOptionTouchlineDetailHashTable.Add(szKey, objTulletFXOptionTouchline);
                }
            }
            return 0;

        }
        #endregion AddOrUpdateTullettFXOptionTouchlineDetail

        #region Create Key
        /// <summary>
        ///  Function to create Key from Segment, InstrumnetType, FTCode and Symbol
        /// </summary>
        public static Int16 CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            ref string f_strTullettFXOptionTouchlineDetailKey)
        {
            // For example segment 2, instrument type 9, FT code 77 and a symbol for which
            // RemoveTrailingNullChar returns "EURUSD" give "2|9|77|EURUSD".
            f_strTullettFXOptionTouchlineDetailKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        #endregion Create Key

        #region IsKeyExist
        /// <summary>
        ///  Search Key in HashTable
        /// </summary>
        private Int16 IsKeyExist(string f_strTullettFXOptionTouchlineDetailKey)
        {
            if (false == m_objTulletFXOptionTouchlineDetailHashTable.ContainsKey(f_strTullettFXOptionTouchlineDetailKey))
                return 0; // Key not Exist
            return 1; // Key Exist
        }
        #endregion IsKeyExist

        #endregion Private methods

        #region Public methods
        #region GetTullettFXOptionTouchlineDetail
        /// <summary>
        /// Fills the caller's FX-option record from the stored container; returns -1 when the FT
        /// code and symbol have no entry, otherwise 0.
        /// </summary>
        public Int16 GetTullettFXOptionTouchlineDetail(
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            string szKey = "";
            
            CTullettFXOptionTouchline objTulletFXOptionTouchline = new CTullettFXOptionTouchline();

            Int16 return_value = CTullettFXOptionTouchlineDetail.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_FX_OPTION),
                f_nFTCode,
                f_btExchangeSymbol,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "GetTullettFXOptionTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            // A missing key returns -1 without a log line.
            if (1 == IsKeyExist(szKey))
            {
                objTulletFXOptionTouchline = (CTullettFXOptionTouchline)
                    (m_objTulletFXOptionTouchlineDetailHashTable[szKey]);

                if (null != objTulletFXOptionTouchline)
                {
                    if (-1 == objTulletFXOptionTouchline.GetTullettFXOptionTouchline(
                        f_objTickerPlantTullettFXOptionTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        #endregion GetTullettFXOptionTouchlineDetail

        #region UpdateTullettFXOptionTouchlineDetail
        /// <summary>
        /// Public wrapper around the private add-or-update that logs under its own name when that
        /// step returns -1.
        /// </summary>
        public Int16 UpdateTullettFXOptionTouchlineDetail(
            CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            if (-1 == this.AddOrUpdateTullettFXOptionTouchlineDetail(f_objTickerPlantTullettFXOptionTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "UpdateTullettFXOptionTouchlineDetail()",
                    "AddOrUpdateTullettFXOptionTouchlineDetail() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateTullettFXOptionTouchlineDetail

        #region DeleteTullettFXOptionTouchlineDetail
        /// <summary>
        /// Removes one FT code and symbol entry, returning -1 if it is absent;
        /// CTullettFXOptionTouchlineInfo calls this and then checks whether the table is empty.
        /// </summary>
        public Int16 DeleteTullettFXOptionTouchlineDetail(
             int f_nFTCode,
             byte[] f_btExchangeSymbol)
        {
            string szKey = "";
            Int16 return_value = CTullettFXOptionTouchlineDetail.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_FX_OPTION),
                f_nFTCode,
                f_btExchangeSymbol,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "DeleteTullettFXOptionTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            // Needed for the -1 result, because Hashtable.Remove does nothing for a missing key.
            if (0 == this.IsKeyExist(szKey))
            {
                return -1;
            }

            m_objTulletFXOptionTouchlineDetailHashTable.Remove(szKey);
            return 0;

        }
        #endregion DeleteTullettFXOptionTouchlineDetail

        #region CleanUp
        /// <summary>
        /// Clears the table in place, so the Detail can be reused afterwards.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objTulletFXOptionTouchlineDetailHashTable.Clear();
            return 0;
        }
        #endregion CleanUp

        #region GetDetailHashCount
        /// <summary>
        /// A 0 here makes DeleteTullettFXOptionTouchlineInfo remove this Detail from the outer
        /// table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTulletFXOptionTouchlineDetailHashTable.Count;
        }
        #endregion GetDetailHashCount
        #endregion Public methods
    }
    #endregion CTullettFXOptionTouchlineDetail

    #region CTullettFXOptionTouchlineInfo
    /// <summary>
    ///  Contain methods to perform operations(Add,Update,Get,Delete)
    ///  for Tullett price data for all the instrumnet types and
    ///  it also has CTullettFXOptionTouchlineDetail(instrument type wise).
    /// </summary>
    public class CTullettFXOptionTouchlineInfo
    {
        /// <summary>
        /// Outer FX-option table keyed segment|FX option type|FT code; each value groups every
        /// symbol seen under one FT code.
        /// </summary>
        private Hashtable m_objTullettFXOptionTouchlineInfoHashTable =
            new Hashtable();

        #region Private methods
        /// <summary>
        /// Finds or creates the FT code's Detail and hands it the record, which the Detail then
        /// files by symbol.
        /// </summary>
        private short AddOrUpdateTullettFXOptionTouchlineInfo(
            CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            string szKey = "";
            if (-1 == CTullettFXOptionTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_FX_OPTION),
                f_objTickerPlantTullettFXOptionTouchline.m_nFTCode,
                ref szKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "AddOrUpdateTullettFXOptionTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            CTullettFXOptionTouchlineDetail objTullettFXOptionTouchlineDetail;
            if (1 == IsKeyExist(szKey)) // Key Already exist
            {
                objTullettFXOptionTouchlineDetail = (CTullettFXOptionTouchlineDetail)
                    (m_objTullettFXOptionTouchlineInfoHashTable[szKey]);

                if (null != objTullettFXOptionTouchlineDetail)
                {
                    objTullettFXOptionTouchlineDetail.UpdateTullettFXOptionTouchlineDetail(
                        f_objTickerPlantTullettFXOptionTouchline);
                }

            }
            else  // Key  not Exist
            {
                // The new Detail gets its first record before it is added, so this path never adds
                // an empty Detail to the outer table.
                objTullettFXOptionTouchlineDetail = new CTullettFXOptionTouchlineDetail();

                if (null != objTullettFXOptionTouchlineDetail)
                {
                    objTullettFXOptionTouchlineDetail.UpdateTullettFXOptionTouchlineDetail(
                        f_objTickerPlantTullettFXOptionTouchline);
                    m_objTullettFXOptionTouchlineInfoHashTable.Add(szKey, objTullettFXOptionTouchlineDetail);
                }
            }
            return 0;
        }

        #region Create Key
        /// <summary>
        ///  Function to create Key from Segment, InstrumnetType and FTCode
        /// </summary>
        public static Int16 CreateKey(
            int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            ref string f_strTullettFXOptionTouchlineInfoKey)
        {
            // For example segment 2, instrument type 9, FT code 77 give "2|9|77".
            f_strTullettFXOptionTouchlineInfoKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString();
            return 0;
        }

        #endregion Create Key

        #region IsKeyExist
        /// <summary>
        ///  Search Key in HashTable
        /// </summary>
        private Int16 IsKeyExist(string f_strTullettFXOptionTouchlineInfoKey)
        {
            if (false == m_objTullettFXOptionTouchlineInfoHashTable.ContainsKey(f_strTullettFXOptionTouchlineInfoKey))
                return 0; // Key not Exist
            return 1; // Key Exist
        }
        #endregion IsKeyExist
        #endregion Private methods

        #region Public methods
        #region GetTullettFXOptionTouchlineInfo
        /// <summary>
        /// Two-step read: the FT code finds the Detail, then FT code plus symbol finds the
        /// container, which fills the caller's object; returns -1 when either step finds no entry.
        /// </summary>
        public short GetTullettFXOptionTouchlineInfo(
            int f_nFTCode,
            byte[] f_btExchangeSymbol,
            CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            string szKey = "";

            CTullettFXOptionTouchlineDetail objTullettFXOptionTouchlineDetail =
                                                                new CTullettFXOptionTouchlineDetail();
            if (-1 == CTullettFXOptionTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_FX_OPTION),
                f_nFTCode,
                ref szKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "GetTullettFXOptionTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            // An unknown FT code returns -1 here; the symbol is only checked one level down.
            if (1 == IsKeyExist(szKey))
            {
                objTullettFXOptionTouchlineDetail = (CTullettFXOptionTouchlineDetail)
                    (m_objTullettFXOptionTouchlineInfoHashTable[szKey]);

                if (null != objTullettFXOptionTouchlineDetail)
                {
                    if (-1 == objTullettFXOptionTouchlineDetail.GetTullettFXOptionTouchlineDetail(
                                                                            f_nFTCode, 
                                                                            f_btExchangeSymbol, 
                                                                            f_objTickerPlantTullettFXOptionTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        #endregion GetTullettFXOptionTouchlineInfo

        #region UpdateTullettFXOptionTouchlineInfo
        /// <summary>
        /// Public entry for storing an FX-option record; logs and returns -1 if the private step
        /// fails.
        /// </summary>
        public Int16 UpdateTullettFXOptionTouchlineInfo(
            CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            if (-1 == this.AddOrUpdateTullettFXOptionTouchlineInfo(
                f_objTickerPlantTullettFXOptionTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "UpdateTullettFXOptionTouchlineInfo()",
                    "AddOrUpdateTullettFXOptionTouchlineInfo() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateTullettFXOptionTouchlineInfo

        #region DeleteTullettFXOptionTouchlineInfo
        /// <summary>
        /// Deletes one symbol under an FT code and drops the FT code's Detail if no symbols remain;
        /// returns -1 when either one is missing.
        /// </summary>
        public Int16 DeleteTullettFXOptionTouchlineInfo(
            int f_nFTCode,
            byte[] f_btExchangeSymbol)
        {
            string szKey = "";

            Int16 return_value =
                CTullettFXOptionTouchlineInfo.CreateKey(
                (int)(CCommonEnumeration.ESegmentIdentifier.SEG_MONEY_MARKETS),
                (int)(TickerPlant_Common.CCommonEnumeration.EInstrumentType.INST_TYPE_FX_OPTION),
                f_nFTCode,
                ref szKey);

            if (-1 == return_value)
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs",
                    "DeleteTullettFXOptionTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)CDefineTickerPlant.ELOG_SEVERITY.LV2_MODERATE);
                return -1;
            }

            if (1 == IsKeyExist(szKey))
            {
                CTullettFXOptionTouchlineDetail objTulletFXOptionTouchlineDetailInfo =
                    (CTullettFXOptionTouchlineDetail)
                                        (m_objTullettFXOptionTouchlineInfoHashTable[szKey]);

                if (null != objTulletFXOptionTouchlineDetailInfo)
                {
                    // The inner delete runs first, and its -1 returns before the count check, so
                    // pruning only follows a real removal.
                    if (-1 == objTulletFXOptionTouchlineDetailInfo.DeleteTullettFXOptionTouchlineDetail(
                                                                            f_nFTCode, 
                                                                            f_btExchangeSymbol))
                    {
                        return -1;
                    }
                    // Example: with one symbol left, deleting it brings the count to 0 and the
                    // outer key is removed, so the next update for that FT code recreates the
                    // Detail.
                    if ( 0 == objTulletFXOptionTouchlineDetailInfo.GetDetailHashCount() )
                    {
                        /* means no instrument detail for particular symbol */
                        m_objTullettFXOptionTouchlineInfoHashTable.Remove(szKey);
                    }

                    
                }
            }
            else
                return -1;
            return 0;
        }
        #endregion DeleteTullettFXOptionTouchlineInfo

        #region CleanUp
        /// <summary>
        /// Clears each Detail's table during enumeration, which leaves the outer table unchanged
        /// and the enumerator valid, then clears the outer table.
        /// </summary>
        public Int16 CleanUp()
        {
            IDictionaryEnumerator objTullettFXOptionTouchlineInfoIterator = m_objTullettFXOptionTouchlineInfoHashTable.GetEnumerator();
            while (objTullettFXOptionTouchlineInfoIterator.MoveNext())
            {
                CTullettFXOptionTouchlineDetail objTullettFXOptionTouchlineDetail = (CTullettFXOptionTouchlineDetail)objTullettFXOptionTouchlineInfoIterator.Value;
                objTullettFXOptionTouchlineDetail.CleanUp();
            }
            // After this, GetTullettFXOptionTouchlineInfo returns -1 for every FT code until new
            // updates arrive.
            m_objTullettFXOptionTouchlineInfoHashTable.Clear();
            return 0;
        }
        #endregion CleanUp
        #endregion Public methods
    }
    #endregion CTullettFXOptionTouchlineInfo
}
