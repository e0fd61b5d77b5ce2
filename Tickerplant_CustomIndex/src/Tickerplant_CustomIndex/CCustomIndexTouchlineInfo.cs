/*
 * Stores the latest ticker message for each custom index in a non-generic Hashtable. It uses the
 * same four-part key as the calculation store: custom-index segment id, index instrument type,
 * zero, and the name bytes after RemoveTrailingNullChar. AddorUpdateCustomIndexDetail takes the
 * name from the message's detail part and copies the message into a CTickerCustomIndexDetail the
 * table owns, so later changes to the caller's message do not reach the stored values.
 * GetCustomIndexInfo copies stored values back into a message the caller supplies, while
 * DeleteCustomIndexRecord and Clear remove entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using TickerPlant_Common;

namespace Tickerplant_CustomIndex
{
    public class CCustomIndexTouchlineInfo
    {
        /// <summary>
        /// Values are CTickerCustomIndexDetail objects and are cast back on every read.
        /// </summary>
        private Hashtable m_objTickerCustomIndexHashtable = new Hashtable();

        // ----- Key Creation ----------
        #region } Key{
        // <summary>
        //   Create key string
        // </summary>
        public static Int16 CustomIndexCreateKey(byte[] f_btCustomIndex, ref string l_strCustomIndexKey)
        {
            // Same format as CCustomIndexCalculationInfo.CustomIndexCreateKey, so one index name
            // gives the same key in both stores; returns 0 whatever the input.
            l_strCustomIndexKey = ((int)TickerPlant_Common.CTPCommon.EnumTickerSegmentId.CUSTOMINDEX).ToString() + "|"
                                + ((int)TickerPlant_Common.CTPCommon.EnumInstrumentType.INDEX).ToString() + "|"
                                + (0).ToString() + "|"
                                + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btCustomIndex);
            return 0;
        }
        #endregion

        // ---------- IsKeyExist ---------
        #region } IsKeyExist{
        // <summary>
        //   Check key exist
        // </summary>
        // <returns>
        //   0 : key not found
        //   1 : key found
        // </returns>
        private Int16 IsKeyExist(string f_strKey)
        {

            if (!this.m_objTickerCustomIndexHashtable.ContainsKey(f_strKey))
            {
                return 0;
            }

            return 1;
        }
        #endregion

        #region } Cleanup {
        /// <summary>
        /// Empties the table unconditionally and returns 0, with the same effect on the table as
        /// Clear.
        /// </summary>
        private Int16 Cleanup()
        {
            this.m_objTickerCustomIndexHashtable.Clear();
            return 0;
        }
        #endregion

        #region } AddorUpdateCustomIndexDetail{
        // <summary>
        //   Add or modify record in memory
        // </summary>
        // <returns>
        //   -1 if function fails
        //   0 if function ends successfully
        // </returns>
        public Int16 AddorUpdateCustomIndexDetail(CTickerPlantTickerCustomIndexInfo f_objTickerPlantCustomIndexInfo)
        {
            #region } local varable {
            // The key is taken from m_btIndexName in the message's detail part, so that buffer
            // must hold the name before the call. A record found under the key is refilled through
            // CopyFrom; otherwise a new record is filled and then added.
            string l_strKey = "";
            CTickerCustomIndexDetail l_objTickerCustomIndexDetail;
            #endregion

            // .CreateKey
            if (-1 == CustomIndexCreateKey(f_objTickerPlantCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, ref l_strKey))
            {
                // On this path the table is left unchanged and -1 is returned.
                TickerPlant_Common.CErrorLog.WriteLog(CCustomIndexConstants.TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO, "AddorUpdateCustomIndexDetail()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);

                return -1;

            }

            // ------- Check Key exist ---------- 
            if (1 == IsKeyExist(l_strKey))
            {
                // ---------- Get Record -------------- 
                l_objTickerCustomIndexDetail = ((CTickerCustomIndexDetail)(this.m_objTickerCustomIndexHashtable[l_strKey]));
                if (null != l_objTickerCustomIndexDetail)
                {
                    // ------- Copy Detail -------- 
                    l_objTickerCustomIndexDetail.UpdateTickerCustomIndexInfo(f_objTickerPlantCustomIndexInfo);

                }
            }
            else
            {
                // create record
                l_objTickerCustomIndexDetail = new CTickerCustomIndexDetail();

                if (null != l_objTickerCustomIndexDetail)
                {
                    // Copy Record
                    l_objTickerCustomIndexDetail.UpdateTickerCustomIndexInfo(f_objTickerPlantCustomIndexInfo);

                    // ---------- Add to hashtable ------ 
                    this.m_objTickerCustomIndexHashtable.Add(l_strKey, l_objTickerCustomIndexDetail);
                }
            }


            // Returns 0 for both the update and the add path.
            return 0;
        }
        #endregion

        // --------- GetCustomIndexInfo -----------
        #region }  GetCustomIndexInfo  {
        // <summary>
        //   Get record from hash
        // </summary>
        public Int16 GetCustomIndexInfo(Byte[] f_btCustomIndex, CTickerPlantTickerCustomIndexInfo f_objTickerPlantTickerCustomIndexInfo)
        {
            // --------- Local variables ------ 
            string l_strKey = "";
            CTickerCustomIndexDetail l_objTickerCustomIndexDetail = new CTickerCustomIndexDetail();

            // create key
            if (-1 == CustomIndexCreateKey(f_btCustomIndex, ref l_strKey))
            {
                return -1;
            }

            // An unknown name returns -1 and leaves the caller's message as it was. On a hit the
            // stored values are copied into that message, so the caller gets its own copy and not
            // the stored object.
            if (1 == IsKeyExist(l_strKey))
            {
                //------ Get entry from Hash ---------------------
                l_objTickerCustomIndexDetail = ((CTickerCustomIndexDetail)(this.m_objTickerCustomIndexHashtable[l_strKey]));

                if (-1 == l_objTickerCustomIndexDetail.GetTickerCustomIndexInfo(f_objTickerPlantTickerCustomIndexInfo))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        #endregion

        // ------- DeleteCustomIndexRecord------------
        #region } DeleteCustomIndexRecord {
        // <summary>
        //   Delete record from hash
        // </summary>
        // <returns>
        //   -1 if function fails
        //   0 if function ends successfully
        // </returns>
        public Int16 DeleteCustomIndexRecord(Byte[] f_btCustomIndex)
        {
            // --------- Local variables ------ 
            string l_strKey = "";

            // --------- Create Token key ------- 
            if (-1 == CustomIndexCreateKey(f_btCustomIndex, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CCustomIndexConstants.TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO, " CustomIndexCreateKey()", " CreateKey() Failed .", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);
                return -1;
            }

            // Deleting a name that is not stored changes nothing and returns 0.
            if (1 == IsKeyExist(l_strKey))
            {
                //------ Remove entry from Hash ---------------------
                m_objTickerCustomIndexHashtable.Remove(l_strKey);

            }
            return 0;
        }
        #endregion

        // ------ Clear -----------------------
        #region } Clear {
        // <summary>
        //   Clear memory : Delete all records
        // </summary>
        public void Clear()
        {
            // ---------- Clear HashTable and Memory -------------- 
            if (m_objTickerCustomIndexHashtable.Count != 0)
            {
                // Afterwards GetCustomIndexInfo returns -1 for every name until records are added
                // again.
                m_objTickerCustomIndexHashtable.Clear();
            }
        }
        #endregion


    }
}
