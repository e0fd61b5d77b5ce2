/*
 * Stores the forward touchline records of one FTCode bucket in a Hashtable, one
 * CTPContributorFWDTouchline per key of the form "17|2|FTCode|symbol".
 * UpdateTPContributorFWDTouchlineDetail creates an entry on first sight and refreshes it
 * afterwards. GetTPContributorFWDTouchlineDetail rebuilds the same key to fill a caller's object,
 * and DeleteTPContributorFWDTouchlineDetail removes one key. GetDetailHashCount lets the owning
 * CTPContributorFWDTouchlineInfo discard this table once it is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace NorbeRa
{
    public class CTPContributorFWDTouchlineDetail
    {
        #region File Level Variables

        /// <summary>
        /// Keys are strings from CreateKey and values are CTPContributorFWDTouchline objects; the
        /// Hashtable is untyped, so every read casts.
        /// </summary>
        private Hashtable m_objTPContributorFWDTouchlineDetailHashTable = new Hashtable();

        #endregion

        #region Private Methods
        /// <summary>
        /// Upserts one record under the key built from its own FTCode and composite symbol. The -1
        /// branch depends on CreateKey, which as written always returns 0.
        /// </summary>
        private Int16 AddOrUpdateTPContributorFWDTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            string l_strTPContributorFWDTouchlineKey            = "" ;
            // Segment 17 and instrument type 2 must match the constants used by Get and Delete, or
            // their lookups would miss this entry.
            if(-1 == CreateKey(17,2
                              ,f_objTickerPlantTPContributorsFOREXTouchline.m_nFTCode,f_objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol,ref l_strTPContributorFWDTouchlineKey))
            {
                return -1;
            }

            CTPContributorFWDTouchline             l_objTPContributorFWDTouchline ;

            // An existing entry is updated in place, so the object held in the table keeps its
            // identity.
            if(IsKeyExist(l_strTPContributorFWDTouchlineKey) == 1)
            {
                l_objTPContributorFWDTouchline = (CTPContributorFWDTouchline) m_objTPContributorFWDTouchlineDetailHashTable[l_strTPContributorFWDTouchlineKey] ;
                if(l_objTPContributorFWDTouchline !=null)
                {
                    l_objTPContributorFWDTouchline.UpdateTPContributorFWDTouchline(f_objTickerPlantTPContributorsFOREXTouchline) ;
                }
            }
            else
            {
                // The new holder is filled before Add, and the earlier IsKeyExist check keeps Add
                // from throwing on a duplicate key.
                l_objTPContributorFWDTouchline = new CTPContributorFWDTouchline() ;
                if(l_objTPContributorFWDTouchline !=null)
                {
                    l_objTPContributorFWDTouchline.UpdateTPContributorFWDTouchline(f_objTickerPlantTPContributorsFOREXTouchline) ;
                    m_objTPContributorFWDTouchlineDetailHashTable.Add(l_strTPContributorFWDTouchlineKey,l_objTPContributorFWDTouchline) ;
                }
            }


            return 0;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Joins the parts with '|': segment 17, type 2, FTCode 1001 and a symbol whose trimmed
        /// text is S give "17|2|1001|S". The separator keeps neighbouring numbers apart, so
        /// "17|2|12" and "17|21|2" stay distinct. Always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorFWDTouchlineKey)
        {
            f_strTPContributorFWDTouchlineKey = f_nSegmentId.ToString() + '|'   +
                                                  f_nInstrumentType.ToString() + '|'    +
                                                  f_nFTCode.ToString()    + '|'    +
                                                  CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return 0;
        }
        /// <summary>
        /// Reports presence as 1 and absence as 0 rather than as a bool.
        /// </summary>
        private Int16 IsKeyExist(string l_strTPContibutorFWDTouchlineKey)
        {
            if(!m_objTPContributorFWDTouchlineDetailHashTable.ContainsKey(l_strTPContibutorFWDTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Returns -1 when no entry has this FTCode and symbol. Otherwise it fills the caller's
        /// object from the stored entry and returns 0.
        /// </summary>
        public Int16 GetTPContributorFWDTouchlineDetail(Int32 f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {

            string l_strTPContributorFWDTouchlineKey = "";
            CTPContributorFWDTouchline l_objTPContributorFWDTouchline = new CTPContributorFWDTouchline();

            if (-1 == CreateKey(17, 2, f_nFTCode, f_btCompositeSymbol, ref l_strTPContributorFWDTouchlineKey))
            {
                return -1;
            }
            if (1 == IsKeyExist(l_strTPContributorFWDTouchlineKey))
            {
                l_objTPContributorFWDTouchline = (CTPContributorFWDTouchline)m_objTPContributorFWDTouchlineDetailHashTable[l_strTPContributorFWDTouchlineKey];
                // A null stored value would leave the caller's object untouched and still return
                // 0.
                if (l_objTPContributorFWDTouchline != null)
                {
                    if (-1 == l_objTPContributorFWDTouchline.GetTPContributorFWDTouchline(f_objTickerPlantTPContributorsFOREXTouchline))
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
        public Int16 UpdateTPContributorFWDTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == AddOrUpdateTPContributorFWDTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns -1 when the key is absent, so deleting the same record twice reports failure on
        /// the second call.
        /// </summary>
        public Int16 DeleteTPContributorFWDTouchlineDetail(Int32 f_nFTCode,byte[] f_btCompositeSymbol)
        {
            string l_strTPContributorFWDTouchlineKey = "";

            if (-1 == CreateKey(17, 2, f_nFTCode, f_btCompositeSymbol, ref l_strTPContributorFWDTouchlineKey))
            {
                return -1;
            }
            if (IsKeyExist(l_strTPContributorFWDTouchlineKey) == 0)
            {
                return -1;
            }
            m_objTPContributorFWDTouchlineDetailHashTable.Remove(l_strTPContributorFWDTouchlineKey);
            return 0;
        }
        public Int16 CleanUp()
        {
            m_objTPContributorFWDTouchlineDetailHashTable.Clear() ;
            return 0;
        }
        /// <summary>
        /// Read by CTPContributorFWDTouchlineInfo after a delete to decide whether the whole bucket
        /// should be dropped.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTPContributorFWDTouchlineDetailHashTable.Count;
        }
        #endregion
    }
}
