/*
 * Keeps the inner level of a two-level touchline cache: a Hashtable from a text key built from
 * segment, instrument type, FT code and symbol to one CGeneralFeedTouchline per key.
 * UpdateGeneralFeedTouchlineDetail goes through AddOrUpdateGeneralFeedTouchlineDetail. That call
 * either refreshes the stored object for the key or creates one and inserts it.
 * GetGeneralFeedTouchlineDetail copies a stored entry into the caller's object, and
 * DeleteGeneralFeedTouchlineDetail removes one. Every call rebuilds the key with CreateKey, so an
 * insert and a later lookup meet only when the same instrument type, FT code and symbol bytes are
 * given. CGeneralFeedTouchlineInfo reads GetDetailHashCount after a delete to decide whether to
 * drop this instance.
 */
using System.Collections;
using System.Data.SqlTypes;
using TickerPlant_Common;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// Summary description for CGeneralFeedTouchlineDetail.
    /// </summary>
    public class CGeneralFeedTouchlineDetail
    {

        #region Private Member Variables

        /// <summary>
        /// Maps each composite key string to its CGeneralFeedTouchline. It is assigned only here,
        /// so it is non-null for the life of the object.
        /// </summary>
        private Hashtable m_objGeneralFeedTouchlineDetailHashtable = new Hashtable();
 
        #endregion Private Member Variables

        #region Private Methods

        /// <summary>
        /// Adds or updates one touchline. The FT code and symbol in the key come from the message,
        /// but the instrument type comes from the argument, so a later Get or Delete must pass that
        /// same instrument type. Returns -1 only when CreateKey reports -1, otherwise 0.
        /// </summary>
        private short AddOrUpdateGeneralFeedTouchlineDetail(CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline,
                                           int f_nInstrumentType)
        {
            string strGeneralFeedTouchlineKey = "";
            
            // create Hash Key
            if (-1 == CreateKey
                (
                   (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                   (int)f_nInstrumentType,
                   (int)f_objTickerPlantGeneralFeedTouchline.m_nFTCode,
                   (byte[])f_objTickerPlantGeneralFeedTouchline.m_btSymbol,
                   ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "AddOrUpdateGeneralFeedTouchlineDetail()", "CreateKey() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }
            CGeneralFeedTouchline objGeneralFeedTouchline;
            // For an existing key the stored object is updated rather than replaced, so the table
            // keeps exactly one entry per key.
            if ((int)EXIST.YES == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                objGeneralFeedTouchline = (CGeneralFeedTouchline)
                                        m_objGeneralFeedTouchlineDetailHashtable[strGeneralFeedTouchlineKey];
                if (null != objGeneralFeedTouchline)
                {
                    objGeneralFeedTouchline.UpdateGeneralFeedTouchline(f_objTickerPlantGeneralFeedTouchline);
                }
            }
            else
            {
                // For a new key the object is filled from the message before it is added.
                // Hashtable.Add throws on a duplicate key, and the IsKeyExist check above keeps
                // that from happening.
                objGeneralFeedTouchline = new CGeneralFeedTouchline();
                if (null != objGeneralFeedTouchline)
                {
                    objGeneralFeedTouchline.UpdateGeneralFeedTouchline(f_objTickerPlantGeneralFeedTouchline);
                    m_objGeneralFeedTouchlineDetailHashtable.Add(strGeneralFeedTouchlineKey, objGeneralFeedTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type and FT code as decimal text with KEY_DELIMITER, then
        /// appends the text CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes.
        /// For example, 5, 2, 101 and symbol text S give 5&lt;d&gt;2&lt;d&gt;101&lt;d&gt;S, where
        /// &lt;d&gt; is the delimiter character.
        /// </summary>
        public static short CreateKey
                ( 
                     int f_nSegmentId,
                     int f_nInstrumentType,
                     int f_nFTCode,
                     byte [] f_btSymbol,
                     ref string f_strGeneralFeedTouchlineKey
                )
        {
            f_strGeneralFeedTouchlineKey = f_nSegmentId.ToString() + (char)DictionaryManagerConstants.KEY_DELIMITER +
                                           f_nInstrumentType.ToString() + (char)DictionaryManagerConstants.KEY_DELIMITER +
                                           f_nFTCode.ToString()   + (char)DictionaryManagerConstants.KEY_DELIMITER +
                                           CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Returns EXIST.YES or EXIST.NO as a short. Callers cast both sides to int before
        /// comparing.
        /// </summary>
        private short IsKeyExist(string f_strGeneralFeedTouchlineKey)
        {
            if (m_objGeneralFeedTouchlineDetailHashtable.ContainsKey(f_strGeneralFeedTouchlineKey))
            {
                return (int)EXIST.YES;
            }

            return (int)EXIST.NO;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Rebuilds the key and copies the stored touchline into
        /// f_objTickerPlantGeneralFeedTouchline through GetGeneralFeedTouchline. Returns -1 when
        /// the key is absent or that copy reports -1, else 0.
        /// </summary>
        public short GetGeneralFeedTouchlineDetail(
                                    int f_nInstrumentType,
                                    int f_nFTCode,
                                    byte[] f_btSymbol,
                                    CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline
                                    )
        {
            string strGeneralFeedTouchlineKey = "";

            // initialize the out parameters
            CGeneralFeedTouchline objGeneralFeedTouchline = new CGeneralFeedTouchline();
            
            // create Hash Key
            if (-1 == CreateKey
                (
                     (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                     (int)f_nInstrumentType,
                     (int)f_nFTCode,
                     f_btSymbol,
                     ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "GetGeneralFeedTouchlineDetail()", "CreateKey() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }

            

            if ((int)EXIST.YES == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                objGeneralFeedTouchline = (CGeneralFeedTouchline)
                                        m_objGeneralFeedTouchlineDetailHashtable[strGeneralFeedTouchlineKey];
                if (null != objGeneralFeedTouchline)
                {
                    if (-1 == objGeneralFeedTouchline.GetGeneralFeedTouchline(f_objTickerPlantGeneralFeedTouchline))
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

        public short UpdateGeneralFeedTouchlineDetail(CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline,
            int f_nInstrumentType)
        {
            if (-1 == AddOrUpdateGeneralFeedTouchlineDetail(f_objTickerPlantGeneralFeedTouchline, f_nInstrumentType))
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "AddOrUpdateGeneralFeedTouchlineDetail()", "AddOrUpdateGeneralFeedTouchlineDetail() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the entry for the rebuilt key. An absent key gives -1, which
        /// CGeneralFeedTouchlineInfo passes on as a failed delete and keeps its outer entry.
        /// </summary>
        public short DeleteGeneralFeedTouchlineDetail
                (
                     int f_nInstrumentType,
                     int f_nFTCode,
                     byte[] f_btSymbol
                )
        {
             string strGeneralFeedTouchlineKey = "";

            // create Hash Key
            if (-1 == CreateKey
                (
                    (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                    (int)f_nInstrumentType,
                    (int)f_nFTCode,
                    f_btSymbol,
                    ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "DeleteGeneralFeedTouchlineDetail()", "CreateKey() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }

            if ((int)EXIST.NO == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                return -1;
            }

            m_objGeneralFeedTouchlineDetailHashtable.Remove(strGeneralFeedTouchlineKey);

            return 0;

        }

        /// <summary>
        /// Empties the table but keeps the same Hashtable instance, so the object can be used again
        /// afterwards.
        /// </summary>
        public short CleanUp()
        {
            if (null != m_objGeneralFeedTouchlineDetailHashtable)
            {
                m_objGeneralFeedTouchlineDetailHashtable.Clear();
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Number of entries held. A result of 0 tells DeleteGeneralFeedTouchlineInfo to remove
        /// this detail from the outer table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objGeneralFeedTouchlineDetailHashtable.Count;
        }

        #endregion Public Methods
    }
}
