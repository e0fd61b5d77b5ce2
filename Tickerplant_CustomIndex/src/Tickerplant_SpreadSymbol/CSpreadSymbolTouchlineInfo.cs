/*
 * Stores the latest spread-symbol ticker message per symbol in a Hashtable. Its key joins the
 * literals 10000, 1 and 0 with the symbol bytes after RemoveTrailingNullChar. Adds and updates
 * copy the incoming message into a CTickerSpreadSymbolDetail the table owns. Lookups copy stored
 * values back into a message the caller supplies, so no caller holds the stored object. The
 * literals 10000 and 1 match what CTickerPlantTickerSpreadInfo reports as its segment id and
 * instrument type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using TickerPlant_Common;

namespace Tickerplant_SpreadSymbol
{
    public class CSpreadSymbolTouchlineInfo
    {
        /// <summary>
        /// Values are CTickerSpreadSymbolDetail objects, cast back on every read.
        /// </summary>
        private Hashtable m_objTickerSpreadHashtable = new Hashtable();

        // ----- Key Creation ----------
        #region } Key{
        // <summary>
        //   Create key string
        // </summary>
        public static Int16 SpreadSymbolCreateKey(byte[] f_btSpreadSymbol, ref string l_strSpreadSymbolKey)
        {
            // E.g. a symbol whose text after RemoveTrailingNullChar is SPRD1 gives the key
            // '10000|1|0|SPRD1'.
            l_strSpreadSymbolKey = (10000).ToString() + "|"
                                + (1).ToString() + "|"
                                + (0).ToString() + "|"
                                + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSpreadSymbol);
            // Returns 0 whatever the input; the key comes back through the ref parameter.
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
            if (!this.m_objTickerSpreadHashtable.ContainsKey(f_strKey))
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
            this.m_objTickerSpreadHashtable.Clear();
            return 0;
        }
        #endregion

        #region } AddorUpdateSpreadSymbolDetail{
        // <summary>
        //   Add or modify record in memory
        // </summary>
        // <returns>
        //   -1 if function fails
        //   0 if function ends successfully
        // </returns>
        public Int16 AddorUpdateSpreadSymbolDetail(CTickerPlantTickerSpreadInfo f_objTickerPlantSpreadSymbolInfo)
        {
            #region } local varable {
            // The key comes from m_btSpreadSymbol in the message's detail part, so that buffer
            // must hold the symbol before the call. An existing record is refilled in place;
            // otherwise a new record is filled and then added.
            string l_strKey = "";
            CTickerSpreadSymbolDetail l_objTickerSpreadSymbolDetail;
            #endregion

            // .CreateKey
            if (-1 == SpreadSymbolCreateKey(f_objTickerPlantSpreadSymbolInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CSpreadSymbolConstants.TERMINAL_FILE_NAME_SPREAD_SYMBOL_INFO, "AddorUpdateSpreadSymbolDetail()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);
                return -1;
            }

            // ------- Check Key exist ---------- 
            if (1 == IsKeyExist(l_strKey))
            {
                // ---------- Get Record -------------- 
                l_objTickerSpreadSymbolDetail = ((CTickerSpreadSymbolDetail)(this.m_objTickerSpreadHashtable[l_strKey]));
                if (null != l_objTickerSpreadSymbolDetail)
                {
                    // ------- Copy Detail -------- 
                    l_objTickerSpreadSymbolDetail.UpdateTickerSpreadInfo(f_objTickerPlantSpreadSymbolInfo);
                }
            }
            else
            {
                // create record
                l_objTickerSpreadSymbolDetail = new CTickerSpreadSymbolDetail();

                if (null != l_objTickerSpreadSymbolDetail)
                {
                    // Copy Record
                    l_objTickerSpreadSymbolDetail.UpdateTickerSpreadInfo(f_objTickerPlantSpreadSymbolInfo);

                    // ---------- Add to hashtable ------ 
                    this.m_objTickerSpreadHashtable.Add(l_strKey, l_objTickerSpreadSymbolDetail);
                }
            }

            // Returns 0 for both the update and the add path.
            return 0;
        }
        #endregion

        // --------- GetSpreadSymbolInfo -----------
        #region }  GetSpreadSymbolInfo  {
        // <summary>
        //   Get record from hash
        // </summary>
        public Int16 GetSpreadSymbolInfo(Byte[] f_btSpreadSymbol, CTickerPlantTickerSpreadInfo f_objTickerPlantTickerSpreadInfo)
        {
            // --------- Local variables ------ 
            string l_strKey = "";
            CTickerSpreadSymbolDetail l_objTickerSpreadSymbolDetail = new CTickerSpreadSymbolDetail();

            // create key
            if (-1 == SpreadSymbolCreateKey(f_btSpreadSymbol, ref l_strKey))
            {
                return -1;
            }

            // An unknown symbol returns -1 and leaves the caller's message unchanged; a hit
            // overwrites the caller's header and detail values with the stored ones.
            if (1 == IsKeyExist(l_strKey))
            {
                //------ Get entry from Hash ---------------------
                l_objTickerSpreadSymbolDetail = ((CTickerSpreadSymbolDetail)(this.m_objTickerSpreadHashtable[l_strKey]));

                if (-1 == l_objTickerSpreadSymbolDetail.GetTickerSpreadInfo(f_objTickerPlantTickerSpreadInfo))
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

        // ------- DeleteSpreadSymbolRecord------------
        #region } DeleteSpreadSymbolRecord {
        // <summary>
        //   Delete record from hash
        // </summary>
        // <returns>
        //   -1 if function fails
        //   0 if function ends successfully
        // </returns>
        public Int16 DeleteSpreadSymbolRecord(Byte[] f_btSpreadSymbol)
        {
            // --------- Local variables ------ 
            string l_strKey = "";

            // --------- Create key ------- 
            if (-1 == SpreadSymbolCreateKey(f_btSpreadSymbol, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CSpreadSymbolConstants.TERMINAL_FILE_NAME_SPREAD_SYMBOL_INFO, " SpreadSymbolCreateKey()", " CreateKey() Failed .", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);
                return -1;
            }

            // Deleting a symbol that is not stored changes nothing and returns 0.
            if (1 == IsKeyExist(l_strKey))
            {
                //------ Remove entry from Hash ---------------------
                m_objTickerSpreadHashtable.Remove(l_strKey);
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
            if (m_objTickerSpreadHashtable.Count != 0)
            {
                // Afterwards GetSpreadSymbolInfo returns -1 for every symbol until records are
                // added again.
                m_objTickerSpreadHashtable.Clear();
            }
        }
        #endregion
    }
}
